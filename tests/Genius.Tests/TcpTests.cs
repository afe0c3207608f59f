/*
 * LoopbackServer listens on a free loopback port and accepts one socket asynchronously. It wraps
 * that socket in the program's ClassTCPConnection, with itself as observer. Each complete message
 * is added to Received under a lock and, if Reply returns a structure, answered as a JSON packet.
 * TcpTests uses it to check that an unanswered request ends at the timeout. The other tests use
 * raw listeners to check that the client notices a peer that closes, that sends to a closing peer
 * fail, and that a long text frame is parsed whole.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Genius;
using Genius.TCP;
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
        /// <summary>
        /// Port 0 lets the system choose a free port; Port reads the one actually bound.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private ClassTCPConnection _connection;
        /// <summary>
        /// Reply gets the message type and body. If it returns null, or Reply is unset, nothing is
        /// sent back.
        /// </summary>
        public Func<char, byte[], ClassTCPStructureJSON> Reply;
        /// <summary>
        /// The connection's thread adds to this list, so readers must lock it.
        /// </summary>
        public List<byte[]> Received = new List<byte[]>();

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public LoopbackServer()
        {
            _listener.Start();
            // Only one accept is started, so only the first client that connects gets a
            // connection.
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
            // The settings are written before the client starts, so the client uses this server's
            // port and the given timeout.
            Properties.Settings.Default.ip = "127.0.0.1";
            Properties.Settings.Default.port = Port;
            Properties.Settings.Default.workfManag_Timeout_milisec = TimeoutMs;
            // The client is stopped and cleared first, so the one started next is not one left
            // over from an earlier test.
            ClassWorkflowManagement.Instance.TCPGeniusClient_StopDestroyNull();
            Assert.True(ClassWorkflowManagement.Instance.TCPGeniusClient_Start());
            // Polls for at most 200 × 25 ms = 5 s before asserting that the client is connected.
            for (int i = 0; i < 200 && !ClassWorkflowManagement.Instance.TCPGeniusClient_isConnected(); i++)
                System.Threading.Thread.Sleep(25);
            Assert.True(ClassWorkflowManagement.Instance.TCPGeniusClient_isConnected());
        }

        public void onEventMsgComplete(ClassTCPConnection Connection, char MsgType, byte[] Msg)
        {
            lock (Received)
                Received.Add(Msg);
            // The reply is packed as a JSON packet and sent with message type (char)1.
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
            // Stops the program's client as well as this server's side, so the next test starts
            // disconnected.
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
        public void RequestWithoutReplyEndsAtTimeout()
        {
            using (LoopbackServer server = new LoopbackServer())
            {
                // With a 300 ms timeout and no Reply, the request gets no answer. It must return
                // null after between 250 and 5000 ms, which means it waited about the timeout
                // rather than returning at once.
                server.ConnectProgram(300);
                DateTime start = DateTime.Now;

                Assert.Null(ClassWorkflowManagement.Instance.GetLUAFunctions());
                Assert.InRange((DateTime.Now - start).TotalMilliseconds, 250, 5000);
            }
        }

        /// <summary>
        /// Runs Call on its own thread; its result, or null when it threw or took over 5 s.
        /// </summary>
        private static bool? Within5s(Func<bool> Call)
        {
            // result stays null if Call throws or is still running after 5 s. The thread is a
            // background thread, so a call that hangs does not keep the process alive.
            bool? result = null;
            Thread thread = new Thread(() => { try { result = Call(); } catch (Exception) { } }) { IsBackground = true };
            thread.Start();
            thread.Join(5000);
            return result;
        }

        [Fact]
        public void RawClientSeesPeerClose()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            ClassTCPClient client = new ClassTCPClient(true);
            client.init(new ClassTCPIPAddress(IPAddress.Loopback), ((IPEndPoint)listener.LocalEndpoint).Port, false);
            client.start();
            // AcceptSocket blocks until the client connects, which is why the client is started
            // first.
            Socket peer = listener.AcceptSocket();
            Assert.True(client.waitForConnect(5000));

            peer.Shutdown(SocketShutdown.Both);
            peer.Close();
            // Polls for up to 5 s for the client to notice that the peer closed.
            for (int i = 0; i < 200 && client.isConnected(); i++)
                Thread.Sleep(25);
            // The state is saved before cleanup and asserted only afterwards, so the client and
            // the listener are stopped even when the assertion fails.
            bool connected = client.isConnected();
            client.stop();
            listener.Stop();
            Assert.False(connected);
        }

        [Fact]
        public void SendToPeerThatClosesFails()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            ClassTCPClient client = new ClassTCPClient();
            client.init(new ClassTCPIPAddress(IPAddress.Loopback), ((IPEndPoint)listener.LocalEndpoint).Port, false);
            client.start();
            Socket peer = listener.AcceptSocket();
            Assert.True(client.waitForConnect(5000));
            ClassTCPConnection connection = client.getConnection();

            // the peer reads nothing and closes while the send is still under way
            ThreadPool.QueueUserWorkItem(_ => { Thread.Sleep(300); peer.Close(); });
            // 32 << 20 is 33,554,432 bytes. The peer reads none of it, so the send is still under
            // way when the peer closes after 300 ms. Assert.False also fails on null, so a send
            // that hangs fails the test.
            Assert.False(Within5s(() => connection.send(new byte[32 << 20], (char)1, false)));
            // Later sends on the same connection must report failure too.
            Assert.False(Within5s(() => connection.sendRaw(new byte[1], false)));
            Assert.False(Within5s(() => connection.send(new byte[1], (char)1, false)));
            client.stop();
            listener.Stop();
        }

        [Fact]
        public void TextMessageOfMoreThan255CharactersIsReadWhole()
        {
            // 300 characters is more than a single byte can count (255 at most). The frame is
            // built by the serializer, and ProcessMsg must return all of the text.
            string text = new string('a', 300);
            byte[] frame = new ClassTCPPacketStream { ProtocolVersion = 1, Data = Encoding.ASCII.GetBytes(text) }.Serialize();

            Assert.Equal(text, new ClassTCP_Helper().ProcessMsg(frame));
        }
    }
}
