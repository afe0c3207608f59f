/*
 * Callbacks a ClassTCPConnection raises: on start, on each complete framed message, on partial
 * progress, on raw-mode data, and on a close detected while reading.
 */
namespace Server
{
	/// <summary>
	/// Interface is used in TCPConnection.
	/// </summary>
	public interface InterfaceTCPConnectionObserver 
	{
        void onEventMsgComplete(ClassTCPConnection Connection, char MsgType, byte[] Msg);
		void onEventConnectionClosed(ClassTCPConnection Connection);
        void onEventConnectionEstablished(ClassTCPConnection Connection);
        void onEventMsgReceivePart(ClassTCPConnection Connection, char MsgType, int Length, int CompleteLength);
        void onEventRawDataReceived(ClassTCPConnection Connection, byte[] RawData);
	}
}
