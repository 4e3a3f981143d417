/*
 * Holds the reply for message ID 0x017b: a 16-bit id, a selector type with its selector values,
 * flags, downstream and upstream rule lists, multicast links and a usage count. Pack writes these
 * fields in a fixed order, with a one-byte count before each list. Unpack reads them back in the
 * same order, and GetByteLength sums the same layout. These three methods must change together.
 * Clone and ToSetRequest copy the fields through the property setters, which accept only lists
 * whose bounds match those set in the constructor.
 */
using System;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetDomainVersion1Response : PackableBase, IMessageResponse, IEquatable<GetDomainVersion1Response>
    {
        private UInt16 id;
        private DomainSelector selectorType;
        private BoundedList<DomainSelectorValue> selectorValues;
        private DomainFlags flags;
        private BoundedList<OltRuleEntry> downstreamRules;
        private BoundedList<OltRuleEntry> upstreamRules;
        private BoundedList<DomainLegacyMulticastLink> multicastLinks;
        private UInt16 usageCount;

        public GetDomainVersion1Response()
        {
            this.id = 0;
            this.selectorType = DomainSelector.None;
            // These bounds are fixed here for the life of the object. Each list setter compares a
            // new list against them, so a replacement list must be built with the same minimum and
            // maximum.
            this.selectorValues = new BoundedList<DomainSelectorValue>(-1, 255);
            this.flags = DomainFlags.None;
            this.downstreamRules = new BoundedList<OltRuleEntry>(-1, 16);
            this.upstreamRules = new BoundedList<OltRuleEntry>(-1, 16);
            this.multicastLinks = new BoundedList<DomainLegacyMulticastLink>(-1, 4);
            this.usageCount = 0;
        }


        public UInt16 Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public DomainSelector SelectorType
        {
            get { return this.selectorType; }
            set { this.selectorType = value; }
        }

        /// <summary>
        /// Pack writes this value as the one-byte count prefix ahead of the selector values. The
        /// maximum of 255 set in the constructor is also the largest value a byte can hold.
        /// </summary>
        public byte SelectorValuesCount
        {
            get { return (byte)SelectorValues.Count; }
        }
        public BoundedList<DomainSelectorValue> SelectorValues
        {
            get { return this.selectorValues; }
            set
            {
                // A null list is rejected. A non-null list built with different bounds throws
                // ArgumentException even if its entries would fit.
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != selectorValues.MinimumEntries || value.MaximumEntries != selectorValues.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.selectorValues = value;
            }
        }

        public DomainFlags Flags
        {
            get { return this.flags; }
            set { this.flags = value; }
        }

        public byte DownstreamRulesCount
        {
            get { return (byte)DownstreamRules.Count; }
        }
        public BoundedList<OltRuleEntry> DownstreamRules
        {
            get { return this.downstreamRules; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != downstreamRules.MinimumEntries || value.MaximumEntries != downstreamRules.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.downstreamRules = value;
            }
        }

        public byte UpstreamRulesCount
        {
            get { return (byte)UpstreamRules.Count; }
        }
        public BoundedList<OltRuleEntry> UpstreamRules
        {
            get { return this.upstreamRules; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != upstreamRules.MinimumEntries || value.MaximumEntries != upstreamRules.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.upstreamRules = value;
            }
        }

        public byte MulticastLinksCount
        {
            get { return (byte)MulticastLinks.Count; }
        }
        public BoundedList<DomainLegacyMulticastLink> MulticastLinks
        {
            get { return this.multicastLinks; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != multicastLinks.MinimumEntries || value.MaximumEntries != multicastLinks.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.multicastLinks = value;
            }
        }

        public UInt16 UsageCount
        {
            get { return this.usageCount; }
            set { this.usageCount = value; }
        }






        /// <summary>
        /// Implemented explicitly, so the fixed ID can only be read through an IMessagePart
        /// reference.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x017b; } }


        /// <summary>
        /// Scalar fields are compared by value and lists by EntriesEqual. The method returns false
        /// at the first mismatch, and a null argument also gives false.
        /// </summary>
        public bool Equals(GetDomainVersion1Response other)
        {
            if (other == null) return false;
            if (!(Id.Equals(other.Id))) return false;
            if (!(SelectorType.Equals(other.SelectorType))) return false;
            if (!(SelectorValues.EntriesEqual(other.SelectorValues))) return false;
            if (!(Flags.Equals(other.Flags))) return false;
            if (!(DownstreamRules.EntriesEqual(other.DownstreamRules))) return false;
            if (!(UpstreamRules.EntriesEqual(other.UpstreamRules))) return false;
            if (!(MulticastLinks.EntriesEqual(other.MulticastLinks))) return false;
            if (!(UsageCount.Equals(other.UsageCount))) return false;

            return true;
        }

        /// <summary>
        /// Layout: 2-byte Id, 1-byte SelectorType, count and selector values, 2-byte Flags, count
        /// and downstream rules, count and upstream rules, count and multicast links, 2-byte
        /// UsageCount. BinaryWriter writes the multi-byte values in little-endian order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Id);
            // The enum is narrowed to one byte here, and Unpack reads it back with ReadByte, so
            // the two widths stay paired. Flags is handled the same way with UInt16.
            writer.Write((byte)SelectorType);
            writer.Write(SelectorValuesCount);
            for (int i = 0; i < SelectorValues.Count; i++) SelectorValues[i].Pack(writer);
            writer.Write((UInt16)Flags);
            writer.Write(DownstreamRulesCount);
            for (int i = 0; i < DownstreamRules.Count; i++) DownstreamRules[i].Pack(writer);
            writer.Write(UpstreamRulesCount);
            for (int i = 0; i < UpstreamRules.Count; i++) UpstreamRules[i].Pack(writer);
            writer.Write(MulticastLinksCount);
            for (int i = 0; i < MulticastLinks.Count; i++) MulticastLinks[i].Pack(writer);
            writer.Write(UsageCount);
        }

        /// <summary>
        /// Fields are read in exactly the order Pack wrote them. If the stream ends early,
        /// BinaryReader throws EndOfStreamException and this object is left partly overwritten.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Id = reader.ReadUInt16();
            SelectorType = (DomainSelector)reader.ReadByte();
            byte selectorValuesCount = reader.ReadByte();
            // Clearing the existing list keeps its bounds, so the setter check never runs here. A
            // count of zero leaves the list empty.
            SelectorValues.Clear();
            // Each pass unpacks one entry, and the loop ends once the list holds as many entries
            // as the prefix announced.
            while (SelectorValues.Count < selectorValuesCount)
            {
                DomainSelectorValue selectorValuesValue = new DomainSelectorValue();
                selectorValuesValue.Unpack(reader);
                SelectorValues.Add(selectorValuesValue);
            }
            // The width is two bytes, matching the UInt16 cast in Pack.
            Flags = (DomainFlags)reader.ReadUInt16();
            byte downstreamRulesCount = reader.ReadByte();
            DownstreamRules.Clear();
            while (DownstreamRules.Count < downstreamRulesCount)
            {
                OltRuleEntry downstreamRulesValue = new OltRuleEntry();
                downstreamRulesValue.Unpack(reader);
                DownstreamRules.Add(downstreamRulesValue);
            }
            byte upstreamRulesCount = reader.ReadByte();
            UpstreamRules.Clear();
            while (UpstreamRules.Count < upstreamRulesCount)
            {
                OltRuleEntry upstreamRulesValue = new OltRuleEntry();
                upstreamRulesValue.Unpack(reader);
                UpstreamRules.Add(upstreamRulesValue);
            }
            byte multicastLinksCount = reader.ReadByte();
            MulticastLinks.Clear();
            while (MulticastLinks.Count < multicastLinksCount)
            {
                DomainLegacyMulticastLink multicastLinksValue = new DomainLegacyMulticastLink();
                multicastLinksValue.Unpack(reader);
                MulticastLinks.Add(multicastLinksValue);
            }
            UsageCount = reader.ReadUInt16();
        }

        /// <summary>
        /// Fixed parts total 11 bytes: 2 Id, 1 SelectorType, four 1-byte counts and 2 each for
        /// Flags and UsageCount. Each entry's own GetByteLength is added to that. With every list
        /// empty, the result is 11.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 2;
            length += 1;
            length += 1;
            for (int i = 0; i < SelectorValues.Count; i++) length += SelectorValues[i].GetByteLength();
            length += 2;
            length += 1;
            for (int i = 0; i < DownstreamRules.Count; i++) length += DownstreamRules[i].GetByteLength();
            length += 1;
            for (int i = 0; i < UpstreamRules.Count; i++) length += UpstreamRules[i].GetByteLength();
            length += 1;
            for (int i = 0; i < MulticastLinks.Count; i++) length += MulticastLinks[i].GetByteLength();
            length += 2;
            return length;
        }

        /// <summary>
        /// The new instance already holds lists with the constructor bounds. Assigning each list's
        /// Clone through the setter therefore passes the bounds check only if Clone keeps those
        /// bounds.
        /// </summary>
        public GetDomainVersion1Response Clone()
        {
            GetDomainVersion1Response clone = new GetDomainVersion1Response();
            clone.Id = this.Id;
            clone.SelectorType = this.SelectorType;
            clone.SelectorValues = this.SelectorValues.Clone();
            clone.Flags = this.Flags;
            clone.DownstreamRules = this.DownstreamRules.Clone();
            clone.UpstreamRules = this.UpstreamRules.Clone();
            clone.MulticastLinks = this.MulticastLinks.Clone();
            clone.UsageCount = this.UsageCount;
            return clone;
        }

        /// <summary>
        /// The explicit ICloneable member forwards to the typed Clone and returns the same copy as
        /// an object.
        /// </summary>
        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies every field except UsageCount, which is not set on the request. Each list is
        /// passed as its Clone rather than as the list itself.
        /// </summary>
        public SetDomainVersion1Request ToSetRequest()
        {
            SetDomainVersion1Request req = new SetDomainVersion1Request();
            req.Id = this.Id;
            req.SelectorType = this.SelectorType;
            req.SelectorValues = this.SelectorValues.Clone();
            req.Flags = this.Flags;
            req.DownstreamRules = this.DownstreamRules.Clone();
            req.UpstreamRules = this.UpstreamRules.Clone();
            req.MulticastLinks = this.MulticastLinks.Clone();
            return req;
        }
    }
}
