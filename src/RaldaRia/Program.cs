namespace RaldaRia
{
    using System;
    using RaldaRia.Helpers;
    using RaldaRia.UpdateHandlers;

    /// <summary>
    /// Installs a downloaded update through the updater service.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Takes the downloaded update's file name and returns the update installation exit code.
        /// </summary>
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("Usage: RaldaRia.exe <downloaded update file name>");
                return 1;
            }

            UpdateInstallationDetails updateInstallationDetails = new UpdateInstallationDetails
            {
                UpdateFileName = args[0],
            };
            updateInstallationDetails.ExitCode = new InstallHandler().TriggerUpdateInstallation(updateInstallationDetails);

            Console.WriteLine("Update installation exit code: " + updateInstallationDetails.ExitCode);
            return (int)updateInstallationDetails.ExitCode;
        }
    }
}
