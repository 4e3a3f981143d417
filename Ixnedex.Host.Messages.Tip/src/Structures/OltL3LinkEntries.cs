/*
 * Models a segment of a layer-3 bridging table: one link MAC address plus a bounded list of
 * OltL3EntryData records, together with a descriptor that exposes them to the message framework.
 * On the wire the layout is the link MAC, then a 16-bit little-endian entry count, then each entry
 * packed back to back. Pack writes that layout, Unpack reads it into the objects already held, and
 * GetByteLength adds up the same parts. EntriesCount is derived from the list rather than stored,
 * so the framework sees it as a read-only field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OltL3LinkEntries : PackableBase, ICustomType, IBytePackable, Utilities.IPackable, IHasByteLength, ICloneable, IEquatable<OltL3LinkEntries>
    {
        private MacAddress link;

        /// <summary>
        /// The list created by the default constructor fixes the minimum and maximum entry bounds.
        /// The Entries setter accepts a replacement list only if it has those same bounds.
        /// </summary>
        private BoundedList<OltL3EntryData> entries;

        public OltL3LinkEntries()
        {
            link = new MacAddress();
            entries = new BoundedList<OltL3EntryData>();
        }

        /// <summary>
        /// Chains to the default constructor first so that the list exists before AddRange runs.
        /// The given MAC is stored by reference, and a null MAC throws through the Link setter.
        /// </summary>
        public OltL3LinkEntries(MacAddress link, IEnumerable<OltL3EntryData> entries) : this()
        {
            Link = link;
            Entries.AddRange(entries);
        }

        /// <summary>
        ///  MAC link service group associated with the entries.
        /// </summary>
        public MacAddress Link
        {
            get
            {
                return link;
            }

            set
            {
                if (value == null) throw new ArgumentNullException();

                link = value;
            }
        }

        /// <summary>
        ///  Number of elements in Entries
        /// </summary>
        public UInt16 EntriesCount
        {
            get
            {
                return (UInt16)Entries.Count;
            }
        }

        /// <summary>
        ///  Entries associated with this link
        /// </summary>
        public BoundedList<OltL3EntryData> Entries
        {
            get
            {
                return entries;
            }

            set
            {
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != entries.MinimumEntries || value.MaximumEntries != entries.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                entries = value;
            }
        }

        /// <summary>
        /// Compares the link first and then the entries via EntriesEqual, returning false at the
        /// first difference. A null argument is simply unequal.
        /// </summary>
        public bool Equals(OltL3LinkEntries other)
        {
            if (other == null) return false;
            if (!Link.Equals(other.Link)) return false;
            if (!Entries.EntriesEqual(other.Entries)) return false;

            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            // BinaryWriter.Write(UInt16) emits two bytes, least significant first, so a list of 3
            // entries is written as 03 00.
            writer.Write(EntriesCount);
            // Entries are packed in list order with no separator. Unpack therefore relies on each
            // OltL3EntryData reading back exactly the bytes it wrote.
            for (int i = 0; i < Entries.Count; ++i)
            {
                Entries[i].Pack(writer);
            }
        }

        public OltL3LinkEntries Clone()
        {
            // Starts from a default instance whose list has the default bounds. The Entries setter
            // below then throws unless the cloned list has those same bounds.
            OltL3LinkEntries result = new OltL3LinkEntries();

            result.Link = Link.Clone();
            result.Entries = Entries.Clone();

            return result;
        }

        public Int32 GetByteLength()
        {
            Int32 result = 0;

            // Counts 6 bytes for the MAC and 2 for the count, then adds each entry's own length.
            // With no entries the result is 8; with two 20-byte entries it would be 8 + 40 = 48.
            result += 6; // Link
            result += 2; // EntriesCount
            for (int i = 0; i < Entries.Count; ++i)
            {
                result += Entries[i].GetByteLength();
            }

            return result;
        }

        public override void Unpack(BinaryReader reader)
        {
            // Calls Unpack on the Link object already held instead of assigning a new one.
            Link.Unpack(reader);
            UInt16 nEntries = reader.ReadUInt16();
            // Clearing first discards any earlier contents, so the list ends with exactly nEntries
            // records. A count of 0 leaves the list empty.
            Entries.Clear();

            // Each record is a new OltL3EntryData that is unpacked before it is added. If a read
            // throws, the list holds only the records that were fully read.
            while (Entries.Count < nEntries)
            {
                OltL3EntryData v = new OltL3EntryData();
                v.Unpack(reader);
                Entries.Add(v);
            }
        }

        /// <summary>
        /// Explicit ICloneable implementation that forwards to the typed Clone, so both paths
        /// produce the same copy.
        /// </summary>
        Object ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    /// Describes OltL3LinkEntries to the framework, listing its three fields in the order Pack
    /// writes them: Link, EntriesCount, Entries.
    /// </summary>
    internal sealed class OltL3LinkEntriesDescriptor : StructureDescriptor<OltL3LinkEntries>
    {
        // Static "object" members

        public override string ShortName { get { return "OltL3LinkEntries"; } }
        public override string LongName { get { return "OLT L3 Link Entries"; } }
        public override string Description { get { return "A collection of L3 bridging entries associated with a link"; } }

        public override ICategory Category { get { return Categories.Layer3; } }

        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                    new LinkFieldDescriptor(),
                    new EntriesCountFieldDescriptor(),
                    new EntriesFieldDescriptor(),
                };
        }

        private class LinkFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "Link"; } }
            public override string LongName { get { return "Link"; } }
            public override string Description { get { return "Logical link that contains the entries"; } }

            public override MacAddress GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltL3LinkEntries).IsAssignableFrom(parent.GetType())) return ((OltL3LinkEntries)parent).Link;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, MacAddress value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltL3LinkEntries).IsAssignableFrom(parent.GetType())) ((OltL3LinkEntries)parent).Link = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        private class EntriesCountFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "EntriesCount"; } }
            public override string LongName { get { return "Entries Count"; } }
            public override string Description { get { return "Number of elements in Entries"; } }

            public override UInt16 GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltL3LinkEntries).IsAssignableFrom(parent.GetType())) return ((OltL3LinkEntries)parent).EntriesCount;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The count is derived from Entries.Count, so this field is read-only and has no
            /// SetValue. Changing the list changes the count.
            /// </summary>
            public override Boolean CanSetValue { get { return false; } }
        }

        private class EntriesFieldDescriptor : FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<OltL3EntryData>>
        {
            public override string ShortName { get { return "Entries"; } }
            public override string LongName { get { return "Entries"; } }
            public override string Description { get { return "IP bridging entries for this link"; } }

            public override Ixnedex.Host.MessageFramework.BoundedList<OltL3EntryData> GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltL3LinkEntries).IsAssignableFrom(parent.GetType())) return ((OltL3LinkEntries)parent).Entries;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, Ixnedex.Host.MessageFramework.BoundedList<OltL3EntryData> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Goes through the Entries property setter, which throws ArgumentException when
                // the new list's minimum or maximum bounds differ from the current list's.
                if (parent != null && typeof(OltL3LinkEntries).IsAssignableFrom(parent.GetType())) ((OltL3LinkEntries)parent).Entries = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Builds list metadata from two null arguments and a fresh instance of this same field
            /// descriptor. A new object is returned on every call.
            /// </summary>
            public override Ixnedex.Host.MessageFramework.IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OltL3EntryData>(null, null, new EntriesFieldDescriptor());
            }
        }
    }
}
