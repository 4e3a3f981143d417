/*
 * Groups L3 bridging entries under one logical link identified by a MAC address. Pack writes the
 * link, a two-byte entry count and each entry. Unpack reads that layout back into the existing
 * Link object and a cleared list, and GetByteLength predicts the packed size. Both setters reject
 * null, and the Entries setter also rejects lists whose bounds differ from the current one.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OltL3LinkEntries : PackableNotifyBase, ICustomType, ICloneable, IEquatable<OltL3LinkEntries>
    {
        private MacAddress link;
        private BoundedList<OltL3EntryData> entries;

        public OltL3LinkEntries()
        {
            link = new MacAddress();
            entries = new BoundedList<OltL3EntryData>();
        }

        /// <summary>
        /// Runs the default constructor first so Entries exists before AddRange. Link is then
        /// replaced by the given address, which must not be null.
        /// </summary>
        public OltL3LinkEntries(MacAddress link,
            IEnumerable<OltL3EntryData > entries
            ) : this()
        {
            this.Link = link;
            this.Entries.AddRange(entries);
        }

        public OltL3LinkEntries(MacAddress link,
            params OltL3EntryData [] entries
            ) : this()
        {
            this.Link = link;
            this.Entries.AddRange(entries);
        }

        /// <summary>
        /// Logical link that contains the entries
        /// </summary>
        public MacAddress Link
        {
            get { return link; }
            set
            {
                if (value == Link) return;
                if (value == null) throw new ArgumentNullException();

                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        /// <summary>
        /// Number of elements in Entries
        /// </summary>
        public ushort EntriesCount
        {
            // Derived from the list on each read. It is written as a ushort, which BinaryWriter
            // stores little-endian.
            get { return (ushort)Entries.Count; }
        }

        /// <summary>
        /// IP bridging entries for this link
        /// </summary>
        public BoundedList<OltL3EntryData> Entries
        {
            get { return entries; }
            set
            {
                if (value == Entries) return;
                if (value == null) throw new ArgumentNullException();
                // Bounds must match the current list's, so the limits set at construction stay in
                // force. Clone assigns Entries.Clone() through this check.
                if (value.MinimumEntries != entries.MinimumEntries || value.MaximumEntries != entries.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                entries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
            }
        }
        public bool Equals(OltL3LinkEntries other)
        {
            if (other == null) return false;
            // Link is compared with Equals and the lists with EntriesEqual, not by reference.
            return Link.Equals(other.Link) &&
                Entries.EntriesEqual(other.Entries)
                ;
        }

        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            writer.Write(EntriesCount);
            for (int i = 0; i < Entries.Count; i++)
            {
                Entries[i].Pack(writer);
            }
        }

        public OltL3LinkEntries Clone()
        {
            var clone = new OltL3LinkEntries();
            clone.Link = Link.Clone();
            clone.Entries = Entries.Clone();
            return clone;
        }

        public int GetByteLength()
        {
            int len = 0;
            // Counts 6 bytes for the link, 2 for the count and a fixed 20 per entry. Three entries
            // give 6 + 2 + 60 = 68.
            len += 6;
            len += 2;
            len += 20 * Entries.Count;
            return len;
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Reads into the existing MacAddress in place. Any exception becomes a
                // MessageUnpackException naming Link, with no inner failure path.
                Link.Unpack(reader);
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("Link");
            }

            ushort entriesCount = 0;
            try
            { entriesCount = reader.ReadUInt16(); }
            catch (Exception e)
            {
                throw new MessageUnpackException("EntriesCount");
            }
            try
            {
                // Existing entries are dropped before the list is refilled; a count of 2 reads two
                // OltL3EntryData in order. Only a MessageUnpackException from an entry is
                // rewrapped with Entries in its path, and Link has already been updated if this
                // part fails.
                Entries.Clear();
                while (Entries.Count < entriesCount)
                {
                    OltL3EntryData entry = new OltL3EntryData();
                    entry.Unpack(reader);
                    Entries.Add(entry);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Entries", e.FailurePath);
            }
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
