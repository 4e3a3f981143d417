/*
 * Models one path inside a destination-rules link. A path holds a two-byte offset and two separate
 * bounded lists of OltRuleEntry items, one for downstream rules and one for upstream rules, each
 * created with the bounds -1 and 64. Pack writes the offset, then a one-byte count followed by the
 * down rules, then a one-byte count followed by the up rules. Unpack reads that exact sequence,
 * and GetByteLength sums the same parts. DestRulesPathDescriptor lists the five wire fields in
 * that order for the message framework, with both count fields read-only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class DestRulesPath : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DestRulesPath>
    {
        /// <summary>
        /// Written first, as two bytes.
        /// </summary>
        ushort pathOffset = 0;
        /// <summary>
        /// The down and up lists are separate; each setter only accepts a replacement with the same
        /// minimum and maximum as the list it replaces.
        /// </summary>
        BoundedList<OltRuleEntry> downRules = new BoundedList<OltRuleEntry>(-1, 64);
        BoundedList<OltRuleEntry> upRules = new BoundedList<OltRuleEntry>(-1, 64);

        public DestRulesPath()
        {
        }

        /// <summary>
        /// Sets the offset, then appends each supplied rule to its matching list, so down rules and
        /// up rules never mix.
        /// </summary>
        public DestRulesPath(ushort pathOffset, IEnumerable<OltRuleEntry> downRules, IEnumerable<OltRuleEntry> upRules) : this()
        {
            PathOffset = pathOffset;
            DownRules.AddRange(downRules);
            UpRules.AddRange(upRules);
        }

        /// <summary>
        /// Path offset within the link's list of paths
        /// </summary>
        public ushort PathOffset
        {
            get { return pathOffset; }
            set { pathOffset = value; }
        }

        /// <summary>
        /// Number of elements in Down Rules
        /// </summary>
        public byte DownRulesCount
        {
            // Computed from DownRules, so it cannot drift from the list; the byte cast matches the
            // one-byte count in the wire layout.
            get { return (byte)DownRules.Count; }
        }

        /// <summary>
        /// Downstream classification rules
        /// </summary>
        public BoundedList<OltRuleEntry> DownRules
        {
            get { return downRules; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // Keeps the bounds set by the field initializer for the life of the object.
                if (value.MinimumEntries != downRules.MinimumEntries || value.MaximumEntries != downRules.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                downRules = value;
            }
        }

        /// <summary>
        /// Number of elements in Up Rules
        /// </summary>
        public byte UpRulesCount
        {
            // Same as DownRulesCount, but for the up list, which is counted and serialized
            // separately.
            get { return (byte)UpRules.Count; }
        }

        /// <summary>
        /// Upstream classification rules
        /// </summary>
        public BoundedList<OltRuleEntry> UpRules
        {
            get { return upRules; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // Same bounds rule as DownRules, checked against the current up list.
                if (value.MinimumEntries != upRules.MinimumEntries || value.MaximumEntries != upRules.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                upRules = value;
            }
        }

        /// <summary>
        /// Equal only when the offset and both rule lists match, each list compared by
        /// EntriesEqual; a null argument gives false.
        /// </summary>
        public bool Equals(DestRulesPath other)
        {
            if (other == null)
                return false;

            return
                (PathOffset.Equals(other.PathOffset)) &&
                (DownRules.EntriesEqual(other.DownRules)) &&
                (UpRules.EntriesEqual(other.UpRules));
        }

        /// <summary>
        /// Layout: offset, down count, down rules, up count, up rules. Each count sits directly
        /// before its own list, which lets a reader find where the down rules end and the up count
        /// begins.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(PathOffset);
            writer.Write((byte)DownRulesCount);
            for (int i1 = 0; i1 < DownRules.Count; i1++)
            {
                DownRules[i1].Pack(writer);
            }
            // This count follows the last down rule, so it is written only after the down loop
            // finishes.
            writer.Write((byte)UpRulesCount);
            for (int i2 = 0; i2 < UpRules.Count; i2++)
            {
                UpRules[i2].Pack(writer);
            }
        }

        /// <summary>
        /// Creates a fresh path and assigns clones of both lists through their setters, so each
        /// bounds check runs on the copies.
        /// </summary>
        public DestRulesPath Clone()
        {
            DestRulesPath obj = new DestRulesPath();
            obj.PathOffset = PathOffset;
            obj.DownRules = DownRules.Clone();
            obj.UpRules = UpRules.Clone();
            return obj;
        }

        /// <summary>
        /// Mirrors Pack part by part. A path with no rules in either list takes 2 + 1 + 1 = 4
        /// bytes; one down rule of n bytes makes it 4 + n.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;

            length += 2;
            length += 1;
            for (int i1 = 0; i1 < DownRules.Count; i1++)
            {
                length += DownRules[i1].GetByteLength();
            }
            // One byte for the up count, counted after the down rules as in Pack.
            length += 1;
            for (int i2 = 0; i2 < UpRules.Count; i2++)
            {
                length += UpRules[i2].GetByteLength();
            }

            return length;
        }

        /// <summary>
        /// Must read in exactly the order Pack writes. If the up count were read before the down
        /// rules, the first byte of a down rule would be taken as that count.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            PathOffset = reader.ReadUInt16();
            byte downRules = reader.ReadByte();
            // Cleared before filling, so a reused instance ends up holding only the unpacked
            // rules.
            DownRules.Clear();
            // Each OltRuleEntry reads its own bytes from the shared reader, which advances it to
            // the next entry; a count of zero skips the loop.
            while (DownRules.Count < downRules)
            {
                OltRuleEntry tmp = new OltRuleEntry();
                tmp.Unpack(reader);
                DownRules.Add(tmp);
            }
            // Read only after the last down rule, which is where the reader reaches the up count.
            byte upRules = reader.ReadByte();
            UpRules.Clear();
            while (UpRules.Count < upRules)
            {
                OltRuleEntry tmp = new OltRuleEntry();
                tmp.Unpack(reader);
                UpRules.Add(tmp);
            }
        }

        #region ICloneable Members

        /// <summary>
        /// Explicit ICloneable form that returns the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

    }

    /// <summary>
    /// Framework metadata for DestRulesPath: names, description, category and accessors for each
    /// wire field.
    /// </summary>
    sealed class DestRulesPathDescriptor : StructureDescriptor<DestRulesPath>
    {
        private class PathOffsetFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "PathOffset"; }
            }
            public override string LongName
            {
                get { return "Path Offset"; }
            }
            public override string Description
            {
                get { return "Path offset within the link's list of paths"; }
            }

            /// <summary>
            /// A null parent throws ArgumentNullException; a parent that is not a DestRulesPath
            /// throws ArgumentException.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is DestRulesPath)
                    return (parent as DestRulesPath).PathOffset;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is DestRulesPath)
                    (parent as DestRulesPath).PathOffset = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        private class DownRulesCountFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "DownRulesCount"; }
            }
            public override string LongName
            {
                get { return "Down Rules Count"; }
            }
            public override string Description
            {
                get { return "Number of elements in Down Rules"; }
            }
            /// <summary>
            /// Not settable, because the value is the size of DownRules.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is DestRulesPath)
                    return (parent as DestRulesPath).DownRulesCount;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        private class DownRulesFieldDescriptor : FieldDescriptor<BoundedList<OltRuleEntry>>
        {
            public override string ShortName
            {
                get { return "DownRules"; }
            }
            public override string LongName
            {
                get { return "Down Rules"; }
            }
            public override string Description
            {
                get { return "Downstream classification rules"; }
            }

            /// <summary>
            /// The 64 here matches the upper bound given to both rule lists in DestRulesPath.
            /// </summary>
            public override IListFieldInfo GetListInfo() { return new ListFieldInfo<OltRuleEntry>(null, 64, new DownRulesFieldDescriptor(), null); }

            public override BoundedList<OltRuleEntry> GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is DestRulesPath)
                    return (parent as DestRulesPath).DownRules;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assignment goes through the DownRules setter, which rejects a list with different
            /// bounds.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OltRuleEntry> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is DestRulesPath)
                    (parent as DestRulesPath).DownRules = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        private class UpRulesCountFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "UpRulesCount"; }
            }
            public override string LongName
            {
                get { return "Up Rules Count"; }
            }
            public override string Description
            {
                get { return "Number of elements in Up Rules"; }
            }
            /// <summary>
            /// Not settable, because the value is the size of UpRules.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is DestRulesPath)
                    return (parent as DestRulesPath).UpRulesCount;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        private class UpRulesFieldDescriptor : FieldDescriptor<BoundedList<OltRuleEntry>>
        {
            public override string ShortName
            {
                get { return "UpRules"; }
            }
            public override string LongName
            {
                get { return "Up Rules"; }
            }
            public override string Description
            {
                get { return "Upstream classification rules"; }
            }

            /// <summary>
            /// Uses the same 64 as the down list.
            /// </summary>
            public override IListFieldInfo GetListInfo() { return new ListFieldInfo<OltRuleEntry>(null, 64, new UpRulesFieldDescriptor(), null); }

            public override BoundedList<OltRuleEntry> GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is DestRulesPath)
                    return (parent as DestRulesPath).UpRules;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assignment goes through the UpRules setter and its bounds check.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OltRuleEntry> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                else if (parent is DestRulesPath)
                    (parent as DestRulesPath).UpRules = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override string ShortName
        {
            get { return "DestRulesPath"; }
        }
        public override string LongName
        {
            get { return "Dest Rules Path"; }
        }
        public override string Description
        {
            get { return "A single path to set destination rules on"; }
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
        /// Order matches Pack: offset, down count, down list, up count, up list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            yield return new PathOffsetFieldDescriptor();
            yield return new DownRulesCountFieldDescriptor();
            yield return new DownRulesFieldDescriptor();
            yield return new UpRulesCountFieldDescriptor();
            yield return new UpRulesFieldDescriptor();
        }
    }
}
