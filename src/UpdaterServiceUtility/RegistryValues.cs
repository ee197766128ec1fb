namespace UpdaterServiceUtility
{
    using Microsoft.Win32;

    /// <summary>
    /// Reads the updater's values from the registry.
    /// </summary>
    public class RegistryValues
    {
        /// <summary>
        /// Updater key under HKEY_CURRENT_USER.
        /// </summary>
        private const string UpdaterRegistryKey = @"Software\Obrotro\Updater";

        private const string LastUsedDirectoryValueName = "LastUsedDirectory";

        /// <summary>
        /// Get the folder that downloaded updates were saved in.
        /// </summary>
        /// <returns>the folder, or null when the value is absent</returns>
        public string GetLastUsedDirectory()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(UpdaterRegistryKey))
            {
                return key?.GetValue(LastUsedDirectoryValueName) as string;
            }
        }
    }
}
