/*
 * Defines the request and reply for reading an ONU port's VLAN settings. Both carry message ID
 * 0x00CD. The request holds only a port label. Send hands the request and an empty reply object to
 * an OltCommunication, then wraps the result in SendResult, which checks that a successful reply
 * names the same port. Pack, Unpack and GetByteLength walk the fields in the same order, so the
 * three must change together. Clone makes deep copies, and ToSetResponse and ToSetRequest copy the
 * fields into the matching Set message types.
 */
using System;
using System.Linq;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetOnuPortVlanRequest : PackableBase, IMessageRequest, IEquatable<GetOnuPortVlanRequest>
    {
        /// <summary>
        /// Never null: the constructor creates an empty PortLabel and the OnuPort setter rejects
        /// null, so Pack, Equals and Clone dereference it without checks.
        /// </summary>
        Structures.PortLabel onuPort;



        public GetOnuPortVlanRequest()
        {
            this.onuPort = new Structures.PortLabel();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, then assigns through the setter, so a
        /// null argument throws ArgumentNullException.
        /// </summary>
        public GetOnuPortVlanRequest(Structures.PortLabel onuPort)
            : this()
        {
            OnuPort = onuPort;
        }

        public Structures.PortLabel OnuPort
        {
            get { return onuPort; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                this.onuPort = value;
            }
        }

        /// <summary>
        /// Returns the same value as GetOnuPortVlanResponse's MessageID, which ties the request and
        /// its reply to one message type.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x00CD; }
        }

        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// The ID check runs only when IsSuccess is true, so nothing is compared for a failed
            /// send. A successful reply naming a different port throws IDFieldMismatchException
            /// from this constructor, and so from whichever Send overload built it.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // ID Field Validator
                if (base.IsSuccess && !Request.OnuPort.Equals(Response.OnuPort))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort));
            }

            /// <summary>
            /// Hides the base property with a typed cast. Each Send overload in this class passes
            /// this request type and a fresh GetOnuPortVlanResponse to the connection.
            /// </summary>
            public new GetOnuPortVlanRequest Request { get { return (GetOnuPortVlanRequest)base.Request; } }
            public new GetOnuPortVlanResponse Response { get { return (GetOnuPortVlanResponse)base.Response; } }
        }
        /// <summary>
        /// The three Send overloads differ only in the timeout forwarded to OltCommunication.Send.
        /// Each call creates a new empty response object to receive the reply.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOnuPortVlanResponse()));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuPortVlanResponse(), timeout));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuPortVlanResponse(), timeoutMs));
        }

        /// <summary>
        /// Equality rests on OnuPort alone because it is the only field. A null argument gives
        /// false.
        /// </summary>
        public Boolean Equals(GetOnuPortVlanRequest other)
        {
            if (other == null) return false;
            return OnuPort.Equals(other.OnuPort);

        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            OnuPort.Pack(writer);

        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            OnuPort.Unpack(reader);

        }

        /// <summary>
        /// The total is just the PortLabel's own length, because the label is all that Pack writes.
        /// </summary>
        public Int32 GetByteLength()
        {
            var Result = 0;
            Result += OnuPort.GetByteLength();

            return Result;
        }

        /// <summary>
        /// Copies OnuPort through its own Clone so the copy does not share the label object with
        /// this request.
        /// </summary>
        public new GetOnuPortVlanRequest Clone()
        {
            var clone = new GetOnuPortVlanRequest();
            clone.OnuPort = this.OnuPort.Clone();

            return clone;
        }
        Object ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// Builds a SetOnuPortVlanResponse with only the port label copied over, since the request
        /// has no other field.
        /// </summary>
        public SetOnuPortVlanResponse ToSetResponse()
        {
            var response = new SetOnuPortVlanResponse();
            response.OnuPort = this.OnuPort.Clone();

            return response;
        }


    }
    public sealed class GetOnuPortVlanResponse : PackableBase, IMessageResponse, IEquatable<GetOnuPortVlanResponse>
    {

        /// <summary>
        /// The reference fields are created in the constructor and guarded by setters that reject
        /// null, so Pack, Equals and Clone rely on them being non-null.
        /// </summary>
        Structures.PortLabel onuPort;
        Structures.OnuPortVlanOptions opts;
        Structures.OnuPortVlanPolicy ingressPolicy;
        Structures.OnuPortVlanPolicy egressPolicy;
        VlanTag portDefaultVlan;
        BoundedList<Structures.OnuPortVlanSingle> vlans;


        /// <summary>
        /// Defaults are no options, both policies AllowAll, an empty default VLAN tag and an empty
        /// VLAN list. The bounds of this list govern every later assignment to Vlans.
        /// </summary>
        public GetOnuPortVlanResponse()
        {
            this.onuPort = new Structures.PortLabel();
            this.opts = Structures.OnuPortVlanOptions.None;
            this.ingressPolicy = Structures.OnuPortVlanPolicy.AllowAll;
            this.egressPolicy = Structures.OnuPortVlanPolicy.AllowAll;
            this.portDefaultVlan = new VlanTag();

            this.vlans = new BoundedList<Structures.OnuPortVlanSingle>();

        }

        public Structures.PortLabel OnuPort
        {
            get { return onuPort; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                this.onuPort = value;
            }
        }

        public Structures.OnuPortVlanOptions Opts
        {
            get { return opts; }
            set { opts = value; }
        }

        public Structures.OnuPortVlanPolicy IngressPolicy
        {
            get { return ingressPolicy; }
            set { ingressPolicy = value; }
        }

        public Structures.OnuPortVlanPolicy EgressPolicy
        {
            get { return egressPolicy; }
            set { egressPolicy = value; }
        }

        public VlanTag PortDefaultVlan
        {
            get { return portDefaultVlan; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                this.portDefaultVlan = value;
            }
        }

        /// <summary> Gets the number of elements in Vlans. </summary>
        public UInt16 VlansCount { get { return (UInt16)Vlans.Count; } }

        public BoundedList<Structures.OnuPortVlanSingle> Vlans
        {
            get { return vlans; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                // A replacement list must have the same MinimumEntries and MaximumEntries as the
                // current one, so the bounds set by the constructor carry through Clone,
                // ToSetRequest and any caller assignment.
                if (value.MinimumEntries != vlans.MinimumEntries || value.MaximumEntries != vlans.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.vlans = value;
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return 0x00CD; }
        }






        public Boolean Equals(GetOnuPortVlanResponse other)
        {
            if (other == null) return false;
            // Every field must match. Vlans are compared entry by entry through EntriesEqual, not
            // by list reference.
            return OnuPort.Equals(other.OnuPort) && Opts.Equals(other.Opts) && IngressPolicy.Equals(other.IngressPolicy) && EgressPolicy.Equals(other.EgressPolicy) && PortDefaultVlan.Equals(other.PortDefaultVlan) && Vlans.EntriesEqual(other.Vlans);

        }

        /// <summary>
        /// The wire layout, in order, is: port label, options as UInt16, ingress and egress policy
        /// as one byte each, default VLAN tag, a UInt16 entry count, then each entry.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            OnuPort.Pack(writer);
            writer.Write((UInt16)Opts);
            writer.Write((Byte)IngressPolicy);
            writer.Write((Byte)EgressPolicy);
            PortDefaultVlan.Pack(writer);

            writer.Write(VlansCount);
            for (var index = 0; index < Vlans.Count; ++index)
                Vlans[index].Pack(writer);

        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            OnuPort.Unpack(reader);
            Opts = (Structures.OnuPortVlanOptions)reader.ReadUInt16();
            IngressPolicy = (Structures.OnuPortVlanPolicy)reader.ReadByte();
            EgressPolicy = (Structures.OnuPortVlanPolicy)reader.ReadByte();
            PortDefaultVlan.Unpack(reader);

            // The list is cleared before refilling so entries from an earlier Unpack are dropped.
            // A count of 0 leaves the list empty, and a count of 3 reads exactly three entries.
            var vlansCount = reader.ReadUInt16();
            Vlans.Clear();
            while (Vlans.Count < vlansCount)
            {
                var vlans = new Structures.OnuPortVlanSingle();
                vlans.Unpack(reader);
                Vlans.Add(vlans);
            }

        }

        /// <summary>
        /// After the port label come 8 fixed bytes: 2 for options, 1 per policy, 2 for the default
        /// VLAN tag and 2 for the count. For example, a 4-byte label and two 6-byte entries give 4
        /// + 8 + 12 = 24.
        /// </summary>
        public Int32 GetByteLength()
        {
            var Result = 0;
            Result += OnuPort.GetByteLength();
            Result += 2;
            Result += 1;
            Result += 1;
            // Counts the default VLAN tag as a fixed 2 bytes rather than calling its
            // GetByteLength.
            Result += 2;
            Result += 2;
            for (var index = 0; index < Vlans.Count; ++index)
                Result += Vlans[index].GetByteLength();

            return Result;
        }

        /// <summary>
        /// Deep copy: the label, tag and list go through their own Clone, and the enum fields are
        /// copied by value.
        /// </summary>
        public new GetOnuPortVlanResponse Clone()
        {
            var clone = new GetOnuPortVlanResponse();
            clone.OnuPort = this.OnuPort.Clone();
            clone.Opts = this.Opts;
            clone.IngressPolicy = this.IngressPolicy;
            clone.EgressPolicy = this.EgressPolicy;
            clone.PortDefaultVlan = this.PortDefaultVlan.Clone();
            clone.Vlans = this.Vlans.Clone();

            return clone;
        }
        Object ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// Turns a read reply into a Set request carrying the same settings. Each reference field
        /// is cloned so the two messages stay independent.
        /// </summary>
        public SetOnuPortVlanRequest ToSetRequest()
        {
            var request = new SetOnuPortVlanRequest();
            request.OnuPort = this.OnuPort.Clone();
            request.Opts = this.Opts;
            request.IngressPolicy = this.IngressPolicy;
            request.EgressPolicy = this.EgressPolicy;
            request.PortDefaultVlan = this.PortDefaultVlan.Clone();
            request.Vlans = this.Vlans.Clone();

            return request;
        }


    }

}
