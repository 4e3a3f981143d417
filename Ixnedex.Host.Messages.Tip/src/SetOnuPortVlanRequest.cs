/*
 * Defines the set request for an ONU port's VLAN configuration, message ID 206: a target port, an
 * options bitmap, ingress and egress policies, a default VLAN tag and a bounded list of VLAN
 * entries. Pack and Unpack stream the fields in one fixed order with the entry count written just
 * before the entries, and GetByteLength adds up the same layout. Send hands the request and a
 * fresh SetOnuPortVlanResponse to OltCommunication and wraps the outcome in SendResult, which
 * checks that the reply names the same port. Clone and ToGetResponse copy all fields, cloning the
 * reference-typed ones.
 */
using System;
using System.Linq;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetOnuPortVlanRequest : PackableBase, IMessageRequest, IMessagePart, ICloneable, IEquatable<SetOnuPortVlanRequest>
    {
        private PortLabel onuPort;
        private OnuPortVlanOptions opts;
        private OnuPortVlanPolicy ingressPolicy;
        private OnuPortVlanPolicy egressPolicy;
        private VlanTag portDefaultVlan;
        private BoundedList<OnuPortVlanSingle> vlans;

        /// <summary>
        /// Starts every reference field at a non-null default, and the setters below reject null,
        /// so the getters and Pack never meet null.
        /// </summary>
        public SetOnuPortVlanRequest()
        {
            onuPort = new PortLabel();
            opts = OnuPortVlanOptions.None;
            ingressPolicy = OnuPortVlanPolicy.AllowAll;
            egressPolicy = OnuPortVlanPolicy.AllowAll;
            portDefaultVlan = new VlanTag();
            vlans = new BoundedList<OnuPortVlanSingle>();
        }

        public PortLabel OnuPort
        {
            get { return onuPort; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                onuPort = value;
            }
        }

        public OnuPortVlanOptions Opts
        {
            get { return opts; }
            set { opts = value; }
        }

        public OnuPortVlanPolicy IngressPolicy
        {
            get { return ingressPolicy; }
            set { ingressPolicy = value; }
        }

        public OnuPortVlanPolicy EgressPolicy
        {
            get { return egressPolicy; }
            set { egressPolicy = value; }
        }

        public VlanTag PortDefaultVlan
        {
            get { return portDefaultVlan; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                portDefaultVlan = value;
            }
        }

        /// <summary>
        /// Derived from Vlans.Count rather than stored, so it cannot disagree with the list that
        /// Pack writes.
        /// </summary>
        public ushort VlansCount
        {
            get { return (ushort) Vlans.Count; }
        }

        public BoundedList<OnuPortVlanSingle> Vlans
        {
            get { return vlans; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                // The list's bounds are fixed by the one built in the constructor; a replacement
                // must have the same MinimumEntries and MaximumEntries or ArgumentException is
                // thrown.
                if (value.MinimumEntries != vlans.MinimumEntries || value.MaximumEntries != vlans.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                vlans = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 206; }
        }

        public SendResult Send(OltCommunication olt)
        {
            // The empty response object is passed for olt.Send to fill from the reply; SendResult
            // then checks it.
            return new SendResult(olt.Send(this, new SetOnuPortVlanResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuPortVlanResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuPortVlanResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Only on success is the echoed port compared with the request's; a request for
                // one port answered for another throws IDFieldMismatchException from the
                // constructor, so the caller never gets the result object.
                if (IsSuccess && !Request.OnuPort.Equals(Response.OnuPort))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort));
                }
            }

            public new SetOnuPortVlanRequest Request
            {
                get { return (SetOnuPortVlanRequest) base.Request; }
            }

            public new SetOnuPortVlanResponse Response
            {
                get { return (SetOnuPortVlanResponse) base.Response; }
            }
        }

        public bool Equals(SetOnuPortVlanRequest other)
        {
            // Compares every field, the list by EntriesEqual rather than by reference; a null
            // other is unequal.
            if ((object) other == null) { return false; }
            return (
                this.OnuPort.Equals(other.OnuPort) &&
                this.Opts.Equals(other.Opts) &&
                this.IngressPolicy.Equals(other.IngressPolicy) &&
                this.EgressPolicy.Equals(other.EgressPolicy) &&
                this.PortDefaultVlan.Equals(other.PortDefaultVlan) &&
                this.Vlans.EntriesEqual(other.Vlans)
            );
        }

        public override void Pack(BinaryWriter writer)
        {
            OnuPort.Pack(writer);
            // Layout after OnuPort: Opts as 2 bytes, each policy as 1 byte, then the default VLAN
            // tag, then the entry count as 2 bytes followed by that many entries.
            writer.Write((ushort) Opts);
            writer.Write((byte) IngressPolicy);
            writer.Write((byte) EgressPolicy);
            PortDefaultVlan.Pack(writer);
            writer.Write(VlansCount);
            for (int i = 0; i < Vlans.Count; i++)
            {
                Vlans[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the existing OnuPort and PortDefaultVlan objects, so any caller holding
            // those references sees the new values.
            OnuPort.Unpack(reader);
            Opts = (OnuPortVlanOptions) reader.ReadUInt16();
            IngressPolicy = (OnuPortVlanPolicy) reader.ReadByte();
            EgressPolicy = (OnuPortVlanPolicy) reader.ReadByte();
            PortDefaultVlan.Unpack(reader);
            // The local count shadows the VlansCount property; the list is cleared first so
            // earlier entries are replaced, and the loop stops once the list holds the count read,
            // so a count of 0 leaves it empty.
            ushort VlansCount = reader.ReadUInt16();
            Vlans.Clear();
            while (Vlans.Count < VlansCount)
            {
                OnuPortVlanSingle newVlans = new OnuPortVlanSingle();
                newVlans.Unpack(reader);
                Vlans.Add(newVlans);
            }
        }

        public int GetByteLength()
        {
            // Follows Pack: OnuPort's own length, then 2 for Opts, 1 for each policy, a fixed 2
            // for PortDefaultVlan and 2 for the count, plus each entry's length; with an OnuPort
            // of n bytes and no entries the result is n + 8.
            int length = 0;
            length += OnuPort.GetByteLength();
            length += 2;
            length += 1;
            length += 1;
            length += 2;
            length += 2;
            for (int i = 0; i < Vlans.Count; i++)
            {
                length += Vlans[i].GetByteLength();
            }
            return length;
        }

        public SetOnuPortVlanRequest Clone()
        {
            SetOnuPortVlanRequest ret = new SetOnuPortVlanRequest();
            // Reference fields are cloned so the copy shares no mutable objects with this request;
            // the cloned Vlans must keep the bounds, or the Vlans setter throws.
            ret.OnuPort = OnuPort.Clone();
            ret.Opts = Opts;
            ret.IngressPolicy = IngressPolicy;
            ret.EgressPolicy = EgressPolicy;
            ret.PortDefaultVlan = PortDefaultVlan.Clone();
            ret.Vlans = Vlans.Clone();
            return ret;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies the full configuration into the get response shape, cloning as Clone does;
        /// GetOnuPortVlanDescriptor's response converter goes the other way.
        /// </summary>
        public GetOnuPortVlanResponse ToGetResponse()
        {
            GetOnuPortVlanResponse ret = new GetOnuPortVlanResponse();
            ret.OnuPort = OnuPort.Clone();
            ret.Opts = Opts;
            ret.IngressPolicy = IngressPolicy;
            ret.EgressPolicy = EgressPolicy;
            ret.PortDefaultVlan = PortDefaultVlan.Clone();
            ret.Vlans = Vlans.Clone();
            return ret;
        }
    }
}
