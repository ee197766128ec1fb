using System;
using System.IO;
using System.IO.Pipes;
using Newtonsoft.Json;
using UpdaterServiceUtility;
using UpdaterServiceUtility.Models;

namespace RaldaRia.UpdateHandlers
{
    using RaldaRia.Helpers;

    /// <summary>
    /// This class represents methods to trigger Obrotro Workspace update installation.
    /// </summary>
    class InstallHandler
    {
        /// <summary>
        /// This named pipe to communicate with Obrotro Workspace Updater Service.
        /// </summary>
        private const string UpdaterServicePipeName = "UpdaterServicePipe-800fad42-1d0f-4f66-8e18-8a0938cdc721";

        /// <summary>
        /// This method asks updater service to install the downloaded update.
        /// </summary>
        /// <param name="updateInstallationDetails"></param>
        /// <returns>
        /// Int32.MaxValue if update file path is not found or triggering the installation failed.
        /// exit code of update installation.
        /// </returns>
        internal UInt32 TriggerUpdateInstallation(UpdateInstallationDetails updateInstallationDetails)
        {
            string updateFilePath = GetUpdateFilePath(updateInstallationDetails.UpdateFileName);
            if (string.IsNullOrEmpty(updateFilePath))
            {
                NativeUpdaterHelper.WriteUILog("Update installation not triggered: downloaded update file path is not found.");
                return Int32.MaxValue;
            }

            InstallationMessage installationMessage = new InstallationMessage
            {
                MessageType = MessageType.TriggerInstallation,
                UpdateFilePath = updateFilePath,
                InstallationTriggerBehavior = updateInstallationDetails.InstallationTriggerBehavior,
            };

            return CommunicateWithUpdaterService(JsonConvert.SerializeObject(installationMessage));
        }

        /// <summary>
        /// Get downloaded update file path from registry.
        /// </summary>
        /// <param name="updateFileName"></param>
        /// <returns>update file path</returns>
        private string GetUpdateFilePath(string updateFileName)
        {
            RegistryValues registryValues = new RegistryValues();

            string directory = registryValues.GetLastUsedDirectory();

            if (string.IsNullOrWhiteSpace(directory))
            {
                NativeUpdaterHelper.WriteUILog("Error occurred while fetching last used directory from registry.");

                // An empty path tells the caller that no update file can be located.
                return string.Empty;
            }

            // If updateFileName is null the concatenation still succeeds and yields the folder
            // path with a trailing backslash.
            string filePath = directory + @"\CitrixReceiver\" + updateFileName;

            NativeUpdaterHelper.WriteUILog("Downloaded update file path: " + filePath);

            return filePath;
        }

        /// <summary>
        /// This method communicates with updater service via named pipe to trigger update installation.
        /// </summary>
        /// <param name="serializedUpdateMessage"></param>
        /// <returns>
        /// Int32.MaxValue if communication with updater service failed or response of trigger update is not proper.
        /// exit code of update installation.
        /// </returns>
        private UInt32 CommunicateWithUpdaterService(string serializedUpdateMessage)
        {
            NamedPipeClientStream namedPipeClientStream = null;
            try
            {
                namedPipeClientStream = new NamedPipeClientStream(
                                         ".",
                                         UpdaterServicePipeName,
                                         PipeDirection.InOut);

                // Waits at most 5000 ms for the service; a TimeoutException lands in the catch and
                // yields Int32.MaxValue.
                namedPipeClientStream.Connect(5000);
                // Message read mode can only be set after Connect succeeds, since the handle does
                // not exist before then.
                namedPipeClientStream.ReadMode = PipeTransmissionMode.Message;

                NativeUpdaterHelper.WriteUILog("Updater got connected to pipe: " + UpdaterServicePipeName);

                var writer = new StreamWriter(namedPipeClientStream);
                var reader = new StreamReader(namedPipeClientStream);

                // WriteLine appends a newline, which lets the server read the message with a line
                // read; Flush is needed because StreamWriter buffers.
                writer.WriteLine(serializedUpdateMessage);
                writer.Flush();

                NativeUpdaterHelper.WriteUILog("Message sent to pipe - " + UpdaterServicePipeName + ": " + serializedUpdateMessage);

                return IsUpdateInstallationTriggered(reader, writer);
            }
            catch (Exception ex)
            {
                NativeUpdaterHelper.WriteUILog($"Communication with updater service failed: {ex}");
                NativeUpdaterHelper.WriteUILog("Make sure CWA Updater Service is up and running.");

                return Int32.MaxValue;
            }
            finally
            {
                // The pipe is disposed on every path, including after an exception, so the service
                // sees the client go away.
                namedPipeClientStream?.Dispose();
                NativeUpdaterHelper.WriteUILog("Named pipe client resources disposed off successfully.");
            }
        }

        /// <summary>
        /// Get response of trigger update.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="writer"></param>
        /// <returns>
        /// Int32.MaxValue if response of trigger update is not proper.
        /// exit code of update installation.
        /// </returns>
        private UInt32 IsUpdateInstallationTriggered(StreamReader reader, StreamWriter writer)
        {
            // Int32.MaxValue (2147483647) is the failure sentinel for this method and for
            // CommunicateWithUpdaterService; any response other than InstallationResponse leaves
            // it unchanged.
            UInt32 exitCode = Int32.MaxValue;
            // ReadLine returns null when the server closes the pipe without replying, which the
            // blank check treats as a disconnect.
            var responseMessage = reader.ReadLine();
            if (string.IsNullOrWhiteSpace(responseMessage))
            {
                NativeUpdaterHelper.WriteUILog("Updater Service got disconnected or crashed.");
                return exitCode;
            }

            NativeUpdaterHelper.WriteUILog("Message received from updater service as response of trigger update installation: " + responseMessage);
            try
            {
                NamedPipeMessage namedPipeMessage = JsonConvert.DeserializeObject<NamedPipeMessage>(responseMessage);
                // Deserializing as the base NamedPipeMessage first reads only MessageType, so the
                // full InstallationMessage is parsed only when the type says it carries an
                // ExitCode.
                if (namedPipeMessage.MessageType.Equals(MessageType.InstallationResponse))
                {
                    InstallationMessage installationResponseMessage = JsonConvert.DeserializeObject<InstallationMessage>(responseMessage);
                    exitCode = installationResponseMessage.ExitCode;

                    // Disconnect is sent only after an installation response, so the service is
                    // told the exchange is over before the pipe is disposed; a failed send is
                    // logged and does not change the exit code.
                    SendDisconnectMessage(writer);
                }
                else if (namedPipeMessage.MessageType.Equals(MessageType.Response))
                {
                    exitCode = Int32.MaxValue;
                }
            }
            catch (Exception ex)
            {
                NativeUpdaterHelper.WriteUILog($"Response of trigger update message parsing failed: {ex}");
                exitCode = Int32.MaxValue;
            }

            NativeUpdaterHelper.WriteUILog($"Update installation triggered by updater service: {exitCode}");
            return exitCode;
        }

        /// <summary>
        /// Send disconnect message to updater service.
        /// </summary>
        /// <param name="writer"></param>
        private void SendDisconnectMessage(StreamWriter writer)
        {
            try
            {
                NamedPipeMessage namedPipeMessage = new NamedPipeMessage
                {
                    MessageType = MessageType.Disconnect,
                };

                string serializedMessage = JsonConvert.SerializeObject(namedPipeMessage);
                writer.WriteLine(serializedMessage);
                writer.Flush();

                NativeUpdaterHelper.WriteUILog("Disconnect message sent to updater service: " + serializedMessage);
            }
            catch (Exception ex)
            {
                NativeUpdaterHelper.WriteUILog($"Disconnect message sending to updater service failed: {ex}");
            }
        }
    }
}
