namespace UpdaterServiceUtility.Models
{
    /// <summary>
    /// Status of a silent auto update, reported to registered observers.
    /// </summary>
    public enum SilentAuStatus
    {
    }
}
