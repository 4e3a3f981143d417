/*
 * Models one link entry of a destination-rules structure and describes its fields to the message
 * framework. DestRulesLink holds a two-byte offset and a bounded list of DestRulesPath items. Pack
 * writes the offset, then a one-byte path count, then each path in turn; Unpack reads that same
 * layout back; GetByteLength adds up the same parts so it agrees with Pack.
 * DestRulesLinkDescriptor exposes the three wire fields in wire order, and marks the count
 * read-only because it is computed from the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class DestRulesLink : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DestRulesLink>
    {
        /// <summary>
        /// Serialized first, as two bytes.
        /// </summary>
        ushort linkOffset = 0;
        /// <summary>
        /// Created with the bounds -1 and 8; the Paths setter only accepts a replacement list whose
        /// minimum and maximum match this one.
        /// </summary>
        BoundedList<DestRulesPath> paths = new BoundedList<DestRulesPath>(-1, 8);

        public DestRulesLink()
        {
        }

        /// <summary>
        /// Sets the offset, then appends each supplied path to the list created by the field
        /// initializer.
        /// </summary>
        public DestRulesLink(ushort linkOffset, IEnumerable<DestRulesPath> paths) : this()
        {
            LinkOffset = linkOffset;
            Paths.AddRange(paths);
        }

        /// <summary>
        /// Link offset within the destinations's list of links
        /// </summary>
        public ushort LinkOffset
        {
            get { return linkOffset; }
            set { linkOffset = value; }
        }

        /// <summary>
        /// Number of elements in Paths
        /// </summary>
        public byte PathsCount
        {
            // Computed from Paths instead of stored, so it always reflects the current list; the
            // byte cast matches the one-byte count Pack writes.
            get { return (byte)Paths.Count; }
        }

        /// <summary>
        /// Paths and rules within this link
        /// </summary>
        public BoundedList<DestRulesPath> Paths
        {
            get { return paths; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // Comparing bounds keeps the list limits fixed for the life of the object, so
                // swapping in another list cannot change them.
                if (value.MinimumEntries != paths.MinimumEntries || value.MaximumEntries != paths.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                paths = value;
            }
        }

        /// <summary>
        /// Two links are equal when their offsets match and their path lists compare equal by
        /// EntriesEqual; a null argument gives false instead of throwing.
        /// </summary>
        public bool Equals(DestRulesLink other)
        {
            if (other == null)
                return false;

            return
                (LinkOffset.Equals(other.LinkOffset)) &&
                (Paths.EntriesEqual(other.Paths));
        }

        /// <summary>
        /// Wire layout: two-byte offset, one-byte count, then each path's own packed bytes in list
        /// order; BinaryWriter writes the ushort little-endian.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(LinkOffset);
            writer.Write((byte)PathsCount);
            for (int i1 = 0; i1 < Paths.Count; i1++)
            {
                Paths[i1].Pack(writer);
            }
        }

        /// <summary>
        /// Builds a new instance and assigns a clone of the list through the Paths setter, so the
        /// bounds check also runs on the copy.
        /// </summary>
        public DestRulesLink Clone()
        {
            DestRulesLink obj = new DestRulesLink();
            obj.LinkOffset = LinkOffset;
            obj.Paths = Paths.Clone();
            return obj;
        }

        /// <summary>
        /// Mirrors Pack: 2 bytes for the offset, 1 for the count, plus each path's length; two
        /// paths of 4 bytes each give 2 + 1 + 4 + 4 = 11.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;

            length += 2;
            length += 1;
            for (int i1 = 0; i1 < Paths.Count; i1++)
            {
                length += Paths[i1].GetByteLength();
            }

            return length;
        }

        public override void Unpack(BinaryReader reader)
        {
            // Reads in the order Pack writes; if the stream ends early, BinaryReader throws
            // EndOfStreamException and the fields read so far stay assigned.
            LinkOffset = reader.ReadUInt16();
            byte paths = reader.ReadByte();
            // Clearing first means unpacking into a reused object replaces its paths instead of
            // appending to them.
            Paths.Clear();
            // Loops until the list holds the count read above; a count of zero leaves the list
            // empty.
            while (Paths.Count < paths)
            {
                DestRulesPath tmp = new DestRulesPath();
                tmp.Unpack(reader);
                Paths.Add(tmp);
            }
        }

        #region ICloneable Members

        /// <summary>
        /// Explicit ICloneable form that forwards to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

    }

    /// <summary>
    /// Framework metadata for DestRulesLink: names, description, category and accessors that read
    /// or write each wire field on an instance passed as object.
    /// </summary>
    sealed class DestRulesLinkDescriptor : StructureDescriptor<DestRulesLink>
    {
        private class LinkOffsetFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "LinkOffset"; }
            }
            public override string LongName
            {
                get { return "Link Offset"; }
            }
            public override string Description
            {
                get { return "Link offset within the destinations's list of links"; }
            }

            /// <summary>
            /// A null parent throws ArgumentNullException; a parent of any other type throws
            /// ArgumentException.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is DestRulesLink)
                    return (parent as DestRulesLink).LinkOffset;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is DestRulesLink)
                    (parent as DestRulesLink).LinkOffset = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        private class PathsCountFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "PathsCount"; }
            }
            public override string LongName
            {
                get { return "Paths Count"; }
            }
            public override string Description
            {
                get { return "Number of elements in Paths"; }
            }
            /// <summary>
            /// Not settable, because the value is the size of Paths; to change it, change the list.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is DestRulesLink)
                    return (parent as DestRulesLink).PathsCount;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        private class PathsFieldDescriptor : FieldDescriptor<BoundedList<DestRulesPath>>
        {
            public override string ShortName
            {
                get { return "Paths"; }
            }
            public override string LongName
            {
                get { return "Paths"; }
            }
            public override string Description
            {
                get { return "Paths and rules within this link"; }
            }

            /// <summary>
            /// The 8 here matches the upper bound given to the paths list in DestRulesLink.
            /// </summary>
            public override IListFieldInfo GetListInfo() { return new ListFieldInfo<DestRulesPath>(null, 8, new PathsFieldDescriptor(), null); }

            public override BoundedList<DestRulesPath> GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is DestRulesLink)
                    return (parent as DestRulesLink).Paths;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assignment goes through the Paths setter, which rejects a list with different
            /// bounds.
            /// </summary>
            public override void SetValue(object parent, BoundedList<DestRulesPath> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is DestRulesLink)
                    (parent as DestRulesLink).Paths = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override string ShortName
        {
            get { return "DestRulesLink"; }
        }
        public override string LongName
        {
            get { return "Dest Rules Link"; }
        }
        public override string Description
        {
            get { return "A single link to set destination rules on"; }
        }
        public override ICategory Category
        {
            get { return Categories.Classification; }
        }
        public override ILengthFieldInfo LengthFieldInfo
        {
            // No length field is described for this structure.
            get { return null; }
        }
        /// <summary>
        /// Yields the fields in the same order Pack writes them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            yield return new LinkOffsetFieldDescriptor();
            yield return new PathsCountFieldDescriptor();
            yield return new PathsFieldDescriptor();
        }
    }
}
