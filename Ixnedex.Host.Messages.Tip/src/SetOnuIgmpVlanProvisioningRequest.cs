// This source file was generated.

#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set message 212: carries a target ONU address, the action for unmanaged groups and a list of
    /// per-VLAN entries, and converts to and from a binary stream. The wire layout is 6 bytes for
    /// Onu, one action byte, one count byte, then each entry packed in order. Unpack reads the same
    /// layout back and replaces the list. The Send overloads pair the request with a new Set
    /// response and wrap the outcome in SendResult, which checks that a successful reply echoes the
    /// same Onu. Clone and ToGetResponse copy the ONU address and the list through their own Clone
    /// methods.
    /// </summary>
    public sealed class SetOnuIgmpVlanProvisioningRequest : PackableBase, IMessageRequest, IEquatable<SetOnuIgmpVlanProvisioningRequest>, ICloneable
    {
        private MacAddress onu;
        private OnuIgmpVlanGroupAction actionForUnmanaged;
        private BoundedList<OnuOneIgmpVlan> vlans;

        
        /// <summary>Initializes a new instance with default field values.
        /// <para>.
        /// </para></summary>
        public SetOnuIgmpVlanProvisioningRequest()
        {
            // Defaults are an empty address, the Discard action and an empty list. The setters
            // below rely on both objects being non-null.
            onu = new MacAddress();
            actionForUnmanaged = OnuIgmpVlanGroupAction.Discard;
            vlans = new BoundedList<OnuOneIgmpVlan>();
        }
        
        /// <summary>Initializes a new instance with the specified field values.
        /// <para>.
        /// </para></summary>
        /// <param name="onu">Target ONU.</param>
        /// <param name="actionForUnmanaged">Which action do we want to take for unmanaged groups?.</param>
        /// <param name="vlans">Per IGMP VLAN information.</param>
        public SetOnuIgmpVlanProvisioningRequest(MacAddress onu, OnuIgmpVlanGroupAction actionForUnmanaged, IEnumerable<OnuOneIgmpVlan> vlans) : this()
        {
            // Goes through the setter, so a null onu throws ArgumentNullException.
            this.Onu = onu;
            this.ActionForUnmanaged = actionForUnmanaged;
            // Appends to the empty list made by this() rather than replacing it, so the Vlans
            // setter's bounds check is not involved.
            this.Vlans.AddRange(vlans);
        }

        
        /// <summary>Target ONU.<para>.</para></summary>
        public MacAddress Onu
        {
            get { return this.onu; }
            set { if (value == null) throw new ArgumentNullException(); this.onu = value; }
        }
        /// <summary>Which action do we want to take for unmanaged groups?<para>.</para></summary>
        public OnuIgmpVlanGroupAction ActionForUnmanaged
        {
            get { return this.actionForUnmanaged; }
            set { this.actionForUnmanaged = value; }
        }
        /// <summary>Number of elements in Vlans<para>.</para></summary>
        public byte VlansCount { get { return (byte)Vlans.Count; } }
        /// <summary>Per IGMP VLAN information<para>.</para></summary>
        public BoundedList<OnuOneIgmpVlan> Vlans
        {
            get { return this.vlans; }
            set
            {
                if ((object)value == null) throw new ArgumentNullException();
                // A replacement list must carry the same MinimumEntries and MaximumEntries as the
                // current one.
                if (value.MinimumEntries != this.vlans.MinimumEntries || value.MaximumEntries != this.vlans.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.vlans = value;
            }
        }
        
        ushort IMessagePart.MessageID { get { return 212; } }
        
        /// <summary>
        /// Each overload sends this object with a fresh response instance. SendResult then throws
        /// IDFieldMismatchException if the exchange succeeded but the reply names another ONU.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOnuIgmpVlanProvisioningResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuIgmpVlanProvisioningResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuIgmpVlanProvisioningResponse(), timeoutMs));
        }
        
        /// <summary>Indicates whether this instance and the other packable object are equal.</summary>
        /// <param name="other">The packable object to compare to this instance.</param>
        /// <returns>true if this and other are equal; false otherwise.</returns>
        public bool Equals(SetOnuIgmpVlanProvisioningRequest other)
        {
            if ((object)other == null) { return false; }
            // The VLAN lists are compared with EntriesEqual. A null other returns false.
            return Onu.Equals(other.Onu) && ActionForUnmanaged.Equals(other.ActionForUnmanaged) && Vlans.EntriesEqual(other.Vlans);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
            writer.Write((byte) this.ActionForUnmanaged);
            // The count is one byte, taken as Vlans.Count cast to byte, so the layout describes 0
            // to 255 entries. For example, three entries write 0x03.
            writer.Write(this.VlansCount);
            for (int i = 0; i < this.Vlans.Count; i++)
            {
                this.Vlans[i].Pack(writer);
            }
        }
        
        public override void Unpack(BinaryReader reader)
        {
            this.Onu.Unpack(reader);
            // The byte is cast to the enum without a range check, so an undefined action value is
            // kept unchanged.
            this.ActionForUnmanaged = (OnuIgmpVlanGroupAction)reader.ReadByte();
            byte vlansCount = reader.ReadByte();
            // Clearing first means unpacking into a used instance replaces its entries instead of
            // adding to them. A count of 0 leaves the list empty.
            this.Vlans.Clear();
            while (this.Vlans.Count < vlansCount)
            { var element = new OnuOneIgmpVlan(); element.Unpack(reader); this.Vlans.Add(element); }
        }
        
        public int GetByteLength()
        {
            // Fixed part is 6 + 1 + 1 = 8 bytes, plus each entry's own length. For example, two
            // entries of 4 bytes each give 16.
            int length = 0;
            length += 6;  //ByteLength of Onu
            length += 1;  //ByteLength of ActionForUnmanaged
            length += 1;  //ByteLength of VlansCount
            for (int i = 0; i < this.Vlans.Count; i++)
            {
                length += this.Vlans[i].GetByteLength();
            }
            return length;
        }
        
        public SetOnuIgmpVlanProvisioningRequest Clone()
        {
            SetOnuIgmpVlanProvisioningRequest copy = new SetOnuIgmpVlanProvisioningRequest();
            copy.Onu = this.Onu.Clone();
            copy.ActionForUnmanaged = this.ActionForUnmanaged;
            // Assigning through the setter means the cloned list must keep the original list's
            // bounds, or the setter throws ArgumentException.
            copy.Vlans = (BoundedList<OnuOneIgmpVlan>)this.Vlans.Clone();
            return copy;
        }
        object ICloneable.Clone() { return Clone(); }
        
        /// <summary>
        /// Copies all three fields into a Get response, using clones so the two objects share no
        /// ONU address or list.
        /// </summary>
        public GetOnuIgmpVlanProvisioningResponse ToGetResponse()
        {
            GetOnuIgmpVlanProvisioningResponse ret = new GetOnuIgmpVlanProvisioningResponse();
            ret.Onu = this.Onu.Clone();
            ret.ActionForUnmanaged = this.ActionForUnmanaged;
            ret.Vlans = (BoundedList<OnuOneIgmpVlan>)this.Vlans.Clone();
            return ret;
        }
        
        /// <summary>
        /// Re-exposes the base Request and Response as the concrete Set types by casting them.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            public new SetOnuIgmpVlanProvisioningRequest Request { get { return (SetOnuIgmpVlanProvisioningRequest)base.Request; } }
            public new SetOnuIgmpVlanProvisioningResponse Response { get { return (SetOnuIgmpVlanProvisioningResponse)base.Response; } }
            
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Only successful results are checked. A failed send is returned without comparing
                // the Onu values.
                if (this.IsSuccess && !this.Request.Onu.Equals(this.Response.Onu)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", this.Request.Onu, this.Response.Onu));
            }
        }
    }
}
