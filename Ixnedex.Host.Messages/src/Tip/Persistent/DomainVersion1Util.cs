/*
 * Keeps a local copy of one version-1 domain record and moves it between this object, an OLT
 * connection and a byte stream. TryGet sends only the Id and overwrites every field from the
 * reply. TrySet sends the current fields and takes back only the Id. Set and Get are throwing
 * wrappers over those two. Pack and Unpack write and read the fields in one fixed order, each list
 * preceded by a one-byte count, so the two must change together. Setters raise PropertyChanged
 * only when a value changes, and list setters demand the same entry limits as the list they
 * replace.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class DomainVersion1Util : PackableNotifyBase, ICloneable, IEquatable<DomainVersion1Util>
    {
        /// <summary>
        /// Connection used by TrySet and TryGet. It is neither packed nor compared in Equals, and
        /// Clone hands the same connection to the copy.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;
        private UInt16 id;
        private DomainSelector selectorType;
        private BoundedList<DomainSelectorValue> selectorValues;
        private DomainFlags flags;
        private BoundedList<OltRuleEntry> downstreamRules;
        private BoundedList<OltRuleEntry> upstreamRules;
        private BoundedList<DomainLegacyMulticastLink> multicastLinks;
        private UInt16 usageCount;

        public DomainVersion1Util(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            id = 0;
            selectorType = Ixnedex.Host.Messages.Tip.Structures.DomainSelector.None;
            // The limits given to each list here stay fixed for the object's life, because the
            // list property setters reject any replacement whose MinimumEntries or MaximumEntries
            // differ from the current list's.
            selectorValues = new BoundedList<DomainSelectorValue>(-1, 255);
            flags = Ixnedex.Host.Messages.Tip.Structures.DomainFlags.None;
            downstreamRules = new BoundedList<OltRuleEntry>(-1, 16);
            upstreamRules = new BoundedList<OltRuleEntry>(-1, 16);
            multicastLinks = new BoundedList<DomainLegacyMulticastLink>(-1, 4);
            usageCount = 0;
        }

        /// <summary>
        /// Stores a null connection; a connection can be supplied afterwards through
        /// ReInitializeOltConnection before Set or Get sends anything.
        /// </summary>
        public DomainVersion1Util()
            : this((OltCommunicationLib.OltCommunication)null)
        { }

        #region Persistent Fields

        public UInt16 Id
        {
            get { return id; }
            set
            {
                // Assigning the current value does nothing, so listeners are not notified for
                // unchanged values; every setter below has the same guard.
                if (value == this.Id) return;
                id = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Id"));
            }
        }
    
        public DomainSelector SelectorType
        {
            get { return selectorType; }
            set
            {
                if (value == this.SelectorType) return;
                selectorType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SelectorType"));
            }
        }
        /// <summary>
        /// Derived from the list on each read and never stored; the cast to Byte matches the single
        /// count byte that Pack writes for this list.
        /// </summary>
        public Byte SelectorValuesCount { get { return (Byte)SelectorValues.Count; } }

        public BoundedList<DomainSelectorValue> SelectorValues
        {
            get { return selectorValues; }
            set
            {
                // This is a reference comparison, so reassigning the same instance does nothing
                // even if its contents have changed meanwhile.
                if (value == this.SelectorValues) return;
                if (value == null) throw new ArgumentNullException();
                // Example: if the current list was built with limits (-1, 255), a list built with
                // (-1, 16) is rejected with ArgumentException, even when it is empty.
                if (value.MinimumEntries != selectorValues.MinimumEntries || value.MaximumEntries != selectorValues.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                selectorValues = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SelectorValues"));
            }
        }
    
        public DomainFlags Flags
        {
            get { return flags; }
            set
            {
                if (value == this.Flags) return;
                flags = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }
        public Byte DownstreamRulesCount { get { return (Byte)DownstreamRules.Count; } }

        public BoundedList<OltRuleEntry> DownstreamRules
        {
            get { return downstreamRules; }
            set
            {
                if (value == this.DownstreamRules) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != downstreamRules.MinimumEntries || value.MaximumEntries != downstreamRules.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                downstreamRules = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DownstreamRules"));
            }
        }
        public Byte UpstreamRulesCount { get { return (Byte)UpstreamRules.Count; } }

        public BoundedList<OltRuleEntry> UpstreamRules
        {
            get { return upstreamRules; }
            set
            {
                if (value == this.UpstreamRules) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != upstreamRules.MinimumEntries || value.MaximumEntries != upstreamRules.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                upstreamRules = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpstreamRules"));
            }
        }
        public Byte MulticastLinksCount { get { return (Byte)MulticastLinks.Count; } }

        public BoundedList<DomainLegacyMulticastLink> MulticastLinks
        {
            get { return multicastLinks; }
            set
            {
                if (value == this.MulticastLinks) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != multicastLinks.MinimumEntries || value.MaximumEntries != multicastLinks.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                multicastLinks = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MulticastLinks"));
            }
        }
    
        public UInt16 UsageCount
        {
            get { return usageCount; }
            set
            {
                if (value == this.UsageCount) return;
                usageCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UsageCount"));
            }
        }

        #endregion

        /// <summary>
        /// Replaces the connection used by later TrySet and TryGet calls; no other state changes.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Calls TrySet and passes its result to ThrowErrorExceptions, then discards the result;
        /// callers that need to inspect the outcome use TrySet.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }
        /// <summary>
        /// UsageCount is not part of the request; only the fields in the initializer below are
        /// sent.
        /// </summary>
        public SetDomainVersion1Request.SendResult TrySet()
        {
            var request = new SetDomainVersion1Request
            {
                Id = this.Id,
                SelectorType = this.SelectorType,
                SelectorValues = this.SelectorValues,
                Flags = this.Flags,
                DownstreamRules = this.DownstreamRules,
                UpstreamRules = this.UpstreamRules,
                MulticastLinks = this.MulticastLinks,
            };
            var result = request.TrySend(olt);
            // On success only Id is taken from the reply, and the other local fields keep what was
            // sent; on failure nothing here changes.
            if (result.IsSuccess)
            {
                this.Id = result.Response.Id;
            }
            return result;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }
        public GetDomainVersion1Request.SendResult TryGet()
        {
            // Only the Id is sent; it selects which record the reply describes.
            var request = new GetDomainVersion1Request
            {
                Id = this.Id,
            };
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                this.Id = result.Response.Id;
                this.SelectorType = result.Response.SelectorType;
                // This goes through the list setter. A reply list whose limits differ from this
                // object's throws ArgumentException after Id and SelectorType have already been
                // updated, so the object is left partly refreshed.
                this.SelectorValues = result.Response.SelectorValues;
                this.Flags = result.Response.Flags;
                this.DownstreamRules = result.Response.DownstreamRules;
                this.UpstreamRules = result.Response.UpstreamRules;
                this.MulticastLinks = result.Response.MulticastLinks;
                this.UsageCount = result.Response.UsageCount;
            }
            return result;
        }

        /// <summary>
        /// Builds the copy through the public constructor and setters. The copy starts with its own
        /// empty lists and then receives cloned lists, which must carry the same limits. Scalar
        /// fields are copied directly, and the connection is shared.
        /// </summary>
        public DomainVersion1Util Clone()
        {
            var result = new DomainVersion1Util(olt);
            result.Id = this.Id;
            result.SelectorType = this.SelectorType;
            result.SelectorValues = this.SelectorValues.Clone();
            result.Flags = this.Flags;
            result.DownstreamRules = this.DownstreamRules.Clone();
            result.UpstreamRules = this.UpstreamRules.Clone();
            result.MulticastLinks = this.MulticastLinks.Clone();
            result.UsageCount = this.UsageCount;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Lists are compared entry by entry through EntriesEqual rather than by reference, so a
        /// Clone compares equal to its source; the connection is ignored.
        /// </summary>
        public bool Equals(DomainVersion1Util other)
        {
            if (other == null) return false;
            return this.Id.Equals(other.Id) &&
                this.SelectorType.Equals(other.SelectorType) &&
                this.SelectorValues.EntriesEqual(other.SelectorValues) &&
                this.Flags.Equals(other.Flags) &&
                this.DownstreamRules.EntriesEqual(other.DownstreamRules) &&
                this.UpstreamRules.EntriesEqual(other.UpstreamRules) &&
                this.MulticastLinks.EntriesEqual(other.MulticastLinks) &&
                this.UsageCount.Equals(other.UsageCount);
        }

        /// <summary>
        /// Wire order is: Id (UInt16), SelectorType (one byte), selector count and entries, Flags
        /// (UInt16), downstream count and entries, upstream count and entries, multicast count and
        /// entries, UsageCount (UInt16). BinaryWriter writes integers little-endian, so Id 0x0102
        /// goes out as bytes 02 01. Two selector values produce count byte 2 followed by both
        /// packed entries.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.Id);
            writer.Write((Byte)this.SelectorType);
            writer.Write((Byte)this.SelectorValues.Count);
            for (int i = 0; i < this.SelectorValues.Count; i++)
            {
                this.SelectorValues[i].Pack(writer);
            }
            // Flags takes two bytes, unlike SelectorType, which is cast to one.
            writer.Write((UInt16)this.Flags);
            writer.Write((Byte)this.DownstreamRules.Count);
            for (int i = 0; i < this.DownstreamRules.Count; i++)
            {
                this.DownstreamRules[i].Pack(writer);
            }
            writer.Write((Byte)this.UpstreamRules.Count);
            for (int i = 0; i < this.UpstreamRules.Count; i++)
            {
                this.UpstreamRules[i].Pack(writer);
            }
            writer.Write((Byte)this.MulticastLinks.Count);
            for (int i = 0; i < this.MulticastLinks.Count; i++)
            {
                this.MulticastLinks[i].Pack(writer);
            }
            writer.Write(this.UsageCount);
        }

        /// <summary>
        /// Reads fields in exactly the order Pack writes them. A read failure is rethrown as
        /// MessageUnpackException naming the field, so callers learn where the stream went wrong.
        /// Fields set before the failure keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Id = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Id");
            }
            try
            {
                this.SelectorType = (DomainSelector)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SelectorType");
            }
            // The count is read into a local first so the loop knows how many entries follow; a
            // count of zero reads no entries.
            Byte valueCount_SelectorValues = 0;
            try
            {
                valueCount_SelectorValues = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SelectorValuesCount");
            }
            try
            {
                // Clearing is needed because the loop stops on the list's own Count. If the list
                // still held two entries and the count byte were 3, only one entry would be read,
                // and every later field would come from the wrong offset.
                this.SelectorValues.Clear();
                while (this.SelectorValues.Count < valueCount_SelectorValues)
                {
                    var value_SelectorValues = new DomainSelectorValue();
                    value_SelectorValues.Unpack(reader);
                    this.SelectorValues.Add(value_SelectorValues);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Prefixes the list name to the entry's own failure path. Only
                // MessageUnpackException is caught here, so other exception types from the loop
                // pass through unwrapped.
                throw new MessageUnpackException("SelectorValues", ex.FailurePath);
            }
            try
            {
                this.Flags = (DomainFlags)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Flags");
            }
            Byte valueCount_DownstreamRules = 0;
            try
            {
                valueCount_DownstreamRules = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DownstreamRulesCount");
            }
            try
            {
                // Clears in place as for SelectorValues; the list instance is kept, so its limits
                // and outside references to it stay the same.
                this.DownstreamRules.Clear();
                while (this.DownstreamRules.Count < valueCount_DownstreamRules)
                {
                    var value_DownstreamRules = new OltRuleEntry();
                    value_DownstreamRules.Unpack(reader);
                    this.DownstreamRules.Add(value_DownstreamRules);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("DownstreamRules", ex.FailurePath);
            }
            Byte valueCount_UpstreamRules = 0;
            try
            {
                valueCount_UpstreamRules = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UpstreamRulesCount");
            }
            try
            {
                this.UpstreamRules.Clear();
                while (this.UpstreamRules.Count < valueCount_UpstreamRules)
                {
                    var value_UpstreamRules = new OltRuleEntry();
                    value_UpstreamRules.Unpack(reader);
                    this.UpstreamRules.Add(value_UpstreamRules);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("UpstreamRules", ex.FailurePath);
            }
            Byte valueCount_MulticastLinks = 0;
            try
            {
                valueCount_MulticastLinks = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MulticastLinksCount");
            }
            try
            {
                this.MulticastLinks.Clear();
                while (this.MulticastLinks.Count < valueCount_MulticastLinks)
                {
                    var value_MulticastLinks = new DomainLegacyMulticastLink();
                    value_MulticastLinks.Unpack(reader);
                    this.MulticastLinks.Add(value_MulticastLinks);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("MulticastLinks", ex.FailurePath);
            }
            try
            {
                // UsageCount is the last field; nothing checks for bytes left in the stream after
                // it.
                this.UsageCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UsageCount");
            }
        }
    }
}
