/*
 * Defines one multicast link of a domain as a packable structure. The link holds an allocation
 * option and two bounded lists of DomainLegacyMulticastPath, one for flooding and one for IPMC.
 * Each list goes on the wire as a one-byte count followed by the packed paths. Pack, GetByteLength
 * and Unpack walk the same field order, and each path packs and unpacks itself inside that walk,
 * so the three methods must change together. A companion descriptor exposes the same fields to the
 * message framework through the link's public properties.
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
    /// <summary>
    /// The constructors fill both list fields with new lists, and the setters reject null, so the
    /// lists are never null after construction.
    /// </summary>
    [DescriptorType(typeof(DomainLegacyMulticastLinkDescriptor))]
    public sealed class DomainLegacyMulticastLink : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DomainLegacyMulticastLink>
    {
        private DomainLinkAllocOption allocOption;
        private BoundedList<DomainLegacyMulticastPath> floodingPaths;
        private BoundedList<DomainLegacyMulticastPath> ipmcPaths;

        /// <summary>
        /// Defaults to UseBroadcast with two empty lists, each built with the bounds (-1, 4). The
        /// list setters compare any replacement against these bounds, so they fix which lists can
        /// be assigned later.
        /// </summary>
        public DomainLegacyMulticastLink()
        {
            allocOption = DomainLinkAllocOption.UseBroadcast;
            floodingPaths = new BoundedList<DomainLegacyMulticastPath>(-1, 4);
            ipmcPaths = new BoundedList<DomainLegacyMulticastPath>(-1, 4);
        }

        /// <summary>
        /// Chains to the default constructor so both lists exist, then appends the given paths with
        /// AddRange instead of storing the enumerables themselves.
        /// </summary>
        public DomainLegacyMulticastLink(DomainLinkAllocOption allocOption, IEnumerable<DomainLegacyMulticastPath> floodingPaths, IEnumerable<DomainLegacyMulticastPath> ipmcPaths)
            : this()
        {
            this.AllocOption = allocOption;
            this.FloodingPaths.AddRange(floodingPaths);
            this.IpmcPaths.AddRange(ipmcPaths);
        }

        public DomainLinkAllocOption AllocOption
        {
            get { return allocOption; }
            set
            {
                allocOption = value;
            }
        }

        /// <summary>
        /// Derived from the list on every read rather than stored, so it cannot drift from the
        /// entries. It is a byte because Pack writes the count as one byte, and the cast keeps only
        /// the low eight bits of Count.
        /// </summary>
        public byte FloodingPathsCount
        {
            get { return (byte)FloodingPaths.Count; }
        }

        /// <summary>
        /// The setter rejects null and any list whose MinimumEntries or MaximumEntries differ from
        /// the current list's, so a replacement keeps the limits set in the constructor. The
        /// accepted list is stored by reference, not copied.
        /// </summary>
        public BoundedList<DomainLegacyMulticastPath> FloodingPaths
        {
            get { return floodingPaths; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if ((value.MinimumEntries != floodingPaths.MinimumEntries) || (value.MaximumEntries != floodingPaths.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                floodingPaths = value;
            }
        }

        public byte IpmcPathsCount
        {
            get { return (byte)IpmcPaths.Count; }
        }

        /// <summary>
        /// Same checks as FloodingPaths: null is rejected, and the replacement must carry the
        /// current list's MinimumEntries and MaximumEntries.
        /// </summary>
        public BoundedList<DomainLegacyMulticastPath> IpmcPaths
        {
            get { return ipmcPaths; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if ((value.MinimumEntries != ipmcPaths.MinimumEntries) || (value.MaximumEntries != ipmcPaths.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                ipmcPaths = value;
            }
        }

        /// <summary>
        /// Two links are equal when the allocation option matches and both lists hold equal entries
        /// as judged by EntriesEqual. A null argument gives false rather than throwing.
        /// </summary>
        public bool Equals(DomainLegacyMulticastLink other)
        {
            if (other == null)
            {
                return false;
            }
            return this.AllocOption.Equals(other.AllocOption)
                && this.FloodingPaths.EntriesEqual(other.FloodingPaths) 
                && this.IpmcPaths.EntriesEqual(other.IpmcPaths);
        }

        /// <summary>
        /// Writes AllocOption, then the flooding count and its paths, then the IPMC count and its
        /// paths, each path writing its own bytes. Unpack reads in exactly this order and
        /// GetByteLength sums the same pieces, so any change here has to be mirrored in both.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The enum is ushort-backed, so this cast writes exactly two bytes, little-endian as
            // BinaryWriter always writes, matching the 2 counted in GetByteLength.
            writer.Write((UInt16)this.AllocOption);
            writer.Write(this.FloodingPathsCount);
            for (int i = 0; i < this.FloodingPaths.Count; i++)
            {
                this.FloodingPaths[i].Pack(writer);
            }
            writer.Write(this.IpmcPathsCount);
            for (int i = 0; i < this.IpmcPaths.Count; i++)
            {
                this.IpmcPaths[i].Pack(writer);
            }
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        /// <summary>
        /// Builds a fresh default link and copies values through the property setters, so the
        /// cloned lists pass the same null and bounds checks as any other assignment.
        /// </summary>
        public DomainLegacyMulticastLink Clone()
        {
            DomainLegacyMulticastLink ret = new DomainLegacyMulticastLink();
            ret.AllocOption = this.AllocOption;
            ret.FloodingPaths = this.FloodingPaths.Clone();
            ret.IpmcPaths = this.IpmcPaths.Clone();
            return ret;
        }
        
        /// <summary>
        /// Must equal the number of bytes Pack writes: 2 for AllocOption, 1 for each count byte,
        /// plus each path's own length. For example, one flooding path with no rules and no IPMC
        /// paths gives 2 + 1 + (2 + 1) + 1 = 7 bytes, since an empty path is its PathId plus its
        /// RulesCount.
        /// </summary>
        public int GetByteLength()
        {
            int ret = 0;
            ret += 2; // AllocOption
            ret += 1; // FloodingPathsCount
            for (int i = 0; i < this.FloodingPaths.Count; i++)
            {
                ret += this.FloodingPaths[i].GetByteLength();
            }
            ret += 1; // IpmcPathsCount
            for (int i = 0; i < this.IpmcPaths.Count; i++)
            {
                ret += this.IpmcPaths[i].GetByteLength();
            }
            return ret;
        }
        
        /// <summary>
        /// Reads the layout Pack writes and overwrites this instance in place. If the stream ends
        /// early, BinaryReader throws EndOfStreamException, and the fields already read keep their
        /// new values while the rest are left as they were or partly filled.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // The enum cast does not validate, so any UInt16 ends up in AllocOption, not only the
            // two named options.
            this.AllocOption = (DomainLinkAllocOption)reader.ReadUInt16();
            byte floodingPathsCount = reader.ReadByte();
            // Clearing first makes a repeated Unpack on the same instance replace the entries
            // instead of appending to earlier ones.
            this.FloodingPaths.Clear();
            // Loops until the list holds the count read from the stream. A count of zero reads no
            // paths, and each path consumes its own bytes from the shared reader before the next
            // one begins.
            while (this.FloodingPaths.Count < floodingPathsCount)
            {
                DomainLegacyMulticastPath tempDomainLegacyMulticastPath1 = new DomainLegacyMulticastPath();
                tempDomainLegacyMulticastPath1.Unpack(reader);
                this.FloodingPaths.Add(tempDomainLegacyMulticastPath1);
            }
            // This count byte is read only after all flooding paths, so its offset depends on the
            // length of every flooding path before it.
            byte ipmcPathsCount = reader.ReadByte();
            this.IpmcPaths.Clear();
            while (this.IpmcPaths.Count < ipmcPathsCount)
            {
                DomainLegacyMulticastPath tempDomainLegacyMulticastPath2 = new DomainLegacyMulticastPath();
                tempDomainLegacyMulticastPath2.Unpack(reader);
                this.IpmcPaths.Add(tempDomainLegacyMulticastPath2);
            }
        }
    }


    /// <summary>
    /// Describes the link's fields to the message framework, with names and descriptions for each
    /// field.
    /// </summary>
    sealed class DomainLegacyMulticastLinkDescriptor : StructureDescriptor<DomainLegacyMulticastLink>
    {
        public override string ShortName
        {
            get { return "DomainLegacyMulticastLink"; }
        }

        public override string LongName
        {
            get { return "Domain Legacy Multicast Link"; }
        }

        public override string Description
        {
            get { return "Provisioning for a single multicast link in a domain"; }
        }

        public override ICategory Category
        {
            get { return Categories.Domain; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Field order here follows the wire order of Pack: AllocOption, the flooding count and
        /// list, then the IPMC count and list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            var ret = new IFieldDescriptor[5];
            ret[0] = new AllocOptionFieldDescriptor();
            ret[1] = new FloodingPathsCountFieldDescriptor();
            ret[2] = new FloodingPathsFieldDescriptor();
            ret[3] = new IpmcPathsCountFieldDescriptor();
            ret[4] = new IpmcPathsFieldDescriptor();
            return ret;
        }

        /// <summary>
        /// Each field descriptor first checks the parent for null, then checks that it is a
        /// DomainLegacyMulticastLink, and throws ArgumentException for any other type. Values go
        /// through the link's properties, so the setter checks still apply.
        /// </summary>
        class AllocOptionFieldDescriptor : FieldDescriptor<DomainLinkAllocOption>
        {
            public override string ShortName
            {
                get { return "AllocOption"; }
            }

            public override string LongName
            {
                get { return "Alloc Option"; }
            }

            public override string Description
            {
                get { return "Link allocation option"; }
            }

            public override DomainLinkAllocOption GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(DomainLegacyMulticastLink).IsAssignableFrom(parent.GetType()))
                {
                    return ((DomainLegacyMulticastLink)parent).AllocOption;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, DomainLinkAllocOption value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(DomainLegacyMulticastLink).IsAssignableFrom(parent.GetType()))
                {
                    ((DomainLegacyMulticastLink)parent).AllocOption = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the derived FloodingPathsCount. CanSetValue is false because the count follows
        /// from the list and has no setter on the link.
        /// </summary>
        class FloodingPathsCountFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "FloodingPathsCount"; }
            }

            public override string LongName
            {
                get { return "Flooding Paths Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Flooding Paths"; }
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
                if ((parent != null) && typeof(DomainLegacyMulticastLink).IsAssignableFrom(parent.GetType()))
                {
                    return ((DomainLegacyMulticastLink)parent).FloodingPathsCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Assigning through SetValue goes to the FloodingPaths setter, so a null list or a list
        /// with different bounds throws there.
        /// </summary>
        class FloodingPathsFieldDescriptor : FieldDescriptor<BoundedList<DomainLegacyMulticastPath>>
        {
            public override string ShortName
            {
                get { return "FloodingPaths"; }
            }

            public override string LongName
            {
                get { return "Flooding Paths"; }
            }

            public override string Description
            {
                get { return "Flooding paths and rules"; }
            }

            /// <summary>
            /// The 4 matches the second bound given to the flooding list in the link's constructor.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<DomainLegacyMulticastPath>(null, 4, new FloodingPathsFieldDescriptor());
            }

			public override BoundedList<DomainLegacyMulticastPath> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(DomainLegacyMulticastLink).IsAssignableFrom(parent.GetType()))
                {
                    return ((DomainLegacyMulticastLink)parent).FloodingPaths;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, BoundedList<DomainLegacyMulticastPath> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(DomainLegacyMulticastLink).IsAssignableFrom(parent.GetType()))
                {
                    ((DomainLegacyMulticastLink)parent).FloodingPaths = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Read-only like the flooding count, and for the same reason: the value is computed from
        /// IpmcPaths.
        /// </summary>
        class IpmcPathsCountFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "IpmcPathsCount"; }
            }

            public override string LongName
            {
                get { return "Ipmc Paths Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Ipmc Paths"; }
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
                if ((parent != null) && typeof(DomainLegacyMulticastLink).IsAssignableFrom(parent.GetType()))
                {
                    return ((DomainLegacyMulticastLink)parent).IpmcPathsCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Mirrors FloodingPathsFieldDescriptor for the IPMC list, with the same setter checks and
        /// the same 4 in GetListInfo.
        /// </summary>
        class IpmcPathsFieldDescriptor : FieldDescriptor<BoundedList<DomainLegacyMulticastPath>>
        {
            public override string ShortName
            {
                get { return "IpmcPaths"; }
            }

            public override string LongName
            {
                get { return "Ipmc Paths"; }
            }

            public override string Description
            {
                get { return "IPMC paths and rules"; }
            }

            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<DomainLegacyMulticastPath>(null, 4, new IpmcPathsFieldDescriptor());
            }

			public override BoundedList<DomainLegacyMulticastPath> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(DomainLegacyMulticastLink).IsAssignableFrom(parent.GetType()))
                {
                    return ((DomainLegacyMulticastLink)parent).IpmcPaths;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, BoundedList<DomainLegacyMulticastPath> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(DomainLegacyMulticastLink).IsAssignableFrom(parent.GetType()))
                {
                    ((DomainLegacyMulticastLink)parent).IpmcPaths = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

    }
}
