/*
 * Defines a single multicast path as a packable structure: a UInt16 path ID followed by a one-byte
 * count and the OltRuleEntry rules, each of which packs itself. DomainLegacyMulticastLink holds
 * these paths in its flooding and IPMC lists and calls Pack, Unpack and GetByteLength on each one,
 * so this layout is nested inside the link's bytes. A descriptor exposes the path ID, the derived
 * rule count and the rules list to the message framework, reading and writing them through the
 * path's properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCom.Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [DescriptorType(typeof(DomainLegacyMulticastPathDescriptor))]
    public sealed class DomainLegacyMulticastPath : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DomainLegacyMulticastPath>
    {
        private UInt16 pathId;
        private BoundedList<OltRuleEntry> rules;

        /// <summary>
        /// Starts with path ID 0 and an empty rules list built with the bounds (-1, 8). These
        /// bounds fix which lists the Rules setter will accept later.
        /// </summary>
        public DomainLegacyMulticastPath()
        {
            pathId = 0;
            rules = new BoundedList<OltRuleEntry>(-1, 8);
        }

        /// <summary>
        /// Chains to the default constructor so the list exists, then appends the given rules.
        /// </summary>
        public DomainLegacyMulticastPath(UInt16 pathId, IEnumerable<OltRuleEntry> rules)
            : this()
        {
            this.PathId = pathId;
            this.Rules.AddRange(rules);
        }

        public UInt16 PathId
        {
            get { return pathId; }
            set
            {
                pathId = value;
            }
        }

        /// <summary>
        /// Derived from Rules on every read and sent as one byte; the cast keeps only the low eight
        /// bits of Count.
        /// </summary>
        public byte RulesCount
        {
            get { return (byte)Rules.Count; }
        }

        /// <summary>
        /// The setter rejects null and any list whose MinimumEntries or MaximumEntries differ from
        /// the current one, then stores the given list itself.
        /// </summary>
        public BoundedList<OltRuleEntry> Rules
        {
            get { return rules; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if ((value.MinimumEntries != rules.MinimumEntries) || (value.MaximumEntries != rules.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                rules = value;
            }
        }

        /// <summary>
        /// Equal when the PathIds match and the rule lists have equal entries under EntriesEqual. A
        /// null argument gives false.
        /// </summary>
        public bool Equals(DomainLegacyMulticastPath other)
        {
            if (other == null)
            {
                return false;
            }
            return this.PathId.Equals(other.PathId)
                && this.Rules.EntriesEqual(other.Rules);
        }

        /// <summary>
        /// Writes PathId as two little-endian bytes, then the rule count byte, then each rule's
        /// packed bytes. Unpack and GetByteLength follow this same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((UInt16)this.PathId);
            writer.Write(this.RulesCount);
            for (int i = 0; i < this.Rules.Count; i++)
            {
                this.Rules[i].Pack(writer);
            }
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        /// <summary>
        /// Copies through the setters, so the cloned rules list is checked like any other
        /// assignment.
        /// </summary>
        public DomainLegacyMulticastPath Clone()
        {
            DomainLegacyMulticastPath ret = new DomainLegacyMulticastPath();
            ret.PathId = this.PathId;
            ret.Rules = this.Rules.Clone();
            return ret;
        }
        
        /// <summary>
        /// A path with three rules takes 2 + 1 bytes plus the sum of the three rules' own lengths.
        /// With no rules it is 3 bytes, which is the figure the link's length uses for an empty
        /// path.
        /// </summary>
        public int GetByteLength()
        {
            int ret = 0;
            ret += 2; // PathId
            ret += 1; // RulesCount
            for (int i = 0; i < this.Rules.Count; i++)
            {
                ret += this.Rules[i].GetByteLength();
            }
            return ret;
        }
        
        /// <summary>
        /// Overwrites this path in place. The link calls this once per path with a shared reader,
        /// so it must consume exactly the bytes Pack wrote, or every later field in the link is
        /// read from the wrong offset.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.PathId = reader.ReadUInt16();
            byte rulesCount = reader.ReadByte();
            // Clearing keeps a reused instance from appending to its old rules.
            this.Rules.Clear();
            while (this.Rules.Count < rulesCount)
            {
                OltRuleEntry tempOltRuleEntry = new OltRuleEntry();
                tempOltRuleEntry.Unpack(reader);
                this.Rules.Add(tempOltRuleEntry);
            }
        }
    }


    /// <summary>
    /// GetFields lists the fields in the same order Pack writes them.
    /// </summary>
    sealed class DomainLegacyMulticastPathDescriptor : StructureDescriptor<DomainLegacyMulticastPath>
    {
        public override string ShortName
        {
            get { return "DomainLegacyMulticastPath"; }
        }

        public override string LongName
        {
            get { return "Domain Legacy Multicast Path"; }
        }

        public override string Description
        {
            get { return "A multicast path plus the configuration that goes with it"; }
        }

        public override ICategory Category
        {
            get { return Categories.Domain; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            var ret = new IFieldDescriptor[3];
            ret[0] = new PathIdFieldDescriptor();
            ret[1] = new RulesCountFieldDescriptor();
            ret[2] = new RulesFieldDescriptor();
            return ret;
        }

        /// <summary>
        /// Reads and writes PathId on a DomainLegacyMulticastPath parent. It throws
        /// ArgumentNullException for null and ArgumentException for a parent of any other type.
        /// </summary>
        class PathIdFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "PathId"; }
            }

            public override string LongName
            {
                get { return "Path ID"; }
            }

            public override string Description
            {
                get { return "The path ID"; }
            }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(DomainLegacyMulticastPath).IsAssignableFrom(parent.GetType()))
                {
                    return ((DomainLegacyMulticastPath)parent).PathId;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(DomainLegacyMulticastPath).IsAssignableFrom(parent.GetType()))
                {
                    ((DomainLegacyMulticastPath)parent).PathId = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// CanSetValue is false because RulesCount is computed from Rules and has no setter.
        /// </summary>
        class RulesCountFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "RulesCount"; }
            }

            public override string LongName
            {
                get { return "Rules Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Rules"; }
            }

            public override bool CanSetValue
            {
                get { return false; }
            }

			public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(DomainLegacyMulticastPath).IsAssignableFrom(parent.GetType()))
                {
                    return ((DomainLegacyMulticastPath)parent).RulesCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        class RulesFieldDescriptor : FieldDescriptor<BoundedList<OltRuleEntry>>
        {
            public override string ShortName
            {
                get { return "Rules"; }
            }

            public override string LongName
            {
                get { return "Rules"; }
            }

            public override string Description
            {
                get { return "Downstream classification rules"; }
            }

            /// <summary>
            /// The 8 matches the second bound the rules list is created with.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OltRuleEntry>(null, 8, new RulesFieldDescriptor());
            }

			public override BoundedList<OltRuleEntry> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(DomainLegacyMulticastPath).IsAssignableFrom(parent.GetType()))
                {
                    return ((DomainLegacyMulticastPath)parent).Rules;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Delegates to the Rules setter, so a null list or a list with mismatched bounds
            /// throws there.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OltRuleEntry> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(DomainLegacyMulticastPath).IsAssignableFrom(parent.GetType()))
                {
                    ((DomainLegacyMulticastPath)parent).Rules = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

    }
}
