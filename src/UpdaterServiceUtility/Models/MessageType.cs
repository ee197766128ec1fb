namespace UpdaterServiceUtility.Models
{
    /// <summary>
    /// Kinds of messages exchanged with the updater service.
    /// </summary>
    public enum MessageType
    {
        TriggerInstallation,
        InstallationResponse,
        Response,
        Disconnect
    }
}
