using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Server;

namespace Genius.TCP
{
    /// <summary>
    /// The program's client to the server on the robot PC: framed messages over ClassTCPClient,
    /// requests that wait for their reply, and the connection shown on the status strip.
    /// </summary>
    class ClassTCPGeniusClient : ClassTCPClient
    {
        /// <summary>
        /// Conditions of requests that wait for a reply; each one is offered every message.
        /// </summary>
        private readonly List<Func<char, byte[], bool>> _waitConditions = new List<Func<char, byte[], bool>>();

        public ToolStripStatusLabel main_ToolStripStatusLabelConnect { get; set; }

        /// <summary>
        /// Sends Data as a JSON frame. With a condition it blocks until a received message
        /// satisfies it or the setting workfManag_Timeout_milisec runs out; false on time-out.
        /// </summary>
        public bool sendBytes(byte[] Data, Func<char, byte[], bool> WaitCondition)
        {
            ClassTCPConnection connection = getConnection();
            if (Data == null || connection == null)
                return false;

            ManualResetEvent replied = new ManualResetEvent(false);
            Func<char, byte[], bool> waiter = (Type, Msg) =>
            {
                if (!WaitCondition(Type, Msg))
                    return false;
                replied.Set();
                return true;
            };
            if (WaitCondition != null)
                lock (_waitConditions)
                    _waitConditions.Add(waiter);

            connection.send(Data, (char)ClassTCPPacketType.PacketType.JSON, false);
            if (WaitCondition == null)
                return true;

            bool ret = replied.WaitOne(Properties.Settings.Default.workfManag_Timeout_milisec);
            lock (_waitConditions)
                _waitConditions.Remove(waiter);
            return ret;
        }

        /// <summary>
        /// Sends the file at Path as a FileTransfer frame; true when it was sent.
        /// </summary>
        public bool sendFile(string Path, Func<char, byte[], bool> WaitCondition)
        {
            ClassTCPConnection connection = getConnection();
            if (connection == null)
                return false;

            ClassTCP_Helper helper = new ClassTCP_Helper();
            helper.SerializeFile = true;
            byte[] packet = helper.GetPacketStreamForSend(ClassTCPPacketType.PacketType.FileTransfer, Path);
            if (packet == null)
                return false;
            return connection.send(packet, (char)ClassTCPPacketType.PacketType.FileTransfer, false);
        }

        public override void onEventMsgComplete(ClassTCPConnection Connection, char MsgType, byte[] Msg)
        {
            Func<char, byte[], bool>[] waiting;
            lock (_waitConditions)
                waiting = _waitConditions.ToArray();
            foreach (Func<char, byte[], bool> waiter in waiting)
            {
                try
                {
                    if (waiter(MsgType, Msg))
                        lock (_waitConditions)
                            _waitConditions.Remove(waiter);
                }
                catch (Exception)
                {
                }
            }

            ClassTCPInterpreterClinet.Instance.ReceivedInterpreterClient(Msg, (ClassTCPPacketType.PacketType)MsgType,
                Connection.getSocket(), Connection, this);
        }

        public override void onEventConnectionEstablished(ClassTCPConnection Connection)
        {
            _showConnected(true);
        }

        public override void onEventConnectionClosed(ClassTCPConnection Connection)
        {
            _showConnected(false);
            base.onEventConnectionClosed(Connection);
        }

        /// <summary>
        /// ClassTCPClient.stop raises no closed event, so the status label is set here.
        /// </summary>
        public new bool stop()
        {
            bool ret = base.stop();
            _showConnected(false);
            return ret;
        }

        private void _showConnected(bool Connected)
        {
            ToolStripStatusLabel label = main_ToolStripStatusLabelConnect;
            Control owner = label?.GetCurrentParent();
            if (owner == null || !owner.IsHandleCreated)
                return;
            owner.BeginInvoke(new Action(() =>
            {
                label.Text = Connected ? "Connected" : "Not connected";
                label.ForeColor = Connected ? Color.Green : Color.Red;
            }));
        }
    }
}
