namespace UpdaterServiceUtility.Models
{
    /// <summary>
    /// How the updater service installs a downloaded update.
    /// </summary>
    public enum InstallationTriggerBehavior
    {
        Silent,
        UpdateNotificationPopup
    }
}
