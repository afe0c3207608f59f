/*
 * Checks the program's TCP calls against a LoopbackServer through the shared
 * ClassWorkflowManagement.Instance after ConnectProgram: a zipped project must arrive whole as a
 * FileTransfer frame, and ScriptDestroy must return the status the server replies with.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Genius.TCP;
using Xunit;

namespace Genius.Tests
{
    /// <summary>
    /// xUnit runs tests of one collection one at a time, so tests using the shared singleton and
    /// its connection do not overlap.
    /// </summary>
    [Collection("program")]
    public class UploadTests
    {
        [Fact]
        public void UploadSendsTheProjectZipWholeToTheServer()
        {
            // The upload as the Upload step runs it behind the licence copy: zip the project, send it.
            string project = Path.Combine(Path.GetTempPath(), "genius_upload_test", "Proj");
            Directory.CreateDirectory(Path.Combine(project, "scripts"));
            File.WriteAllText(Path.Combine(project, "scripts", "opdra_main.osf"), "function opdra_init()\nend");
            using (LoopbackServer server = new LoopbackServer())
            {
                server.ConnectProgram();
                string zip = ClassWorkflowManagement.Instance.MakeZip(project);
                // The zip is read before sending so the received payload can be compared with the
                // file's exact bytes.
                byte[] zipBytes = File.ReadAllBytes(zip);

                Assert.True(ClassWorkflowManagement.Instance.SendPacketStreamToServer(ClassTCPPacketType.PacketType.FileTransfer, zip, null, null));
                // Interface pages left open by earlier tests keep asking for the IO list, so only
                // file frames are looked at.
                Func<byte[], bool> isFile = m => BitConverter.ToInt16(m, 4) == (short)ClassTCPPacketType.PacketType.FileTransfer;
                byte[] msg = null;
                // Polls up to 200 times at 25 ms, about five seconds, reading Received under its
                // lock; SingleOrDefault throws if two file frames arrive.
                for (int i = 0; i < 200 && msg == null; i++)
                {
                    Thread.Sleep(25);
                    lock (server.Received)
                        msg = server.Received.SingleOrDefault(isFile);
                }
                // Frame layout as read here: type at byte 4, header length at byte 10, header from
                // byte 14, then file bytes; a 20-byte header puts the payload at byte 34.
                int headerLength = BitConverter.ToInt32(msg, 10);
                Assert.Equal("Proj.zip", new ClassTCP_Helper().ProcessFileHeader(msg));
                Assert.Equal(zipBytes, msg.Skip(14 + headerLength).ToArray());
            }
            Directory.Delete(Path.Combine(Path.GetTempPath(), "genius_upload_test"), true);
        }

        [Fact]
        public void StopScriptGivesTheServersAnswer()
        {
            using (LoopbackServer server = new LoopbackServer())
            {
                // SimpleStatus is true only for a ScriptDestroy command, with the request's
                // transfer ID echoed, so the final assert passes only when that command was sent
                // and the server's status returned.
                server.Reply = (type, msg) =>
                {
                    ClassTCPStructureJSON request = new ClassTCP_Helper().ProcessJSON(msg);
                    return new ClassTCPStructureJSON
                    {
                        Type = ClassTCPPacketTypeJSON.PacketTypeJSON.Response_ServerCommand,
                        TranferIDStructure = request.TranferIDStructure,
                        SimpleStatus = request.ServerCommand == ClassTCPPacketTypeServerCommands.ServerCommands.ScriptDestroy
                    };
                };
                server.ConnectProgram();

                Assert.True(ClassWorkflowManagement.Instance.ScriptDestroy());
            }
        }
    }
}
