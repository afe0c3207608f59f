using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using System.Linq;

namespace Server 
{
    /// <summary>
    /// Wraps one socket with one reader thread. In framed mode, each message is a 4-byte length, a
    /// 2-byte char type, then the body, all in BitConverter byte order.
    /// </summary>
    public class ClassTCPConnection 
    {
        private Socket _sck;
        private string _name = "unknown";
        private const int _bufferSize = 1024;
		/// <summary>
		/// This one receive buffer is reused for every read. Each callback copies its bytes out
		/// before setting _signalAccept, and only then is the next BeginReceive posted.
		/// </summary>
		private byte[] _buffer = new byte[_bufferSize];
		
		// header information
		List<byte> _bufferComplete;
		/// <summary>
		/// Zero means no header has been parsed yet for the message at the front of
		/// _bufferComplete. A real zero-length message is re-parsed each time and still delivered.
		/// </summary>
		private int _msgSize = 0;
		private char _msgType = '\0';
	
		// Threading
		private Thread _threadConnection = null;
		private bool _threadConnectionShouldStop = false;
        /// <summary>
        /// Keeps exactly one BeginReceive outstanding. It is set by read callbacks after data is
        /// handled, and by stop().
        /// </summary>
        private ManualResetEvent _signalAccept = new ManualResetEvent(false);
        private ManualResetEvent _signalSend = new ManualResetEvent(false);
        private bool _sendFailed = false;
        /// <summary>
        /// Only one send at a time, because _signalSend and _sendFailed are shared per connection.
        /// Mutex is thread-affine, so each send releases it on the same thread that took it.
        /// </summary>
        private Mutex _mtxSendFree = new Mutex();
		private bool _useRawMode = false;
		
		private InterfaceTCPConnectionObserver _observer = null;

		/// <summary>
		/// Constructor of tcp connection.
		/// </summary>
		/// <param name="UseRawMode">If set to <c>true</c> received data is passed on without message framing.</param>
		public ClassTCPConnection(bool UseRawMode = false)
		{
			_useRawMode = UseRawMode;
		}
		
		/// <summary>
		/// Request the local address.
		/// </summary>
		/// <returns>String containing the local address.</returns>
		public string getAddressLocal()
		{
			if (_sck != null)
			{
				return (_sck.LocalEndPoint as IPEndPoint).Address.ToString();
			}
			else
			{
				return null;
			}
		}
		
		/// <summary>
		/// Request the remote address.
		/// </summary>
		/// <returns>String containing the remote address.</returns>
		public string getAddressRemote()
		{
			if (_sck != null)
			{
				return (_sck.RemoteEndPoint as IPEndPoint).Address.ToString();
			}
			else
			{
				return null;
			}
		}
		
		/// <summary>
		/// Get the socket.
		/// </summary>
		/// <returns>The socket or null if not inited.</returns>
		public Socket getSocket()
		{
			return _sck;
		}
	
		/// <summary>
		/// Set a callback observer to the Connection.
		/// </summary>
		/// <param name="Observer">Observer.</param>
		public void setObserver(InterfaceTCPConnectionObserver Observer) 
		{
			_observer = Observer;
		}

		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <returns>The name.</returns>
		public string getName() 
		{
			return _name;
		}

        /// <summary>
        /// Atach a socket to this instance. Needs to be called before running the thread 
        /// and after creating an instance of TCPConnection.
        /// </summary>
        /// <param name="ScK">The socket to atach.</param>
        public bool init(string name, Socket ScK) 
        {
            if(_sck != null) 
            {
                Console.WriteLine("ClassTCPConnection::init: Cannot init connection, socket is not null! Already inited?");
                return false;
            }
            _name = name;
            _sck = ScK;

            return true;
		}
		
		/// <summary>
		/// Starts the thread, which manages the connection.
		/// </summary>
		public bool start() 
		{
			if(_threadConnection != null) 
			{
				Console.WriteLine("ClassTCPConnection::start: Can not start connection, thread is not null!");
                return false;
			}
			
			// callback
			if(_observer != null) 
			{
				// Runs on the caller's thread, before the reader thread exists.
				_observer.onEventConnectionEstablished(this);
			}
			
			// create thread
			_threadConnection = new Thread(delegate()
			{
				try 
				{
					while(!_threadConnectionShouldStop) 
					{
						// blocking Accept
						_signalAccept.Reset();
                        
						if(_useRawMode)
						{
							_sck.BeginReceive(_buffer, 0, _bufferSize, SocketFlags.None, _readCallbackRaw, this);
						}
						else
						{
							_sck.BeginReceive(_buffer, 0, _bufferSize, SocketFlags.None, _readCallback, this);
						}
						
						// Blocks until a callback has consumed _buffer. On close or error no
						// callback sets the signal, so the thread waits here until stop().
						_signalAccept.WaitOne();
					}
				}
				catch(Exception e) 
				{
					Console.WriteLine("ClassTCPConnection::start: Exception: " + e.ToString());
				}
			});
			
			// start thread
			_threadConnectionShouldStop = false;
			_threadConnection.Start();

            return true;
		}
		
		/// <summary>
		/// Stops the thread, which manages the connection. Could block a while.
		/// </summary>
		public bool stop() 
		{
			if(_threadConnection == null) 
			{
				Console.WriteLine("ClassTCPConnection::stop: Can not stop connection, thread is null!");
				return false;
			}
			
			// The flag must be set before Set(), or the woken loop could post another receive.
			// stop() does not close the socket, and a pending receive stays outstanding.
			_threadConnectionShouldStop = true;            
            _signalAccept.Set();
            _threadConnection.Join();
            _threadConnection = null;

            return true;
		}
		
		/// <summary>
		/// Destroys this instance.
		/// </summary>
		public bool destroy() 
		{
            if(_sck == null)
            {
                Console.WriteLine("ClassTCPConnection::destroy: Cannot destroy tcp connection, socket is null! Not inited?");
                return false;
            }
			
			// close connection
			_sck.Close();
			_sck = null;

            return true;
		}
		
		/// <summary>
		/// Send the specified Data with MsgType.
		/// </summary>
		/// <param name="Data">Data.</param>
		/// <param name="MsgType">MsgType.</param>
		/// <param name="Async">If set to <c>true</c> async.</param>
		public bool send(byte[] Data, char MsgType, bool Async) 
		{
			_mtxSendFree.WaitOne();
			
			// create size array
			byte[] BytesSize = BitConverter.GetBytes(Data.Length);
			
			// create type array
			byte[] BytesType = BitConverter.GetBytes(MsgType);
			
			// create full byte array
			byte[] BytesComplete = new byte[Data.Length + BytesSize.Length + BytesType.Length];
			
			// copy size, type and data to full array
			Array.Copy(BytesSize, 0, BytesComplete, 0, BytesSize.Length);
			Array.Copy(BytesType, 0, BytesComplete, BytesSize.Length , BytesType.Length);
			Array.Copy(Data, 0, BytesComplete, BytesSize.Length + BytesType.Length, Data.Length);
			
			// async send
			_signalSend.Reset();
			// Reset before BeginSend so that a completion from this send cannot be lost.
			_sendFailed = false;
			try
			{
				_sck.BeginSend(BytesComplete, 0, BytesComplete.Length, SocketFlags.None, _sendCallback, this);
			}
			catch (Exception e)
			{
				Console.WriteLine("ClassTCPConnection::send: " + e.Message);
				_mtxSendFree.ReleaseMutex();
				return false;
			}
			
			// With Async the result only reflects a failure the callback has already recorded. The
			// mutex is released while the send may still be in flight.
			if(!Async)
			{
				_signalSend.WaitOne();
			}
			bool Failed = _sendFailed;

			_mtxSendFree.ReleaseMutex();

            return !Failed;
		}
		
		/// <summary>
		/// Send raw bytes over the socket.
		/// </summary>
		/// <param name="RawData">Bytes to send.</param>
		/// <param name="Async">If set to <c>true</c> send will be async.</param>
		public bool sendRaw (byte[] RawData, bool Async) 
		{
			_mtxSendFree.WaitOne();
			
			// start sending
			_signalSend.Reset();
			_sendFailed = false;
			try
			{
				_sck.BeginSend(RawData, 0, RawData.Length, SocketFlags.None, _sendCallback, this);
			}
			catch (Exception e)
			{
				Console.WriteLine("ClassTCPConnection::sendRaw: " + e.Message);
				_mtxSendFree.ReleaseMutex();
				return false;
			}
			
			if(!Async)
			{
				_signalSend.WaitOne();
			}
			bool Failed = _sendFailed;
			
			_mtxSendFree.ReleaseMutex();

            return !Failed;
		}
		
		/// <summary>
		/// Check if connection is still established.
		/// </summary>
		/// <returns><c>true</c>, if connected, <c>false</c> otherwise.</returns>
		public bool isConnected()
		{
			if (_sck == null)
			{
				return false;
			}
			
			return _sck.Connected;
		}
		
		/// <summary>
		/// Callback, when async send is completed.
		/// </summary>
		/// <param name="ar">Ar.</param>
		private void _sendCallback (IAsyncResult ar) 
		{
			try
			{
				// The signal is set on both success and failure, so a synchronous sender never
				// hangs.
				_sck.EndSend(ar);
				_signalSend.Set();
			}
			catch(Exception e)
			{
                Console.WriteLine(e.ToString());
				// wake a waiting sender, the send failed
				_sendFailed = true;
				_signalSend.Set();
			}
		}
		
		/// <summary>
		/// Internal callback for async socket read. Is called when something was received.
		/// </summary>
		/// <param name="Result">Result.</param>
		private void _readCallbackRaw (IAsyncResult Result) 
		{
			try 
			{
				// If the socket is gone or disconnected, _signalAccept is not set and the reader
				// thread stays blocked.
				if (_sck != null)
				{
					if(_sck.Connected)
					{
						int iRead = _sck.EndReceive(Result);
						// Zero bytes means the peer shut down. Throwing routes this into the
						// closed handling below.
						if(iRead == 0)
						{
							// the remote side closed the connection
							throw new SocketException((int)SocketError.ConnectionReset);
						}
						if(iRead > 0)
						{
							// Copied, because _buffer is overwritten by the next receive.
							byte[] packet = new byte[iRead];
							Array.Copy (_buffer, 0, packet, 0, iRead);
							if(_observer != null)
							{
								_observer.onEventRawDataReceived(this, packet);
							}
						}
						
						// accept from here again
						_signalAccept.Set();
					}
				}
			}
			catch(SocketException) 
			{
                Console.WriteLine("ClassTCPConnection::_readCallbackRaw: Name:" + _name + " Connection was closed!");
				if(_observer != null) 
				{
					_observer.onEventConnectionClosed(this);
				}
			}
			catch(Exception e) 
			{
                Console.WriteLine("ClassTCPConnection::_readCallbackRaw: Exception: " + e.ToString());
			}
		}
		
		/// <summary>
		/// Internal callback for async socket read. Is called when something was received.
		/// </summary>
		/// <param name="Result">Result.</param>
		private void _readCallback (IAsyncResult Result) 
		{
			try 
			{
				if (_sck != null)
				{
					if(_sck.Connected)
					{
						int iRead = _sck.EndReceive(Result);
						
						// Zero bytes means the peer shut down. Throwing routes this into the
						// closed handling below.
						if(iRead == 0)
						{
							// the remote side closed the connection
							throw new SocketException((int)SocketError.ConnectionReset);
						}
						if(iRead > 0)
						{
							// get only valid data
							byte[] packet = new byte[iRead];
							Array.Copy (_buffer, 0, packet, 0, iRead);
							
							// save data in complete buffer
							if(_bufferComplete == null)
							{
								_bufferComplete = new List<byte>(packet);
							}
							else
							{
								_bufferComplete.AddRange(packet);
							}
							
							// These sizes must match send(): 4 bytes for the int length and 2 for
							// BitConverter's char.
							int HEADER_SIZE_MSG_SIZE = 4;
							int HEADER_SIZE_MSG_TYPE = 2;
							int HEADER_SIZE = HEADER_SIZE_MSG_SIZE + HEADER_SIZE_MSG_TYPE;
							
							// Handles several messages per read as well as partial ones. Example:
							// 20 bytes hold message A (body 4, 10 total) and the first 10 bytes of
							// B (body 8). A is delivered, B's header sets _msgSize to 8, 10 < 14
							// ends the loop, and progress reports 4 of 8.
							while(_bufferComplete != null && _bufferComplete.Count() >= _msgSize + HEADER_SIZE) // there is enough in the buffer
							{		
								if (_bufferComplete.Count () >= HEADER_SIZE && _msgSize == 0) // reached header size and no size set yet
								{
									byte[] BufferComplete = _bufferComplete.ToArray();
									
									// msg size
									byte[] SizeBytes = new byte[HEADER_SIZE_MSG_SIZE];
									Array.Copy (BufferComplete, 0, SizeBytes, 0, HEADER_SIZE_MSG_SIZE);
									_msgSize = BitConverter.ToInt32 (SizeBytes, 0);
									// A negative size is reported as a closed connection. The
									// buffered bytes and _msgSize are left as they are.
									if(_msgSize < 0)
									{
										// no message has a negative size, the stream can't be read on
										throw new SocketException((int)SocketError.ProtocolNotSupported);
									}
									
									// msg type
									byte[] TypeBytes = new byte[HEADER_SIZE_MSG_TYPE];
									Array.Copy (BufferComplete, HEADER_SIZE_MSG_SIZE, TypeBytes, 0, HEADER_SIZE_MSG_TYPE);
									_msgType = BitConverter.ToChar (TypeBytes, 0);
									
								}
								if (_bufferComplete.Count() >= _msgSize + HEADER_SIZE) // received complete data, maybe even more than one complete
								{
									byte[] BufferComplete = _bufferComplete.ToArray();
									
									// extract the msg data
									byte[] MsgBytes = new byte[_msgSize];
									Array.Copy (BufferComplete, HEADER_SIZE, MsgBytes, 0, _msgSize);
									
									// copy extra data to next buffer or clean
									if(_bufferComplete.Count() == _msgSize + HEADER_SIZE) 
									{
										_bufferComplete = null;
									}
									else
									{
										int OriginalBufferCompleteLength = _bufferComplete.Count();
										int NewBufferLen = OriginalBufferCompleteLength - _msgSize - HEADER_SIZE;
										byte[] NewBuffer = new byte[NewBufferLen];
										Array.Copy(BufferComplete, _msgSize + HEADER_SIZE, NewBuffer, 0, NewBufferLen);
										_bufferComplete = new List<byte>(NewBuffer);
									}	
									
									if(_observer != null) 
									{
										_observer.onEventMsgComplete(this, _msgType, MsgBytes);
									}
									
									// Reset after delivery so the next iteration parses the next
									// header.
									_msgSize = 0;
									_msgType = '\0';
								}
							}
							
							// check progress
							if(_msgSize > 0 && _bufferComplete != null) 
							{
								// The header stays in the buffer until the message completes, so
								// the count is at least HEADER_SIZE here. Length counts the body
								// bytes received so far.
								if(_bufferComplete.Count() - HEADER_SIZE != _msgSize)
								{
									if(_observer != null) 
									{
										_observer.onEventMsgReceivePart(this, _msgType, _bufferComplete.Count() - HEADER_SIZE, _msgSize);
									}
								}	
							}

						}
						
                        // accept from here again
                        _signalAccept.Set();
					}
				}
			}
			catch(SocketException) 
			{
				Console.WriteLine("ClassTCPConnection::_readCallback: Name:" + _name + " Connection was closed!");
				if(_observer != null) 
				{
					_observer.onEventConnectionClosed(this);
				}
			}
			catch(Exception e) 
			{
				Console.WriteLine("ClassTCPConnection::_readCallback: Exception: " + e.ToString());
			}
		}
	}
}
