using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Genius;
using Genius.TCP;
using Newtonsoft.Json;
using Server;
using Xunit;

namespace Genius.Tests
{
    /// <summary>
    /// A server on 127.0.0.1 built on the project's own ClassTCPConnection; Reply answers each
    /// received frame (null: no answer).
    /// </summary>
    public class LoopbackServer : InterfaceTCPConnectionObserver, IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private ClassTCPConnection _connection;
        public Func<char, byte[], ClassTCPStructureJSON> Reply;
        public List<byte[]> Received = new List<byte[]>();

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public LoopbackServer()
        {
            _listener.Start();
            _listener.BeginAcceptSocket(ar =>
            {
                _connection = new ClassTCPConnection();
                _connection.init("Test", _listener.EndAcceptSocket(ar));
                _connection.setObserver(this);
                _connection.start();
            }, null);
        }

        /// <summary>
        /// Points the program's settings at this server and connects its client.
        /// </summary>
        public void ConnectProgram(int TimeoutMs = 5000)
        {
            Properties.Settings.Default.ip = "127.0.0.1";
            Properties.Settings.Default.port = Port;
            Properties.Settings.Default.workfManag_Timeout_milisec = TimeoutMs;
            ClassWorkflowManagement.Instance.TCPGeniusClient_StopDestroyNull();
            Assert.True(ClassWorkflowManagement.Instance.TCPGeniusClient_Start());
            for (int i = 0; i < 200 && !ClassWorkflowManagement.Instance.TCPGeniusClient_isConnected(); i++)
                System.Threading.Thread.Sleep(25);
            Assert.True(ClassWorkflowManagement.Instance.TCPGeniusClient_isConnected());
        }

        public void onEventMsgComplete(ClassTCPConnection Connection, char MsgType, byte[] Msg)
        {
            lock (Received)
                Received.Add(Msg);
            ClassTCPStructureJSON reply = Reply?.Invoke(MsgType, Msg);
            if (reply != null)
                Connection.send(new ClassTCP_Helper().GetPacketStreamForSend(ClassTCPPacketType.PacketType.JSON, reply), (char)1, false);
        }

        public void onEventConnectionClosed(ClassTCPConnection Connection) { }
        public void onEventConnectionEstablished(ClassTCPConnection Connection) { }
        public void onEventMsgReceivePart(ClassTCPConnection Connection, char MsgType, int Length, int CompleteLength) { }
        public void onEventRawDataReceived(ClassTCPConnection Connection, byte[] RawData) { }

        public void Dispose()
        {
            ClassWorkflowManagement.Instance.TCPGeniusClient_StopDestroyNull();
            _listener.Stop();
            _connection?.stop();
            _connection?.destroy();
        }
    }

    [Collection("program")]
    public class TcpTests
    {
        [Fact]
        public void RequestGetsItsTypedReplyFromServer()
        {
            using (LoopbackServer server = new LoopbackServer())
            {
                server.Reply = (type, msg) =>
                {
                    ClassTCPStructureJSON request = new ClassTCP_Helper().ProcessJSON(msg);
                    Assert.Equal(ClassTCPPacketTypeServerCommands.ServerCommands.GetIOs, request.ServerCommand);
                    return new ClassTCPStructureJSON
                    {
                        Type = ClassTCPPacketTypeJSON.PacketTypeJSON.Response_IO,
                        TranferIDStructure = request.TranferIDStructure,
                        TranferJSONObj = new ClassTCPStructureJSON_TF_IOs { IONames = { "DigitalOut", "Timer" } }
                    };
                };
                server.ConnectProgram();

                Assert.Equal(new[] { "DigitalOut", "Timer" }, ClassWorkflowManagement.Instance.GetServerIOsList());
            }
        }

        [Fact]
        public void RequestWithoutReplyEndsAtTimeout()
        {
            using (LoopbackServer server = new LoopbackServer())
            {
                server.ConnectProgram(300);
                DateTime start = DateTime.Now;

                Assert.Null(ClassWorkflowManagement.Instance.GetLUAFunctions());
                Assert.InRange((DateTime.Now - start).TotalMilliseconds, 250, 5000);
            }
        }

        [Fact]
        public void JsonPacketLayoutIsWhatTheReaderReads()
        {
            ClassTCPStructureJSON json = new ClassTCPStructureJSON { Type = ClassTCPPacketTypeJSON.PacketTypeJSON.Message, Message = "hi", TranferIDStructure = 7 };
            byte[] packet = new ClassTCP_Helper().GetPacketStreamForSend(ClassTCPPacketType.PacketType.JSON, json);

            Assert.Equal(JsonConvert.SerializeObject(json).Length, BitConverter.ToInt32(packet, 6));
            ClassTCPStructureJSON read = new ClassTCP_Helper().ProcessJSON(packet);
            Assert.Equal("hi", read.Message);
            Assert.Equal(7, read.TranferIDStructure);
        }

        [Fact]
        public void FilePacketCarriesHeaderAndWholeFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "genius_packet_test.zip");
            File.WriteAllBytes(path, new byte[] { 1, 2, 3, 4, 5 });
            ClassTCP_Helper helper = new ClassTCP_Helper { SerializeFile = true };
            byte[] packet = helper.GetPacketStreamForSend(ClassTCPPacketType.PacketType.FileTransfer, path);

            Assert.Equal("genius_packet_test.zip", helper.ProcessFileHeader(packet));
            int headerLength = BitConverter.ToInt32(packet, 10);
            Assert.Contains("FileLength:5", Encoding.ASCII.GetString(packet, 14, headerLength));
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, packet.Skip(14 + headerLength).ToArray());
        }
    }
}
