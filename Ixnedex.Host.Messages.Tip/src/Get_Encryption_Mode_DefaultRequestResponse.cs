// Auto-generated file do not modify
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;
    using Ixnedex.Host.Messages.Tip.Structures;

    /// <summary>
    /// The wire layout is TargetPort's bytes, then one byte for Mode, then two bytes for
    /// KeyExchangeTimeout written through BinaryWriter, which is little-endian. Pack, Unpack and
    /// GetByteLength must all keep this order and these sizes.
    /// </summary>
    public sealed class SetEncryptionModeDefaultRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<SetEncryptionModeDefaultRequest>
    {
        private PortLabel targetPort;
        private EncryptMode mode;
        private UInt16 keyExchangeTimeout;

        /// <summary>
        /// Creating a PortLabel here means Pack, Unpack, Equals and Clone can use TargetPort
        /// without a null check, even on an object built with no arguments.
        /// </summary>
        public SetEncryptionModeDefaultRequest()
        {
            targetPort = new PortLabel();
            mode = EncryptMode.None;
            keyExchangeTimeout = 0;
        }

        /// <summary>
        /// Chains to the default constructor and then assigns through the properties, so passing a
        /// null targetPort throws ArgumentNullException instead of leaving the field null.
        /// </summary>
        public SetEncryptionModeDefaultRequest(PortLabel targetPort, EncryptMode mode, UInt16 keyExchangeTimeout) : this()
        {
            this.TargetPort = targetPort;
            this.Mode = mode;
            this.KeyExchangeTimeout = keyExchangeTimeout;
        }

        /// <summary>
        /// Rejecting null keeps the invariant set up by the constructor, that TargetPort is never
        /// null.
        /// </summary>
        public PortLabel TargetPort { get { return targetPort; } set { if (value == null) throw new ArgumentNullException(); targetPort = value; } }
        public EncryptMode Mode { get { return mode; } set { mode = value; } }
        public UInt16 KeyExchangeTimeout { get { return keyExchangeTimeout; } set { keyExchangeTimeout = value; } }

        /// <summary>
        /// 393 is the same ID that SetEncryptionModeDefaultDescriptor reports, which ties this type
        /// to that descriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 393; } }

        /// <summary>
        /// Passes a fresh, empty response object for the communication layer to fill, then wraps
        /// the outcome so the ID check in SendResult runs before the caller sees it.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetEncryptionModeDefaultResponse()));
        }
        
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetEncryptionModeDefaultResponse(), timeout));
        }
        
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetEncryptionModeDefaultResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// The port check runs only when the send succeeded, so a failed send is returned
            /// without it. If the response names a different TargetPort than the request, for
            /// example a reply for another port, the constructor throws IDFieldMismatchException
            /// and no result is returned.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result) { if(IsSuccess && !Request.TargetPort.Equals(Response.TargetPort)) { throw new IDFieldMismatchException(string.Format ("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));} }
            /// <summary>
            /// Hides the base property with a typed view; the cast relies on the base holding the
            /// request that Send passed in.
            /// </summary>
            public new SetEncryptionModeDefaultRequest Request { get { return (SetEncryptionModeDefaultRequest)base.Request; } }
            public new SetEncryptionModeDefaultResponse Response { get { return (SetEncryptionModeDefaultResponse)base.Response; } }
        }
        
        /// <summary>
        /// Equality is field by field over all three values and delegates TargetPort comparison to
        /// PortLabel.Equals.
        /// </summary>
        public bool Equals(SetEncryptionModeDefaultRequest other)
        {
            if ((object)other == null) return false;
            return this.TargetPort.Equals(other.TargetPort) && this.Mode.Equals(other.Mode) && this.KeyExchangeTimeout.Equals(other.KeyExchangeTimeout);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
            // Mode is cast to a single byte, matching the one byte that Unpack reads and that
            // GetByteLength counts.
            writer.Write((byte)Mode);
            writer.Write(KeyExchangeTimeout);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the existing PortLabel in place; any byte is accepted for Mode through
            // the cast, without checking that it names a defined member.
            TargetPort.Unpack(reader);
            Mode = (EncryptMode)reader.ReadByte();
            KeyExchangeTimeout = reader.ReadUInt16();
        }
        
        /// <summary>
        /// For example, if TargetPort packs to 2 bytes, the total is 2 + 1 + 2 = 5.
        /// </summary>
        public int GetByteLength()
        {
            int result = 0;
            result += TargetPort.GetByteLength();
            result += 1;
            result += 2;
            return result;
        }
        
        /// <summary>
        /// TargetPort is copied through PortLabel.Clone rather than by sharing the reference; Mode
        /// and the timeout are value types and copy directly.
        /// </summary>
        public SetEncryptionModeDefaultRequest Clone()
        {
            SetEncryptionModeDefaultRequest ret = new SetEncryptionModeDefaultRequest();
            ret.TargetPort = this.TargetPort.Clone ();
            ret.Mode = this.Mode;
            ret.KeyExchangeTimeout = this.KeyExchangeTimeout;
            return ret;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Used by the Set descriptor's request converter: the values to be written become a Get
        /// response carrying the same port, mode and timeout.
        /// </summary>
        public GetEncryptionModeDefaultResponse ToGetResponse () 
        { 
            GetEncryptionModeDefaultResponse ret = new GetEncryptionModeDefaultResponse();
            ret.TargetPort = this.TargetPort.Clone();
            ret.Mode = this.Mode;
            ret.KeyExchangeTimeout = this.KeyExchangeTimeout;
            return ret;
        }
    }
    
    /// <summary>
    /// The device answer to a Set carries only the port it acted on, so its wire form is exactly
    /// TargetPort's bytes and its length is exactly TargetPort's length.
    /// </summary>
    public sealed class SetEncryptionModeDefaultResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<SetEncryptionModeDefaultResponse>
    {
        private PortLabel targetPort;

        public SetEncryptionModeDefaultResponse()
        {
            targetPort = new PortLabel();
        }

        public PortLabel TargetPort { get { return targetPort; } set { if (value == null) throw new ArgumentNullException(); targetPort = value; } }

        ushort IMessagePart.MessageID { get { return 393; } }

        public bool Equals(SetEncryptionModeDefaultResponse other)
        {
            if ((object)other == null) return false;
            return this.TargetPort.Equals(other.TargetPort);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            TargetPort.Unpack(reader);
        }
        
        public int GetByteLength()
        {
            int result = 0;
            result += TargetPort.GetByteLength();
            return result;
        }
        
        public SetEncryptionModeDefaultResponse Clone()
        {
            SetEncryptionModeDefaultResponse ret = new SetEncryptionModeDefaultResponse();
            ret.TargetPort = this.TargetPort.Clone ();
            return ret;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Turns a Set acknowledgement into a Get query for the same port, so the stored defaults
        /// can be read back.
        /// </summary>
        public GetEncryptionModeDefaultRequest ToGetRequest () 
        { 
            GetEncryptionModeDefaultRequest ret = new GetEncryptionModeDefaultRequest();
            ret.TargetPort = this.TargetPort.Clone();
            return ret;
        }
    }
}
