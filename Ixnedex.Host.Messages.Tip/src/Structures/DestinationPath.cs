/*
 * Models one destination path: a 16-bit id and, for the down and up directions, a one-byte table
 * size plus a bounded list of OltRuleEntry rules. Pack, Unpack and GetByteLength all follow the
 * same sequence: id, down size, down count, down rules, up size, up count, up rules. A change to
 * one must be made in all three. The table sizes are plain stored bytes, separate from the rule
 * counts, which are always taken from the lists.
 */
using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OLTCommunicationLib.BinaryStructures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class DestinationPath : PackableBase, ICustomType, IEquatable<DestinationPath>
    {
        private UInt16 pathId;
        /// <summary>
        /// Set independently of downRules; nothing here checks it against the number of rules.
        /// </summary>
        private Byte downTableSize;
        private BoundedList<OltRuleEntry> downRules;
        private Byte upTableSize;
        private BoundedList<OltRuleEntry> upRules;

        public DestinationPath()
        {
            pathId = 0;
            downTableSize = 0;
            // Both rule lists are built with (-1, 64), the bounds their setters demand of any
            // replacement.
            downRules = new BoundedList<OltRuleEntry>(-1, 64);
            upTableSize = 0;
            upRules = new BoundedList<OltRuleEntry>(-1, 64);
        }

        public UInt16 PathId
        {
            get { return pathId; }
            set { pathId = value; }
        }

        public Byte DownTableSize
        {
            get { return downTableSize; }
            set { downTableSize = value; }
        }

        public Byte DownRulesCount
        {
            get
            {
                return (Byte)((DownRules).Count);
            }
        }

        public BoundedList<OltRuleEntry> DownRules
        {
            get { return downRules; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != downRules.MinimumEntries || value.MaximumEntries != downRules.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                downRules = value;
            }
        }

        public Byte UpTableSize
        {
            get { return upTableSize; }
            set { upTableSize = value; }
        }

        public Byte UpRulesCount
        {
            get
            {
                return (Byte)((UpRules).Count);
            }
        }

        public BoundedList<OltRuleEntry> UpRules
        {
            get { return upRules; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != upRules.MinimumEntries || value.MaximumEntries != upRules.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                upRules = value;
            }
        }

        /// <summary>
        /// Table sizes count too, so two paths with identical rules but different sizes are not
        /// equal.
        /// </summary>
        public bool Equals(DestinationPath other)
        {
            if (other == null) { return false; }
            return PathId.Equals(other.PathId) &&
                   DownTableSize.Equals(other.DownTableSize) &&
                   DownRules.EntriesEqual(other.DownRules) &&
                   UpTableSize.Equals(other.UpTableSize) &&
                   UpRules.EntriesEqual(other.UpRules);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // BinaryWriter writes the UInt16 little-endian as two bytes, which is the 2 counted
            // first in GetByteLength.
            writer.Write(PathId);
            writer.Write(DownTableSize);
            writer.Write((Byte)DownRulesCount);
            for (int i = 0; i < (DownRules).Count; i += 1)
            {
                ((DownRules)[i]).Pack(writer);
            }
            writer.Write(UpTableSize);
            writer.Write((Byte)UpRulesCount);
            for (int i = 0; i < (UpRules).Count; i += 1)
            {
                ((UpRules)[i]).Pack(writer);
            }
        }

        public DestinationPath Clone()
        {
            DestinationPath ret = new DestinationPath();
            ret.PathId = PathId;
            ret.DownTableSize = DownTableSize;
            ret.DownRules = DownRules.Clone();
            ret.UpTableSize = UpTableSize;
            ret.UpRules = UpRules.Clone();
            return ret;
        }

        /// <summary>
        /// Example: a path with 3 down rules of R bytes each and no up rules is 2 + 1 + 1 + 3R + 1
        /// + 1 = 6 + 3R bytes; with no rules at all it is 6.
        /// </summary>
        public int GetByteLength()
        {
            int ret = 0;
            ret += 2;
            ret += 1;
            ret += 1;
            for (int i = 0; i < (DownRules).Count; i += 1)
            {
                ret += ((DownRules)[i]).GetByteLength();
            }
            ret += 1;
            ret += 1;
            for (int i = 0; i < (UpRules).Count; i += 1)
            {
                ret += ((UpRules)[i]).GetByteLength();
            }
            return ret;
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            PathId = reader.ReadUInt16();
            DownTableSize = reader.ReadByte();
            // This local shadows the DownRulesCount property and holds the value read from the
            // stream.
            Byte DownRulesCount = reader.ReadByte();
            (DownRules).Clear();
            while ((DownRules).Count < DownRulesCount)
            {
                OltRuleEntry tmp = new OltRuleEntry();
                tmp.Unpack(reader);
                (DownRules).Add(tmp);
            }
            // The up side is read only after every down rule has been consumed, so a down rule
            // that reads the wrong number of bytes shifts every field after it.
            UpTableSize = reader.ReadByte();
            Byte UpRulesCount = reader.ReadByte();
            (UpRules).Clear();
            while ((UpRules).Count < UpRulesCount)
            {
                OltRuleEntry tmp = new OltRuleEntry();
                tmp.Unpack(reader);
                (UpRules).Add(tmp);
            }
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
