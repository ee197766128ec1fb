/*
 * Tests the updater's non-public InstallHandler through reflection: one test runs the program
 * entry point, and the others call GetUpdateFilePath and IsUpdateInstallationTriggered directly.
 * Each test instance reads the user registry value LastUsedDirectory when it is built, and Dispose
 * writes it back, so tests can change it freely. The entry-point test listens on the service's
 * named pipe and checks that nothing connects. The response tests feed one JSON line through
 * in-memory streams and look at what the handler writes back.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Win32;
using Newtonsoft.Json;
using UpdaterServiceUtility.Models;
using Xunit;

namespace UpdateClient.Tests
{
    public class InstallHandlerTests : IDisposable
    {
        private const string UpdaterKey = @"Software\Obrotro\Updater";
        /// <summary>
        /// The updater assembly is found through a type it contains; the handler type and the entry
        /// point are then looked up from that assembly.
        /// </summary>
        private static readonly Assembly Updater = typeof(RaldaRia.UPDATER_TYPE).Assembly;
        private static readonly Type InstallHandler = Updater.GetType("RaldaRia.UpdateHandlers.InstallHandler");
        /// <summary>
        /// CreateSubKey opens the key and creates it if it is missing; the value is null when it is
        /// not set.
        /// </summary>
        private readonly object savedDirectory = Registry.CurrentUser.CreateSubKey(UpdaterKey).GetValue("LastUsedDirectory");

        public void Dispose()
        {
            // A saved null deletes the value instead of writing one, which puts back the state
            // from before the test.
            SetLastUsedDirectory((string)savedDirectory);
        }

        private static void SetLastUsedDirectory(string directory)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(UpdaterKey))
            {
                // Passing false keeps DeleteValue from throwing when the value is already absent.
                if (directory == null) key.DeleteValue("LastUsedDirectory", false);
                else key.SetValue("LastUsedDirectory", directory);
            }
        }

        private static object Call(string method, params object[] args)
        {
            // Each call makes a new handler, allowing its non-public constructor, so calls share
            // no instance state.
            return InstallHandler.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Activator.CreateInstance(InstallHandler, true), args);
        }

        [Fact]
        public async Task WithoutLastUsedDirectoryTheUpdaterEndsWithoutContactingTheService()
        {
            SetLastUsedDirectory(null);
            TextWriter console = Console.Out;
            var output = new StringWriter();
            // Takes the service's pipe name and allows one instance; connection completes only if
            // the updater connects as a client.
            using (var service = new NamedPipeServerStream("UpdaterServicePipe-800fad42-1d0f-4f66-8e18-8a0938cdc721",
                       PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
            {
                var connection = service.WaitForConnectionAsync();
                // Output is captured so the printed exit code can be checked; the finally block
                // restores the console even if the assertion throws.
                Console.SetOut(output);
                try
                {
                    Assert.Equal(Int32.MaxValue, Updater.EntryPoint.Invoke(null, new object[] { new[] { "Update.exe" } }));
                }
                finally
                {
                    Console.SetOut(console);
                }
                // If the connection has not completed within 200 ms, the updater is taken to have
                // ended without opening the pipe.
                Assert.NotSame(connection, await Task.WhenAny(connection, Task.Delay(200)));
            }
            Assert.Contains(Int32.MaxValue.ToString(), output.ToString());
        }

        [Fact]
        public void UpdateFilePathIsBuiltFromLastUsedDirectoryAndFileName()
        {
            SetLastUsedDirectory(@"C:\Downloads");
            var path = (string)Call("GetUpdateFilePath", "Update.exe");
            Assert.StartsWith(@"C:\Downloads\", path);
            Assert.EndsWith(@"\Update.exe", path);
        }

        private static (uint exitCode, string sent) Respond(string response)
        {
            // The trailing newline ends the single line that the handler reads.
            var reader = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(response + "\n")));
            var sent = new MemoryStream();
            // The test never flushes this writer, so sent holds the reply only if the handler
            // flushes it.
            var exitCode = (uint)Call("IsUpdateInstallationTriggered", reader, new StreamWriter(sent));
            return (exitCode, Encoding.UTF8.GetString(sent.ToArray()));
        }

        [Fact]
        public void InstallationResponseGivesItsExitCodeAndSendsDisconnect()
        {
            var response = Respond(JsonConvert.SerializeObject(new InstallationMessage { MessageType = MessageType.InstallationResponse, ExitCode = 3010 }));
            Assert.Equal(3010u, response.exitCode);
            Assert.Equal(MessageType.Disconnect, JsonConvert.DeserializeObject<NamedPipeMessage>(response.sent).MessageType);
        }

        [Theory]
        [InlineData("{\"MessageType\":2}")]
        [InlineData("")]
        [InlineData("not json")]
        public void OtherResponsesGiveTheFailureCodeAndSendNothing(string response)
        {
            // Covers a message of type Response (value 2 in MessageType), an empty line and text
            // that is not JSON: each must give Int32.MaxValue as a uint and leave the writer
            // empty.
            Assert.Equal(((uint)Int32.MaxValue, ""), Respond(response));
        }
    }
}
