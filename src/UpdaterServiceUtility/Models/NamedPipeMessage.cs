namespace UpdaterServiceUtility.Models
{
    /// <summary>
    /// Message exchanged with the updater service over its named pipe, one JSON line each.
    /// </summary>
    public class NamedPipeMessage
    {
        /// <summary>
        /// Kind of the message; tells the receiver which model to read the line as.
        /// </summary>
        public MessageType MessageType { get; set; }
    }
}
