namespace UpdaterServiceUtility.Models
{
    /// <summary>
    /// Request that triggers an update installation, and the service's response to it.
    /// </summary>
    public class InstallationMessage : NamedPipeMessage
    {
        /// <summary>
        /// Full path of the downloaded update file to install.
        /// </summary>
        public string UpdateFilePath { get; set; }

        /// <summary>
        /// Whether to install silently or through the update notification popup.
        /// </summary>
        public InstallationTriggerBehavior InstallationTriggerBehavior { get; set; }

        /// <summary>
        /// Update installation exit code, set in the service's response.
        /// </summary>
        public uint ExitCode { get; set; }
    }
}
