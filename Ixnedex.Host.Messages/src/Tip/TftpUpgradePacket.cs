namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    using OltCommunicationLib;

    /// <summary>
    /// A Message object representing a TftpUpgradePacket Request: one TFTP frame for the parallel
    /// upgrade session named by SessionID.
    /// </summary>
    public class TftpUpgradePacketRequest : PackableNotifyBase, IMessageRequest, IHasByteLength, ICloneable, IEquatable<TftpUpgradePacketRequest>
    {
        private ushort sessionID;
        private BoundedList<byte> tftpFrame;

        public TftpUpgradePacketRequest()
        {
            sessionID = 0;
            tftpFrame = new BoundedList<byte>();
        }

        public TftpUpgradePacketRequest(ushort sessionID, IEnumerable<byte> tftpFrame)
            : this()
        {
            SessionID = sessionID;
            TftpFrame.AddRange(tftpFrame);
        }

        public TftpUpgradePacketRequest(ushort sessionID, params byte[] tftpFrame)
            : this()
        {
            SessionID = sessionID;
            TftpFrame.AddRange((IEnumerable<byte>)tftpFrame);
        }

        /// <summary>
        /// Gets or sets the target TFTP session ID
        /// </summary>
        public ushort SessionID
        {
            get { return sessionID; }
            set
            {
                if (value == SessionID)
                    return;
                sessionID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SessionID"));
            }
        }

        /// <summary>
        /// Gets or sets the TFTP frame bytes
        /// </summary>
        public BoundedList<byte> TftpFrame
        {
            get { return tftpFrame; }
            set
            {
                if (value == TftpFrame)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != tftpFrame.MinimumEntries ||
                    value.MaximumEntries != tftpFrame.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                tftpFrame = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TftpFrame"));
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 553; }
        }

        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new TftpUpgradePacketResponse()));
        }
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new TftpUpgradePacketResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new TftpUpgradePacketResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(TftpUpgradePacketRequest other)
        {
            if (other == null) { return false; }
            return
                SessionID.Equals(other.SessionID) &&
                TftpFrame.EntriesEqual(other.TftpFrame);
        }

        /// <summary>
        /// Session ID, then the frame bytes to the end of the message (no length prefix).
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(SessionID);
            for (int ii = 0; ii < TftpFrame.Count; ii++)
            {
                writer.Write(TftpFrame[ii]);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try { SessionID = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("SessionID"); }

            try
            {
                TftpFrame.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    TftpFrame.Add(reader.ReadByte());
                }
            }
            catch (Exception) { throw new MessageUnpackException("TftpFrame"); }
        }

        public virtual int GetByteLength()
        {
            return sizeof(ushort) + TftpFrame.Count;
        }

        public TftpUpgradePacketRequest Clone()
        {
            var n = new TftpUpgradePacketRequest();
            n.SessionID = this.SessionID;
            n.TftpFrame = this.TftpFrame.Clone();
            return n;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Wrapper for the SendResult where the request/response parameters are casted
        /// to the correct message type.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess && !Request.SessionID.Equals(Response.SessionID))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! {0} value was {1}, is now {2}", "SessionID", Request.SessionID, Response.SessionID));
                }
            }

            public new TftpUpgradePacketRequest Request
            {
                get { return (TftpUpgradePacketRequest)base.Request; }
            }

            public new TftpUpgradePacketResponse Response
            {
                get { return (TftpUpgradePacketResponse)base.Response; }
            }
        }
    }

    /// <summary>
    /// A Message object representing a TftpUpgradePacket Response: the reply frame of the session.
    /// </summary>
    public class TftpUpgradePacketResponse : PackableNotifyBase, IMessageResponse, IHasByteLength, ICloneable, IEquatable<TftpUpgradePacketResponse>
    {
        private ushort sessionID;
        private BoundedList<byte> tftpFrame;

        public TftpUpgradePacketResponse()
        {
            sessionID = 0;
            tftpFrame = new BoundedList<byte>();
        }

        public ushort SessionID
        {
            get { return sessionID; }
            set
            {
                if (value == SessionID)
                    return;
                sessionID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SessionID"));
            }
        }

        public BoundedList<byte> TftpFrame
        {
            get { return tftpFrame; }
            set
            {
                if (value == TftpFrame)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != tftpFrame.MinimumEntries ||
                    value.MaximumEntries != tftpFrame.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                tftpFrame = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TftpFrame"));
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 553; }
        }

        public bool Equals(TftpUpgradePacketResponse other)
        {
            if (other == null) { return false; }
            return
                SessionID.Equals(other.SessionID) &&
                TftpFrame.EntriesEqual(other.TftpFrame);
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(SessionID);
            for (int ii = 0; ii < TftpFrame.Count; ii++)
            {
                writer.Write(TftpFrame[ii]);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try { SessionID = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("SessionID"); }

            try
            {
                TftpFrame.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    TftpFrame.Add(reader.ReadByte());
                }
            }
            catch (Exception) { throw new MessageUnpackException("TftpFrame"); }
        }

        public virtual int GetByteLength()
        {
            return sizeof(ushort) + TftpFrame.Count;
        }

        public TftpUpgradePacketResponse Clone()
        {
            var n = new TftpUpgradePacketResponse();
            n.SessionID = this.SessionID;
            n.TftpFrame = this.TftpFrame.Clone();
            return n;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    internal class TftpUpgradePacketDescriptor : MessageDescriptor
    {
        public TftpUpgradePacketDescriptor()
            : base(typeof(TftpUpgradePacketRequest), typeof(TftpUpgradePacketResponse), 553, "TftpUpgradePacket", "TFTP Upgrade Packet", "Starts/continues a firmware upgrade sequence", Categories.Tftp)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new TftpUpgradePacket_IDField_SessionIDFieldDescriptor(),
                new TftpUpgradePacket_Request_TftpFrameFieldDescriptor(),
                new TftpUpgradePacket_Response_TftpFrameFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new TftpUpgradePacket_IDField_SessionIDFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new TftpUpgradePacket_IDField_SessionIDFieldDescriptor(),
                new TftpUpgradePacket_Request_TftpFrameFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new TftpUpgradePacket_IDField_SessionIDFieldDescriptor(),
                new TftpUpgradePacket_Response_TftpFrameFieldDescriptor()
            };
        }
    }

    internal class TftpUpgradePacket_IDField_SessionIDFieldDescriptor : FieldDescriptor<ushort, TftpUpgradePacketRequest, TftpUpgradePacketResponse>
    {
        public TftpUpgradePacket_IDField_SessionIDFieldDescriptor()
            : base("SessionID", "Session I D", "Target TFTP session ID")
        { }

        public override ushort GetValue(TftpUpgradePacketRequest parent) { return parent.SessionID; }
        public override void SetValue(TftpUpgradePacketRequest parent, ushort value) { parent.SessionID = value; }

        public override ushort GetValue(TftpUpgradePacketResponse parent) { return parent.SessionID; }
        public override void SetValue(TftpUpgradePacketResponse parent, ushort value) { parent.SessionID = value; }
    }

    internal class TftpUpgradePacket_Request_TftpFrameFieldDescriptor : FieldDescriptor<BoundedList<byte>, TftpUpgradePacketRequest>
    {
        public TftpUpgradePacket_Request_TftpFrameFieldDescriptor()
            : base("TftpFrame", "Tftp Frame", "TFTP frame bytes")
        { }

        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hex; }
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null, null, null);
        }

        public override BoundedList<byte> GetValue(TftpUpgradePacketRequest parent) { return parent.TftpFrame; }
        public override void SetValue(TftpUpgradePacketRequest parent, BoundedList<byte> value) { parent.TftpFrame = value; }
    }

    internal class TftpUpgradePacket_Response_TftpFrameFieldDescriptor : FieldDescriptor<BoundedList<byte>, TftpUpgradePacketResponse>
    {
        public TftpUpgradePacket_Response_TftpFrameFieldDescriptor()
            : base("TftpFrame", "Tftp Frame", "TFTP frame bytes")
        { }

        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hex; }
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null, null, null);
        }

        public override BoundedList<byte> GetValue(TftpUpgradePacketResponse parent) { return parent.TftpFrame; }
        public override void SetValue(TftpUpgradePacketResponse parent, BoundedList<byte> value) { parent.TftpFrame = value; }
    }
}
