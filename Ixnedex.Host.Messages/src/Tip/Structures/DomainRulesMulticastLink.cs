/*
 * Holds one multicast link: a 16-bit LinkOffset, a bounded list of DomainRulesMulticastPath
 * entries and a reserved byte. On the wire the list is preceded by a one-byte count, which is not
 * stored but derived from the list's length. Pack, GetByteLength and Unpack all walk the same
 * order: offset, count, each path, reserved. A path that fails during Unpack is reported under
 * "FloodingPaths" together with its own failure path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class DomainRulesMulticastLink : PackableNotifyBase, ICustomType, IEquatable<DomainRulesMulticastLink>
    {
        private ushort linkOffset;
        /// <summary>
        /// Created once with bounds -1 and 4; the setter accepts a replacement list only if it has
        /// those same bounds.
        /// </summary>
        private BoundedList<DomainRulesMulticastPath> floodingPaths;
        private byte reserved;

        public DomainRulesMulticastLink()
        {
            this.linkOffset = 0;
            this.floodingPaths = new BoundedList<DomainRulesMulticastPath>(-1, 4);
            this.reserved = 0;
        }

        public DomainRulesMulticastLink(
            ushort linkOffset,
            IEnumerable<DomainRulesMulticastPath> floodingPaths,
            byte reserved)
            : this()
        {
            this.LinkOffset = linkOffset;
            // Adds to the list created by the parameterless constructor rather than replacing it,
            // so that list's bounds stay in place.
            this.FloodingPaths.AddRange(floodingPaths);
            this.Reserved = reserved;
        }

        public ushort LinkOffset
        {
            get
            {
                return linkOffset;
            }
            set
            {
                if (value == LinkOffset) { return; }
                linkOffset = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkOffset"));
            }
        }

        /// <summary>
        /// Computed from the list rather than stored; the byte cast matches the one-byte count that
        /// Pack writes.
        /// </summary>
        public byte FloodingPathsCount
        {
            get
            {
                return (byte)FloodingPaths.Count;
            }
        }

        public BoundedList<DomainRulesMulticastPath> FloodingPaths
        {
            get
            {
                return floodingPaths;
            }
            set
            {
                if (value == FloodingPaths) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                // Compares the new list's bounds with the current list's. A list with, say, a
                // maximum of 8 is rejected with ArgumentException.
                if (value.MinimumEntries != floodingPaths.MinimumEntries || value.MaximumEntries != floodingPaths.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                floodingPaths = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FloodingPaths"));
            }
        }

        public byte Reserved
        {
            get
            {
                return reserved;
            }
            set
            {
                if (value == Reserved) { return; }
                reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        public bool Equals(DomainRulesMulticastLink other)
        {
            if (other == null) { return false; }
            // The list is compared entry by entry through EntriesEqual, not by reference.
            if (LinkOffset.Equals(other.LinkOffset)
                && FloodingPaths.EntriesEqual(other.FloodingPaths)
                && Reserved.Equals(other.Reserved)) { return true; } else { return false; }
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(LinkOffset);
            writer.Write(FloodingPathsCount);
            for (int i = 0; i < FloodingPaths.Count; ++i) { FloodingPaths[i].Pack(writer); }
            writer.Write(Reserved);
        }

        public DomainRulesMulticastLink Clone()
        {
            DomainRulesMulticastLink r = new DomainRulesMulticastLink();
            r.LinkOffset = LinkOffset;
            // Goes through the setter, so the cloned list is accepted only if it reports the same
            // bounds.
            r.FloodingPaths = FloodingPaths.Clone();
            r.Reserved = Reserved;
            return r;
        }

        public int GetByteLength()
        {
            int size = 0;
            size += 2; // size of LinkOffset
            size += 1; // size of count for FloodingPaths
            // Variable size. With two paths of 5 bytes each the total is 2 + 1 + 10 + 1 = 14.
            for (int i = 0; i < FloodingPaths.Count; i++) { size += FloodingPaths[i].GetByteLength(); }
            size += 1; // size of Reserved
            return size;
        }

        public override void Unpack(BinaryReader reader)
        {
            try { LinkOffset = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("LinkOffset"); }
            // The count goes into a local because FloodingPathsCount has no setter; it only drives
            // the loop below.
            byte floodingPathsCount = 0;
            try { floodingPathsCount = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("FloodingPathsCount"); }
            try
            {
                // Clearing first leaves the list holding exactly the unpacked paths, with no
                // entries left from before.
                FloodingPaths.Clear();
                while (FloodingPaths.Count < floodingPathsCount)
                {
                    DomainRulesMulticastPath t = new DomainRulesMulticastPath();
                    t.Unpack(reader);
                    FloodingPaths.Add(t);
                }
            }
            catch (MessageUnpackException e) { throw new MessageUnpackException("FloodingPaths", e.FailurePath); }
            try { Reserved = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Reserved"); }
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion ICloneable Members
    }
}
