using System;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;

namespace Server
{
    /// <summary>
    /// TCP Client
    /// </summary>
    class ClassTCPClient : System.Object, InterfaceTCPConnectionObserver
    {
        /// <summary>
        /// Connect loop thread; while it is non-null, start refuses to run.
        /// </summary>
        private Thread _threadClient = null;
        private bool _threadClientShouldStop = false;
        private IPAddress _ipAddress = null;
        private Int32 _port;
        private ClassTCPConnection _connection = null;
        private bool _autoReconnect = false;
        private bool _useRawMode = false;
        /// <summary>
        /// Blocks the connect loop until the callback reports success or failure.
        /// </summary>
        private ManualResetEvent _signalConnect = new ManualResetEvent(false);
        /// <summary>
        /// Guards _connection across stop and the closed-connection event.
        /// </summary>
        private Mutex _mtxConOp = new Mutex();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="UseRawMode">If true, ClassTCPConnection will not use StreamDecoder and Rawdata will be returned.</param>
        public ClassTCPClient(Boolean UseRawMode = false)
        {
            this._useRawMode = UseRawMode;
        }

        /// <summary>
        /// Gets the used ClassTCPConnetion.
        /// </summary>
        /// <returns>Null on client unless it has a ClassTCPConnection, the running TCPConnection</returns>
        public ClassTCPConnection getConnection()
        {
            return (this._connection);
        }

        /// <summary>
        /// Initialization of the Client
        /// </summary>
        /// <param name="IPAddress">IPAddress of the Server</param>
        /// <param name="Port">Specifies servers port</param>
        /// <param name="AutoReconnect">True: reconnects automatically to a server</param>
        /// <returns>True if init was successful</returns>
        public bool init(ClassTCPIPAddress IPAddress, Int32 Port, Boolean AutoReconnect)
        {
            if (IPAddress == null)
            {
                Console.WriteLine("ClassTCPIPAddress::init: Cannot init tcp client, IPAddress is null!");
                return (false);
            }

            this._port = Port;
            this._ipAddress = IPAddress.address;
            this._autoReconnect = AutoReconnect;
            return (true);
        }

        /// <summary>
        /// Start Client
        /// </summary>
        /// <returns>True if start was successful</returns>
        public bool start()
        {
            if (this._threadClient != null)
            {
                Console.WriteLine("ClassTCPIPAddress::start: Can not start client, thread is not null!");
                return (false);
            }

            if (this._connection != null)
            {
                Console.WriteLine("ClassTCPIPAddress::start: Cannot init tcp client, connection is not null! Already started?");
                return (false);
            }

            // The socket family follows the address given in init, so init must come first or this
            // throws on a null address.
            Socket client = new Socket(this._ipAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            this._connection = new ClassTCPConnection(this._useRawMode);
            this._connection.init("Client", client);

            this._threadClient = new Thread(() =>
            {
                try
                {
                    while (!this._threadClientShouldStop)
                    {
                        // Reset before each attempt so WaitOne blocks until this attempt's
                        // callback sets it.
                        this._signalConnect.Reset();
                        IPEndPoint remoteEP = new IPEndPoint(this._ipAddress, this._port);
                        // Each retry reuses the same socket, held by _connection.
                        this._connection.getSocket().BeginConnect(remoteEP, new AsyncCallback(this._connectCallback), this);
                        this._signalConnect.WaitOne();
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("ClassTCPClient::start: Exception: " + e.ToString());
                }
            });

            this._threadClientShouldStop = false;
            this._threadClient.Start();
            return (true);
        }

        private void _connectCallback(IAsyncResult ar)
        {
            if (this._connection == null)
            {
                Console.WriteLine("ClassTCPClient::_connectCallback: Could not reconnect, retry!");
                // The flag is left as it is, so the loop tries again right away, with no delay
                // between attempts, unless stop has set it.
                this._signalConnect.Set();
                return;
            }

            try
            {
                this._connection.getSocket().EndConnect(ar);
                this._connection.setObserver(this);
                this._connection.start();
                // Success ends the connect loop; the thread then exits while the connection keeps
                // running.
                this._threadClientShouldStop = true;
                this._signalConnect.Set();

                Console.WriteLine("ClassTCPClient::_connectCallback: Connected!");
            }
            catch (Exception)
            {
                Console.WriteLine("ClassTCPClient::_connectCallback: Could not reconnect, retry!");
                this._signalConnect.Set();
            }
        }

        /// <summary>
        /// Stops Client
        /// </summary>
        /// <returns>True if stop was successful</returns>
        public bool stop()
        {
            if (this._threadClient == null)
            {
                Console.WriteLine("ClassTCPClient::stop: Can not stop client, thread is null!");
            }
            else
            {
                // Set before signalling so the woken loop sees the stop flag and leaves.
                this._threadClientShouldStop = true;
                this._signalConnect.Set();
                // Join blocks for as long as a pending connect attempt takes to call back.
                this._threadClient.Join();
                this._threadClient = null;
            }

            this._mtxConOp.WaitOne();
            if (this._connection == null)
            {
                Console.WriteLine("ClassTCPClient::stop: Can not stop client, connection is null!");
            }
            else
            {
                this._connection.stop();
                this._connection.destroy();
                this._connection = null;
            }
            this._mtxConOp.ReleaseMutex();

            return (true);
        }

        /// <summary>
        /// Destroys the Client
        /// </summary>
        /// <returns>Always true</returns>
        public bool destroy()
        {
            return (true);
        }

        /// <summary>
        /// Returns the the conncetion state
        /// </summary>
        /// <returns>True if connection is connected</returns>
        public bool isConnected()
        {
            if (this._connection == null)
                return (false);
            return (this._connection.isConnected());
        }

        /// <summary>
        /// Waits with timeout for the connection of this client to the server
        /// </summary>
        /// <param name="TimeoutInMS">Timeout in ms</param>
        /// <returns>True if connected, false if timeout was reached</returns>
        public bool waitForConnect(int TimeoutInMS)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            while (true)
            {
                // Polls every 25 ms, so the wait can overrun the timeout by up to one poll
                // interval.
                if ((Convert.ToInt32(sw.Elapsed.TotalMilliseconds)) > TimeoutInMS)
                {
                    return (false);
                }

                if (this.isConnected())
                {
                    return (true);
                }

                Thread.Sleep(25);
            }
        }

        public virtual void onEventMsgComplete(ClassTCPConnection Connection, char MsgType, byte[] Msg)
        {
        }

        public virtual void onEventConnectionClosed(ClassTCPConnection Connection)
        {
            // Runs on the connection's event and drops it under the mutex before stop runs.
            this._mtxConOp.WaitOne();
            if (this._connection != null)
            {
                this._connection.stop();
                this._connection.destroy();
                this._connection = null;
            }
            this._mtxConOp.ReleaseMutex();

            if (this._autoReconnect)
            {
                // With auto reconnect, stop clears the thread and then start opens a new socket
                // and connect loop.
                this.stop();
                this.start();
            }
            else
            {
                this.stop();
            }
        }

        public virtual void onEventConnectionEstablished(ClassTCPConnection Connection)
        {
        }

        public virtual void onEventMsgReceivePart(ClassTCPConnection Connection, char MsgType, Int32 Length, Int32 CompleteLength)
        {
        }

        public virtual void onEventRawDataReceived(ClassTCPConnection Connection, byte[] RawData)
        {
        }
    }
}
