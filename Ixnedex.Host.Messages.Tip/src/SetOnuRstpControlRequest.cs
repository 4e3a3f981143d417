/*
 * Request message 195, Set ONU RSTP Control: it holds a target ONU MAC address, bridge settings,
 * root timers and a bounded list of port entries. It writes them to a binary stream and reads them
 * back in one fixed order, and it sends itself through an OltCommunication. Each send is wrapped
 * in a SendResult, which checks on success that the response's Target matches the request's
 * Target. The class also provides field-by-field equality, deep cloning, and conversion into the
 * matching Get response.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetOnuRstpControlRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<SetOnuRstpControlRequest>
    {
        private MacAddress target;
        private ushort bridgePri;
        private OnuRstpBridgeMode bridgeMode;
        private byte reserved;
        private ushort maxAgeWhenRoot;
        private ushort helloTimeWhenRoot;
        private ushort forwardDelayWhenRoot;
        private BoundedList<OnuRstpControlPort> ports;
        /// <summary>
        /// Defaults are all zeros, a mode of Disabled and an empty port list. This initial list
        /// also fixes the MinimumEntries and MaximumEntries that every later Ports assignment must
        /// match.
        /// </summary>
        public SetOnuRstpControlRequest()
        {
            target = new MacAddress();
            this.bridgePri = 0;
            this.bridgeMode = OnuRstpBridgeMode.Disabled;
            this.reserved = 0;
            this.maxAgeWhenRoot = 0;
            this.helloTimeWhenRoot = 0;
            this.forwardDelayWhenRoot = 0;
            ports = new BoundedList<OnuRstpControlPort>();
        }
        /// <summary>
        /// The setter rejects null, so Target is never null after construction. Pack, Equals and
        /// Clone can therefore call into it without checks.
        /// </summary>
        public MacAddress Target
        {
            get { return target; }
            set { if (value == null)  { throw new ArgumentNullException(); } target = value; }
        }
        public ushort BridgePri
        {
            get { return bridgePri; }
            set { bridgePri = value; }
        }
        public OnuRstpBridgeMode BridgeMode
        {
            get { return bridgeMode; }
            set { bridgeMode = value; }
        }
        public byte Reserved
        {
            get { return reserved; }
            set { reserved = value; }
        }
        public ushort MaxAgeWhenRoot
        {
            get { return maxAgeWhenRoot; }
            set { maxAgeWhenRoot = value; }
        }
        public ushort HelloTimeWhenRoot
        {
            get { return helloTimeWhenRoot; }
            set { helloTimeWhenRoot = value; }
        }
        public ushort ForwardDelayWhenRoot
        {
            get { return forwardDelayWhenRoot; }
            set { forwardDelayWhenRoot = value; }
        }

        /// <summary>
        /// Derived, never stored. The cast keeps only the low 8 bits, so 256 entries would report 0
        /// and 300 would report 44.
        /// </summary>
        public byte PortsCount
        {
            get { return (byte) Ports.Count; }
        }

        /// <summary>
        /// Assignment keeps the original bounds: a list whose minimum or maximum entry count
        /// differs from the current one is refused, so bounds set at construction cannot be
        /// replaced.
        /// </summary>
        public BoundedList<OnuRstpControlPort> Ports
        {
            get { return ports; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != ports.MinimumEntries || value.MaximumEntries != ports.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                ports = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 195; /* 0x00C3 */ }
        }


        /// <summary>
        /// Typed wrapper around the framework's send result. Its constructor runs the ID check, so
        /// a Send call that gets a reply for another ONU throws instead of returning.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The check runs only when IsSuccess is true, because a failed send may carry no
                // usable response to compare.
                if (IsSuccess)
                {
                    if (!Request.Target.Equals(Response.Target)) { throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target)); }
                }
            }
            /// <summary>
            /// Hides the base Request with a typed view, casting the stored object back to this
            /// class.
            /// </summary>
            public new SetOnuRstpControlRequest Request
            {
                get
                {
                    return ((SetOnuRstpControlRequest)(((SendMessageResponse)(this)).Request));
                }
            }

            public new SetOnuRstpControlResponse Response
            {
                get
                {
                    return ((SetOnuRstpControlResponse)(((SendMessageResponse)(this)).Response));
                }
            }
        }
        /// <summary>
        /// Passes an empty response object for the transport to fill. The other two overloads
        /// differ only in how the timeout is given.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOnuRstpControlResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuRstpControlResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuRstpControlResponse(), timeoutMs));
        }
        /// <summary>
        /// A null other returns false. Ports are compared by their entries through EntriesEqual,
        /// and all other fields by value.
        /// </summary>
        public bool Equals(SetOnuRstpControlRequest other)
        {
            if (other == null) { return false; }
            if (!Target.Equals(other.Target)) { return false; }
            if (!BridgePri.Equals(other.BridgePri)) { return false; }
            if (!BridgeMode.Equals(other.BridgeMode)) { return false; }
            if (!Reserved.Equals(other.Reserved)) { return false; }
            if (!MaxAgeWhenRoot.Equals(other.MaxAgeWhenRoot)) { return false; }
            if (!HelloTimeWhenRoot.Equals(other.HelloTimeWhenRoot)) { return false; }
            if (!ForwardDelayWhenRoot.Equals(other.ForwardDelayWhenRoot)) { return false; }
            if (!Ports.EntriesEqual(other.Ports)) { return false; }
            return true;
        }

        /// <summary>
        /// Layout: 6-byte MAC, then ushort, byte, byte, three ushorts and a one-byte count, making
        /// 17 bytes before the port entries. BinaryWriter writes the ushorts little-endian.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            Target.Pack(writer);
            writer.Write((UInt16)BridgePri);
            writer.Write((byte)BridgeMode);
            writer.Write((byte)Reserved);
            writer.Write((UInt16)MaxAgeWhenRoot);
            writer.Write((UInt16)HelloTimeWhenRoot);
            writer.Write((UInt16)ForwardDelayWhenRoot);
            // The count precedes the entries so that Unpack knows how many port records to read.
            writer.Write((byte)PortsCount);
            for (int i = 0; i < Ports.Count; i++) { Ports[i].Pack(writer); }
        }
        /// <summary>
        /// Reads fields in exactly the order Pack writes them. Any change to one method has to be
        /// made in the other as well.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            Target.Unpack(reader);
            BridgePri = reader.ReadUInt16();
            BridgeMode = ((OnuRstpBridgeMode)(reader.ReadByte()));
            Reserved = reader.ReadByte();
            MaxAgeWhenRoot = reader.ReadUInt16();
            HelloTimeWhenRoot = reader.ReadUInt16();
            ForwardDelayWhenRoot = reader.ReadUInt16();
            byte portsCount = reader.ReadByte();
            // The list is cleared first, so unpacking into a reused instance replaces old ports
            // instead of appending to them. A count of 0 leaves the list empty.
            Ports.Clear();
            while (Ports.Count < portsCount)
            {
                OnuRstpControlPort item = new OnuRstpControlPort();
                item.Unpack(reader);
                Ports.Add(item);
            }
        }
        /// <summary>
        /// A fixed 17 bytes plus each port's own length, so two ports of L bytes each give 17 + 2L.
        /// This must match what Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            int result = 0;
            result += 6;
            result += 2;
            result += 1;
            result += 1;
            result += 2;
            result += 2;
            result += 2;
            result += 1;
            for (int i = 0; i < Ports.Count; i++) { result += Ports[i].GetByteLength(); }
            return result;
        }

        /// <summary>
        /// Target and Ports are cloned, so the copy shares no mutable parts with this instance.
        /// Ports is assigned through its setter, so the cloned list must keep the same entry
        /// bounds.
        /// </summary>
        public SetOnuRstpControlRequest Clone()
        {
            SetOnuRstpControlRequest result = new SetOnuRstpControlRequest();
            result.Target = Target.Clone();
            result.BridgePri = BridgePri;
            result.BridgeMode = BridgeMode;
            result.Reserved = Reserved;
            result.MaxAgeWhenRoot = MaxAgeWhenRoot;
            result.HelloTimeWhenRoot = HelloTimeWhenRoot;
            result.ForwardDelayWhenRoot = ForwardDelayWhenRoot;
            result.Ports = Ports.Clone();
            return result;
        }
        object ICloneable.Clone() { return Clone(); }
        /// <summary>
        /// Copies the same fields as Clone into a Get response, with Target and Ports cloned, for
        /// use where read-back data is expected.
        /// </summary>
        public GetOnuRstpControlResponse ToGetResponse()
        {
            GetOnuRstpControlResponse result = new GetOnuRstpControlResponse();
            result.Target = Target.Clone();
            result.BridgePri = BridgePri;
            result.BridgeMode = BridgeMode;
            result.Reserved = Reserved;
            result.MaxAgeWhenRoot = MaxAgeWhenRoot;
            result.HelloTimeWhenRoot = HelloTimeWhenRoot;
            result.ForwardDelayWhenRoot = ForwardDelayWhenRoot;
            result.Ports = Ports.Clone();
            return result;
        }
    } 
}
