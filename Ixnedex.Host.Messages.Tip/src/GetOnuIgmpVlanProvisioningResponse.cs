/*
 * Holds one ONU's IGMP VLAN provisioning as read back from the OLT: the ONU address, the action
 * for unmanaged groups, and a bounded list of OnuOneIgmpVlan entries. On the wire this is a
 * six-byte address, one action byte, one count byte, then each entry packed in order. Unpack reads
 * the same layout and uses the count byte to decide how many entries follow. GetByteLength sums
 * the same parts. ToSetRequest copies the values into a SetOnuIgmpVlanProvisioningRequest so a
 * fetched configuration can be written back.
 */
using OltCommunicationLib;
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetOnuIgmpVlanProvisioningResponse : PackableBase, IMessageResponse,
        IEquatable<GetOnuIgmpVlanProvisioningResponse>
    {
        private MacAddress onu;
        private OnuIgmpVlanGroupAction actionForUnmanaged;
        /// <summary>
        /// Replaced only through the Vlans setter, which demands the current MinimumEntries and
        /// MaximumEntries, so the bounds of the constructor's list stay in force.
        /// </summary>
        private BoundedList<OnuOneIgmpVlan> vlans;

        public GetOnuIgmpVlanProvisioningResponse()
        {
            this.onu = new MacAddress();
            // Discard until set or unpacked.
            this.actionForUnmanaged = OnuIgmpVlanGroupAction.Discard;
            this.vlans = new BoundedList<OnuOneIgmpVlan>();
        }

        public Utilities.MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else
                {
                    this.onu = value;
                }
            }
        }

        public OnuIgmpVlanGroupAction ActionForUnmanaged
        {
            get { return this.actionForUnmanaged; }
            set { this.actionForUnmanaged = value; }
        }

        /// <summary>
        /// Derived from the list rather than stored, so the count byte Pack writes and the entries
        /// after it always come from the same list.
        /// </summary>
        public Byte VlansCount
        {
            get { return (Byte)this.Vlans.Count; }
        }

        public BoundedList<OnuOneIgmpVlan> Vlans
        {
            get { return this.vlans; }
            // Rejects null and any list whose bounds differ from the current one. For example, a
            // list with different MaximumEntries throws ArgumentException and leaves the old list
            // in place.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else if (value.MinimumEntries != this.vlans.MinimumEntries
                    || value.MaximumEntries != this.vlans.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                else
                {
                    this.vlans = value;
                }
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return 211; }
        }

        /// <summary>
        /// Address and action are compared directly; the VLAN lists are compared entry by entry
        /// through EntriesEqual.
        /// </summary>
        public Boolean Equals(GetOnuIgmpVlanProvisioningResponse other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                return
                    this.Onu.Equals(other.Onu)
                    && this.ActionForUnmanaged.Equals(other.ActionForUnmanaged)
                    && this.Vlans.EntriesEqual(other.Vlans);
            }
        }

        /// <summary>
        /// Order matters: the count byte must precede the entries so Unpack knows how many to read
        /// back.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Onu value already known to be byte-aligned
            this.Onu.Pack(writer);

            // ActionForUnmanaged value already known to be byte-aligned
            writer.Write((Byte)this.ActionForUnmanaged);

            // VlansCount value already known to be byte-aligned
            writer.Write((Byte)this.VlansCount);

            // Vlans value already known to be byte-aligned
            for (var index = 0; index < this.Vlans.Count; ++index)
            {
                this.Vlans[index].Pack(writer);
            }
        }

        /// <summary>
        /// Fills this instance in place: the existing address object is unpacked into, and the list
        /// is cleared before it is refilled.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Onu value already known to be byte-aligned
            this.Onu.Unpack(reader);

            // ActionForUnmanaged value already known to be byte-aligned
            this.ActionForUnmanaged = (OnuIgmpVlanGroupAction)reader.ReadByte();

            // VlansCount value already known to be byte-aligned
            var VlansCount = reader.ReadByte();

            // Vlans value already known to be byte-aligned
            this.Vlans.Clear();
            // Reads entries until the list holds the count read above. A count of 0 reads none; a
            // count of 3 runs the loop three times, each pass reading one OnuOneIgmpVlan.
            while (this.Vlans.Count < VlansCount)
            {
                var messagePart = new OnuOneIgmpVlan();
                messagePart.Unpack(reader);
                this.Vlans.Add(messagePart);
            }
        }

        /// <summary>
        /// Eight fixed bytes plus each entry's own length. For example, two entries reporting 4
        /// bytes each give 6 + 1 + 1 + 8 = 16.
        /// </summary>
        public Int32 GetByteLength()
        {
            var byteLength = 0;

            // Onu value already known to be byte-aligned
            byteLength += 6;

            // ActionForUnmanaged value already known to be byte-aligned
            byteLength += 1;

            // VlansCount value already known to be byte-aligned
            byteLength += 1;

            // Vlans value already known to be byte-aligned
            for (var index = 0; index < this.Vlans.Count; ++index)
            {
                byteLength += this.Vlans[index].GetByteLength();
            }

            return byteLength;
        }

        /// <summary>
        /// Goes through the public setters, so the cloned list must pass the Vlans bounds check.
        /// </summary>
        public GetOnuIgmpVlanProvisioningResponse Clone()
        {
            var cloned = new GetOnuIgmpVlanProvisioningResponse();

            cloned.Onu = this.Onu.Clone();
            cloned.ActionForUnmanaged = this.ActionForUnmanaged;
            cloned.Vlans = this.Vlans.Clone();

            return cloned;
        }

        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Every field is carried over, with the address and list taken from their own Clone calls
        /// rather than shared by reference.
        /// </summary>
        public SetOnuIgmpVlanProvisioningRequest ToSetRequest()
        {
            var request = new SetOnuIgmpVlanProvisioningRequest();
            request.Onu = this.Onu.Clone();
            request.ActionForUnmanaged = this.ActionForUnmanaged;
            request.Vlans = this.Vlans.Clone();
            return request;
        }
    }
}
