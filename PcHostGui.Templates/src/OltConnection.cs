/*
 * Wraps one OltCommunication link to an OLT and republishes its traffic as template-level events.
 * The constructor configures the link and subscribes to its autonomous-message, parse-failure and
 * raw-byte events. Each handler wraps the data in one of the event-argument classes here and
 * raises the matching public event. Every autonomous message also stamps a microsecond time that
 * IsTimedOut compares against. Received raw frames whose leading message ID is in
 * WatchedMessageIDs are also decoded and raised as WatchedMessageReceived. Sending is only allowed
 * while connected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using TnkMessages = Ixnedex.Host.Messages.Tip;

namespace PcHostGui.Templates
{
    public class TemplateWatchedMessageReceivedEventArgs : EventArgs
    {
        public IMessageResponse Message { get; private set; }

        public TemplateWatchedMessageReceivedEventArgs(IMessageResponse message)
        {
            this.Message = message;
        }
    }

    public class TemplateAutoMessageEventArgs : EventArgs
    {
        public IMessageResponse Message { get; private set; }
        public long Timestamp { get; private set; }

        public TemplateAutoMessageEventArgs(IMessageResponse message, long timestamp)
        {
            this.Message = message;
            this.Timestamp = timestamp;
        }
        /// <summary>
        /// TimeSpan ticks are 100 ns, so dividing by 10 gives microseconds: 1.5 ms is 15000 ticks,
        /// stored as 1500.
        /// </summary>
        public TemplateAutoMessageEventArgs(IMessageResponse message, TimeSpan timestamp) : this(message, timestamp.Ticks / 10)
        {
        }
    }

    public class TemplateBytesEventArgs : EventArgs
    {
        public byte[] Bytes { get; private set; }
        public TimeSpan Timestamp { get; private set; }

        public TemplateBytesEventArgs(byte[] bytes, TimeSpan timestamp)
        {
            this.Bytes = bytes;
            this.Timestamp = timestamp;
        }
    }

    public partial class OltConnection : IDisposable
    {
        /// <summary>
        /// Created on first access and then shared by every OltConnection, since each constructor
        /// registers this same instance with its link.
        /// </summary>
        public static MessageManagement MessageManagement
        {
            get
            {
                if (messageManagement == null)
                {
                    messageManagement = new MessageManagement(new Ixnedex.Host.Messages.Tip.MessageSet());
                }
                return messageManagement;
            }
        }

        public event EventHandler<TemplateAutoMessageEventArgs> AutonomousMessageSeen;
        public event EventHandler<TemplateBytesEventArgs> AutonomousFailedParse;

        public event EventHandler<TemplateBytesEventArgs> BytesReceivedRaw;
        public event EventHandler<TemplateBytesEventArgs> BytesTransmittedRaw;

        public event EventHandler<TemplateWatchedMessageReceivedEventArgs> WatchedMessageReceived;
        
        /// <summary>
        /// The getter casts back to NamedConnectionInfo, the type the constructor installs.
        /// </summary>
        public NamedConnectionInfo ConnectionInfo
        {
            get
            {
                return (NamedConnectionInfo)comm.ConnectionInfo;
            }
            set
            {
                comm.ConnectionInfo = value;
            }
        }

        public bool IsConnected { get { return comm.IsConnected; } }

        /// <summary>
        /// Compares microseconds against a limit of 500 ms (500000 us) since the last autonomous
        /// message; a connection that has received nothing counts from a zero baseline.
        /// </summary>
        public bool IsTimedOut
        {
            get
            {
                return stopWatch.Ticks_us - ticksAtLastReceive > 500000;
            }
        }

        public OltCommunication Comm { get { return comm; } }

        public HashSet<ushort> WatchedMessageIDs { get; private set; }
        
        // State
        StopWatch stopWatch = new StopWatch();
        private static MessageManagement messageManagement = null;
        private OltCommunication comm = null;
        /// <summary>
        /// Updated only by OnAnyWatchedMessageReceived, which runs for every autonomous message.
        /// </summary>
        private long ticksAtLastReceive = 0;

        public OltConnection()
        {
            WatchedMessageIDs = new HashSet<ushort>();

            comm = new OltCommunication();
            comm.Settings.OamBandwidthErrorRetries = 2;
            comm.ConnectionInfo = new NamedConnectionInfo();
            comm.RegisterMessageManagement(MessageManagement);
            comm.AutonomousMessageReceived += new EventHandler<AutonomousMessageEventArgs>(CommAutonomousMessageReceived);
            comm.AutonomousMessageFailedParse += new EventHandler<AutonomousFailedParseEventArgs>(CommAutonomousMessageFailedParse);
            comm.RawBytesReceived += new EventHandler<RawBytesEventArgs>(CommRawBytesReceived);
            comm.RawBytesTransmitted += new EventHandler<RawBytesEventArgs>(CommRawBytesTransmitted);
        }

        /// <summary>
        /// Connect and Disconnect return quietly when the link is already in the requested state,
        /// so repeated calls do nothing.
        /// </summary>
        public void Connect()
        {
            if (IsConnected)
                return;
            comm.Connect();
        }

        public void Disconnect()
        {
            if (!IsConnected)
                return;
            comm.Disconnect();
        }

        /// <summary>
        /// Passes the bytes to the link's receive-side spoofing; like SendRaw and SendEapFrame, it
        /// throws InvalidOperationException when not connected.
        /// </summary>
        public void SpoofMessage(byte[] msg)
        {
            if (!IsConnected)
            {
                throw new InvalidOperationException("Cannot send messages when not connected!");
            }
            comm.SpoofMessageReceive(msg);
        }

        public void SendRaw(byte[] rawMessage)
        {
            if (!IsConnected)
            {
                throw new InvalidOperationException("Cannot send messages when not connected!");
            }
            comm.SendRaw(rawMessage);
        }

        /// <summary>
        /// Throws InvalidOperationException both when disconnected and when the EAP request's send
        /// fails, rather than returning a flag.
        /// </summary>
        public void SendEapFrame(MacAddress linkMac, byte[] frame)
        {
            if (!IsConnected)
            {
                throw new InvalidOperationException("Cannot send messages when not connected!");
            }
            TnkMessages.TransmitEapFrameRequest msg = new TnkMessages.TransmitEapFrameRequest(linkMac, frame);
            var sendResult = msg.TrySend(comm);
            if (!sendResult.IsSuccess)
                throw new InvalidOperationException("EAP message failed");
        }

        /// <summary>
        /// Disconnects only if connected; the handlers subscribed in the constructor stay attached.
        /// </summary>
        public void Dispose()
        {
            if (IsConnected)
                this.Disconnect();
        }

        /// <summary>
        /// Each On... raiser invokes its event only when it has subscribers, synchronously on the
        /// thread that raised the link's event.
        /// </summary>
        protected virtual void OnAutonomousMessageSeen(TemplateAutoMessageEventArgs e)
        {
            if (AutonomousMessageSeen != null)
            {
                AutonomousMessageSeen(this, e);
            }
        }

        protected virtual void OnAutonomousFailedParse(TemplateBytesEventArgs e)
        {
            if (AutonomousFailedParse != null)
            {
                this.AutonomousFailedParse(this, e);
            }
        }

        protected virtual void OnBytesReceivedRaw(TemplateBytesEventArgs e)
        {
            if (BytesReceivedRaw != null)
            {
                this.BytesReceivedRaw(this, e);
            }
        }

        protected virtual void OnBytesTransmittedRaw(TemplateBytesEventArgs e)
        {
            if (BytesTransmittedRaw != null)
            {
                this.BytesTransmittedRaw(this, e);
            }
        }

        protected virtual void OnWatchedMessageReceived(TemplateWatchedMessageReceivedEventArgs e)
        {
            if (WatchedMessageReceived != null)
            {
                this.WatchedMessageReceived(this, e);
            }
        }

        /// <summary>
        /// The timeout stamp is refreshed before the event is raised, so handlers already see
        /// IsTimedOut as false.
        /// </summary>
        private void CommAutonomousMessageReceived(object sender, AutonomousMessageEventArgs e)
        {
            OnAnyWatchedMessageReceived();
            OnAutonomousMessageSeen(new TemplateAutoMessageEventArgs(e.Message, e.TimeStamp));
        }

        private void CommAutonomousMessageFailedParse(object sender, AutonomousFailedParseEventArgs e)
        {
            OnAutonomousFailedParse(new TemplateBytesEventArgs(e.MessageBytes, e.TimeStamp));
        }

        private void CommRawBytesReceived(object sender, RawBytesEventArgs e)
        {
            OnBytesReceivedRaw(new TemplateBytesEventArgs(e.Bytes, e.TimeStamp));

            // Frames shorter than two bytes cannot carry a message ID and are only reported raw.
            if (e.Bytes.Length >= 2)
            {
                // The first two bytes form a big-endian ID: bytes 0x01 0x2A give 0x012A.
                var msgId = (ushort)((e.Bytes[0] << 8) | e.Bytes[1]);
                if (WatchedMessageIDs.Contains(msgId))
                {
                    try
                    {
                        // Only frames whose ID is watched are decoded; a null result raises
                        // nothing.
                        var msg = MessagePacker.UnpackResponse(comm.MessageManagement, e.Bytes);
                        if (msg != null)
                            OnWatchedMessageReceived(new TemplateWatchedMessageReceivedEventArgs(msg));
                    }
                    // Throw away malformed messages, don't notify the GUI.
                    catch
                    { }
                }
            }
        }

        private void CommRawBytesTransmitted(object sender, RawBytesEventArgs e)
        {
            OnBytesTransmittedRaw(new TemplateBytesEventArgs(e.Bytes, e.TimeStamp));
        }
        
        /// <summary>
        /// Runs for every autonomous message, watched or not, and records the time that IsTimedOut
        /// compares against.
        /// </summary>
        private void OnAnyWatchedMessageReceived()
        {
            ticksAtLastReceive = stopWatch.Ticks_us;
        }
    }
}
