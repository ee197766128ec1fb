using UpdaterServiceUtility.Models;

namespace RaldaRia.Helpers
{
    /// <summary>
    /// Model class to represent update installation parameters.
    /// </summary>
    public class UpdateInstallationDetails
    {
        /// <summary>
        /// Downloaded update file name.
        /// </summary>
        public string UpdateFileName;

        /// <summary>
        /// Update installation status heading.
        /// </summary>
        public string InstallationStatusHeading;

        /// <summary>
        /// Update installation status.
        /// </summary>
        public string InstallationStatus;

        /// <summary>
        /// Offering name of the downloaded update.
        /// </summary>
        public string ShortDescription;

        /// <summary>
        /// Version of the downloaded update.
        /// </summary>
        public string Version;

        /// <summary>
        /// True if reboot is required for the downloaded update, otherwise false.
        /// </summary>
        public bool IsRebootRequired;

        /// <summary>
        /// Whether to trigger installation silently or use update notification popup.
        /// </summary>
        public InstallationTriggerBehavior InstallationTriggerBehavior;

        /// <summary>
        /// Update installation exit code.
        /// </summary>
        public uint ExitCode;
    }
}
