using System;
using System.IO;

using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request for message 0x00c2, carrying only the MAC address that identifies the unit; it packs
    /// to exactly 6 bytes.
    /// </summary>
    public sealed class GetOnuRstpControlRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, System.ICloneable, IEquatable<GetOnuRstpControlRequest>
    {
        private MacAddress target;

        public GetOnuRstpControlRequest()
        {
            // Starts with a fresh MacAddress so Target is never null; the setter also rejects
            // null.
            this.target = new MacAddress();
        }

        public GetOnuRstpControlRequest(MacAddress target) : this() {
            this.Target = target;
        }

        public MacAddress Target {
            get {
                return this.target;
            }
            set {
                if (value is null) {
                    throw new System.ArgumentNullException();
                }
                
                this.target = value;
            }
        }

        UInt16 IMessagePart.MessageID => 0x00c2;
        
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(
                this,
                new GetOnuRstpControlResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(
                this,
                new GetOnuRstpControlResponse(), 
                timeout));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(
                this,
                new GetOnuRstpControlResponse(), 
                timeoutMs));
        }

        /// <summary>
        /// Wraps the raw send result and, on success, checks that the response echoes the requested
        /// Target.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (IsSuccess) {
                    // A reply for a different unit is treated as an error rather than returned, so
                    // callers never see mismatched data as success.
                    if (!Request.Target.Equals(Response.Target)) {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                    }
                }
            }

            /// <summary>
            /// These casts assume the base result holds the request and response types passed to
            /// olt.Send above.
            /// </summary>
            public new GetOnuRstpControlRequest Request => (GetOnuRstpControlRequest)base.Request;
            public new GetOnuRstpControlResponse Response => (GetOnuRstpControlResponse)base.Response;
        }

        
        /// <summary>
        /// Equality covers only Target, the sole field.
        /// </summary>
        public Boolean Equals(GetOnuRstpControlRequest other)
        {
            if (other is null) {
                return false;
            }
            
            return
                this.Target.Equals(other.Target);
        }

        /// <summary>
        /// Write this object to a BinaryWriter. This method is not responsible for including the message ID in the stream
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
        }

        /// <summary>
        /// Read the values of this object from a BinaryReader. This method assumes the message ID has already been read from the reader
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            this.Target.Unpack(reader);
        }

        /// <summary>
        /// Return the length of the object if it was serialized with Pack
        /// </summary>
        /// <returns></returns>
        public Int32 GetByteLength()
        {
            Int32 result = 0;
            // A MAC address is 6 bytes; keep in step with MacAddress.Pack.
            result += 6; // Target
            return result;
        }

        public GetOnuRstpControlRequest Clone()
        {
            var result = new GetOnuRstpControlRequest();
            // The MAC is cloned so that changing the copy never changes this request.
            result.Target = this.Target.Clone();
            return result;
        }

        Object System.ICloneable.Clone()
        {
            return this.Clone();
        }
    
        /// <summary>
        /// Creates an instance of SetOnuRstpControlResponse filled in with values from this instance
        /// </summary>
        public SetOnuRstpControlResponse ToSetResponse()
        {
            // Only the ID is copied; the Set response holds just Target.
            var result = new SetOnuRstpControlResponse();
            result.Target = this.Target.Clone();
            return result;
        }
    
    }

    /// <summary>
    /// Response for 0x00c2. Fixed part is 17 bytes: MAC 6, priority 2, mode 1, reserved 1, three
    /// timers 2 each, count 1, followed by the port entries.
    /// </summary>
    public sealed class GetOnuRstpControlResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, System.ICloneable, IEquatable<GetOnuRstpControlResponse>
    {
        private MacAddress target;
        private UInt16 bridgePri;
        private Structures.OnuRstpBridgeMode bridgeMode;
        private Byte reserved;
        private UInt16 maxAgeWhenRoot;
        private UInt16 helloTimeWhenRoot;
        private UInt16 forwardDelayWhenRoot;
        private BoundedList<Structures.OnuRstpControlPort> ports;

        public GetOnuRstpControlResponse()
        {
            this.target = new MacAddress();
            this.bridgePri = 0x0;
            this.bridgeMode = Structures.OnuRstpBridgeMode.Disabled;
            // Reserved is kept, compared and packed so a round trip reproduces the bytes as
            // received.
            this.reserved = 0x0;
            this.maxAgeWhenRoot = 0x0;
            this.helloTimeWhenRoot = 0x0;
            this.forwardDelayWhenRoot = 0x0;
            this.ports = new BoundedList<Structures.OnuRstpControlPort>();
        }

        public MacAddress Target {
            get {
                return this.target;
            }
            set {
                if (value is null) {
                    throw new System.ArgumentNullException();
                }
                
                this.target = value;
            }
        }

        /// <summary>
        /// ONT RSTP system priority. This parameter will be ignored for get all ports.
        /// </summary>
        public UInt16 BridgePri {
            get {
                return this.bridgePri;
            }
            set {
                this.bridgePri = value;
            }
        }

        /// <summary>
        /// Disable (0)/Enable (1)/ RSTP function on ONU
        /// </summary>
        public Structures.OnuRstpBridgeMode BridgeMode {
            get {
                return this.bridgeMode;
            }
            set {
                this.bridgeMode = value;
            }
        }

        /// <summary>
        /// reserved to align bridgeMode
        /// </summary>
        public Byte Reserved {
            get {
                return this.reserved;
            }
            set {
                this.reserved = value;
            }
        }

        /// <summary>
        /// length of time that a bridge port saves configuration BPDUs
        /// </summary>
        public UInt16 MaxAgeWhenRoot {
            get {
                return this.maxAgeWhenRoot;
            }
            set {
                this.maxAgeWhenRoot = value;
            }
        }

        /// <summary>
        /// amount of time between the transmission of configuration BPDUs by a bridge port
        /// </summary>
        public UInt16 HelloTimeWhenRoot {
            get {
                return this.helloTimeWhenRoot;
            }
            set {
                this.helloTimeWhenRoot = value;
            }
        }

        /// <summary>
        /// length of time spent waiting before transitioning a port to the forwarding state
        /// </summary>
        public UInt16 ForwardDelayWhenRoot {
            get {
                return this.forwardDelayWhenRoot;
            }
            set {
                this.forwardDelayWhenRoot = value;
            }
        }

        /// <summary>
        /// Number of elements in Ports
        /// </summary>
        public Byte PortsCount => (Byte)this.Ports.Count;

        /// <summary>
        /// RSTP settings in ONU
        /// </summary>
        public BoundedList<Structures.OnuRstpControlPort> Ports {
            get {
                return this.ports;
            }
            set {
                if (value is null) {
                    throw new System.ArgumentNullException();
                }
                
                // The bounds belong to this message, so a replacement list must carry the same
                // ones; this also keeps PortsCount within a byte.
                if (value.MinimumEntries != this.ports.MinimumEntries || value.MaximumEntries != this.ports.MaximumEntries) {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                
                this.ports = value;
            }
        }

        UInt16 IMessagePart.MessageID => 0x00c2;
        
        public Boolean Equals(GetOnuRstpControlResponse other)
        {
            if (other is null) {
                return false;
            }
            
            return
                this.Target.Equals(other.Target) &&
                this.BridgePri.Equals(other.BridgePri) &&
                this.BridgeMode.Equals(other.BridgeMode) &&
                this.Reserved.Equals(other.Reserved) &&
                this.MaxAgeWhenRoot.Equals(other.MaxAgeWhenRoot) &&
                this.HelloTimeWhenRoot.Equals(other.HelloTimeWhenRoot) &&
                this.ForwardDelayWhenRoot.Equals(other.ForwardDelayWhenRoot) &&
                this.Ports.EntriesEqual(other.Ports);
        }

        /// <summary>
        /// Write this object to a BinaryWriter. This method is not responsible for including the message ID in the stream
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
            writer.Write(this.BridgePri);
            // The mode goes on the wire as one byte, followed by the reserved byte; field order
            // here must match Unpack and GetByteLength.
            writer.Write((Byte)this.BridgeMode);
            writer.Write(this.Reserved);
            writer.Write(this.MaxAgeWhenRoot);
            writer.Write(this.HelloTimeWhenRoot);
            writer.Write(this.ForwardDelayWhenRoot);
            // The count precedes the entries so Unpack knows how many to read; an empty list
            // writes 0 and no entries.
            writer.Write(this.PortsCount);
            for (Int32 i = 0; i < this.Ports.Count; i++) {
                this.Ports[i].Pack(writer);
            }
        
        }

        /// <summary>
        /// Read the values of this object from a BinaryReader. This method assumes the message ID has already been read from the reader
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            this.Target.Unpack(reader);
            this.BridgePri = reader.ReadUInt16();
            // Any byte value is cast without validation, so unknown modes are kept as raw enum
            // values.
            this.BridgeMode = (Structures.OnuRstpBridgeMode)reader.ReadByte();
            this.Reserved = reader.ReadByte();
            this.MaxAgeWhenRoot = reader.ReadUInt16();
            this.HelloTimeWhenRoot = reader.ReadUInt16();
            this.ForwardDelayWhenRoot = reader.ReadUInt16();
            var v_PortsCount = reader.ReadByte();
            // Clearing first makes Unpack replace, not append to, ports from an earlier read; the
            // list instance is reused so its bounds stay.
            this.Ports.Clear();
            // Reads exactly the counted entries; a stream that ends early makes BinaryReader throw
            // partway through, leaving a partial list.
            while (this.Ports.Count < v_PortsCount) {
                Structures.OnuRstpControlPort work = new Structures.OnuRstpControlPort();
                work.Unpack(reader);
                this.Ports.Add(work);
            }
        }

        /// <summary>
        /// Return the length of the object if it was serialized with Pack
        /// </summary>
        /// <returns></returns>
        public Int32 GetByteLength()
        {
            Int32 result = 0;
            result += 6; // Target
            result += 2; // BridgePri
            result += 1; // BridgeMode
            result += 1; // Reserved
            result += 2; // MaxAgeWhenRoot
            result += 2; // HelloTimeWhenRoot
            result += 2; // ForwardDelayWhenRoot
            result += 1; // PortsCount
            // Entries are sized individually, so the total is 17 plus the sum of their lengths;
            // with two 10-byte entries it would be 37.
            for (Int32 i = 0; i < this.Ports.Count; i++) {
                result += this.Ports[i].GetByteLength();
            }
            return result;
        }

        public GetOnuRstpControlResponse Clone()
        {
            var result = new GetOnuRstpControlResponse();
            result.Target = this.Target.Clone();
            result.BridgePri = this.BridgePri;
            result.BridgeMode = this.BridgeMode;
            result.Reserved = this.Reserved;
            result.MaxAgeWhenRoot = this.MaxAgeWhenRoot;
            result.HelloTimeWhenRoot = this.HelloTimeWhenRoot;
            result.ForwardDelayWhenRoot = this.ForwardDelayWhenRoot;
            // Cloning the list keeps the copy independent and carries the same bounds, which the
            // Ports setter requires.
            result.Ports = this.Ports.Clone();
            return result;
        }

        Object System.ICloneable.Clone()
        {
            return this.Clone();
        }
    
        /// <summary>
        /// Creates an instance of SetOnuRstpControlRequest filled in with values from this instance
        /// </summary>
        public SetOnuRstpControlRequest ToSetRequest()
        {
            // Copies every field so a read can be edited and sent back as a Set; the MAC and port
            // list are cloned rather than shared.
            var result = new SetOnuRstpControlRequest();
            result.Target = this.Target.Clone();
            result.BridgePri = this.BridgePri;
            result.BridgeMode = this.BridgeMode;
            result.Reserved = this.Reserved;
            result.MaxAgeWhenRoot = this.MaxAgeWhenRoot;
            result.HelloTimeWhenRoot = this.HelloTimeWhenRoot;
            result.ForwardDelayWhenRoot = this.ForwardDelayWhenRoot;
            result.Ports = this.Ports.Clone();
            return result;
        }
    }
}
