using System;
using System.IO;
using System.IO.Pipes;

namespace RaldaRia.UpdateHandlers
{
    using RaldaRia.Helpers;

    /// <summary>
    /// This class contains methods to get communicate with Obrotro Workspace Updater.
    /// </summary>
    internal class UpdateInstallationPipe
    {
        /// <summary>
        /// This named pipe to communicate with trolley process
        /// </summary>
        private const String UpdateInstallationStatusPipe = "UpdateInstallationStatusPipe-d7a6c73b-9136-4ff3-9d8e-4012fe74c310";

        /// <summary>
        /// This method to get update installation exit code.
        /// </summary>
        /// <returns name="updateInstallationExitCode">Update installation exit code</returns>
        internal string GetUpdateInstallationExitCode()
        {
            // Stays empty when the connect or read fails, so callers must handle an empty result.
            string updateInstallationExitCode = string.Empty;
            NamedPipeClientStream namedPipeClientStream = null;
            try
            {
                namedPipeClientStream = new NamedPipeClientStream(
                                         ".",
                                         UpdateInstallationStatusPipe,
                                         PipeDirection.InOut);

                // The installer may take a while to open its pipe, so this waits up to 60000 ms; a
                // timeout is logged and an empty string is returned.
                namedPipeClientStream.Connect(60000);
                NativeUpdaterHelper.WriteUILog("Connected to Trolley for getting update installation exit code.");

                // The exit code arrives as a single text line and is returned unparsed; a null
                // from a closed pipe or an empty string on failure both reach the caller.
                updateInstallationExitCode = new StreamReader(namedPipeClientStream).ReadLine();
                NativeUpdaterHelper.WriteUILog("Update installation exit code received from trolley: " + updateInstallationExitCode);
            }
            catch (Exception ex)
            {
                NativeUpdaterHelper.WriteUILog($"Error occurred while communicating with trolley to get update installation status: {ex}");
            }
            finally
            {
                // Dispose also closes the pipe under the StreamReader, which is never disposed by
                // itself.
                namedPipeClientStream?.Dispose();
            }
            return updateInstallationExitCode;
        }
    }
}
