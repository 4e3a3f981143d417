/*
 * Models one multicast link, an allocation option plus two bounded lists of
 * DomainLegacyMulticastPath (flooding paths and IPMC paths), and converts it to and from a byte
 * stream. The wire layout is a 2-byte AllocOption, a 1-byte flooding count, the flooding paths, a
 * 1-byte IPMC count, then the IPMC paths. Pack, GetByteLength and Unpack all walk that order and
 * have to change together. The descriptor classes expose the same five fields in that order, with
 * the two counts read-only because they derive from the list lengths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.ComponentModel.Design;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Provisioning for a single multicast link in a domain
    /// </summary>
    public class DomainLegacyMulticastLink : PackableNotifyBase, ICustomType, IBytePackable, ICloneable, IEquatable<DomainLegacyMulticastLink>
    {
        private DomainLinkAllocOption allocOption;
        private BoundedList<DomainLegacyMulticastPath> floodingPaths;
        private BoundedList<DomainLegacyMulticastPath> ipmcPaths;

        public DomainLegacyMulticastLink()
        {
            this.allocOption = DomainLinkAllocOption.UseBroadcast;
            // Both lists get the same bounds, and the property setters later insist that any
            // replacement list carries identical MinimumEntries and MaximumEntries.
            this.floodingPaths = new BoundedList<DomainLegacyMulticastPath>(-1, 4);
            this.ipmcPaths = new BoundedList<DomainLegacyMulticastPath>(-1, 4);

        }

        /// <summary>
        /// Runs the default constructor first so the bounded lists exist. It then appends the given
        /// paths to those lists instead of replacing them, so the bounds set there stay in force.
        /// </summary>
        public DomainLegacyMulticastLink(DomainLinkAllocOption allocOption, IEnumerable<DomainLegacyMulticastPath> floodingPaths, IEnumerable<DomainLegacyMulticastPath> ipmcPaths) : this()
        {
            this.AllocOption = allocOption;
            this.FloodingPaths.AddRange(floodingPaths);
            this.IpmcPaths.AddRange(ipmcPaths);
        }

        /// <summary>
        /// Same as the previous overload, except that IPMC paths can be passed inline as params
        /// arguments.
        /// </summary>
        public DomainLegacyMulticastLink(DomainLinkAllocOption allocOption, IEnumerable<DomainLegacyMulticastPath> floodingPaths, params DomainLegacyMulticastPath[] ipmcPaths) : this()
        {
            this.AllocOption = allocOption;
            this.FloodingPaths.AddRange(floodingPaths);
            this.IpmcPaths.AddRange(ipmcPaths);
        }

        public DomainLinkAllocOption AllocOption
        {
            get { return this.allocOption; }
            set
            {
                if (value == this.AllocOption) return;
                allocOption = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AllocOption"));
            }
        }

        /// <summary>
        /// The flooding paths and rules in this link, raw 8-bit unsigned integer count
        /// </summary>
        public byte FloodingPathsCount
        {
            // Truncating cast of the list length. Pack writes this byte ahead of the entries, so
            // the list must hold at most 255 entries for the count to describe what follows.
            get { return (byte)this.FloodingPaths.Count; }
        }

        /// <summary>
        /// The flooding paths and rules in this link
        /// </summary>
        public BoundedList<DomainLegacyMulticastPath> FloodingPaths
        {
            get { return this.floodingPaths; }
            set
            {
                if (value == this.FloodingPaths) return;
                if (value == null) throw new ArgumentNullException();
                // Rejects a list whose bounds differ from the current one, so the limits chosen in
                // the constructor survive replacement. Clone depends on BoundedList.Clone keeping
                // them, or this throws ArgumentException.
                if (value.MinimumEntries != this.floodingPaths.MinimumEntries || value.MaximumEntries != this.floodingPaths.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                floodingPaths = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FloodingPaths"));
            }
        }

        /// <summary>
        /// The ipmc paths and rules in this link, raw 8-bit unsigned integer count
        /// </summary>
        public byte IpmcPathsCount
        {
            get { return (byte)this.IpmcPaths.Count; }
        }

        /// <summary>
        /// The ipmc paths and rules in this link
        /// </summary>
        public BoundedList<DomainLegacyMulticastPath> IpmcPaths
        {
            get { return this.ipmcPaths; }
            set
            {
                if (value == this.IpmcPaths) return;
                if (value == null) throw new ArgumentNullException();
                // Same bounds rule as FloodingPaths.
                if (value.MinimumEntries != this.ipmcPaths.MinimumEntries || value.MaximumEntries != this.ipmcPaths.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                ipmcPaths = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IpmcPaths"));
            }
        }


        public bool Equals(DomainLegacyMulticastLink other)
        {
            if (other == null) return false;
            // Lists compare by contents through EntriesEqual rather than by reference, and
            // AllocOption must also match.
            return this.AllocOption.Equals(other.AllocOption) &&
             this.FloodingPaths.EntriesEqual(other.FloodingPaths) &&
             this.IpmcPaths.EntriesEqual(other.IpmcPaths);
        }


        public override void Pack(BinaryWriter writer)
        {
            // AllocOption is written as an unsigned 16-bit value, the 2 bytes counted first in
            // GetByteLength. Each count byte precedes its list so Unpack knows how many paths to
            // read.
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

        public DomainLegacyMulticastLink Clone()
        {
            DomainLegacyMulticastLink clone = new DomainLegacyMulticastLink();
            clone.AllocOption = this.AllocOption;
            // Assigns through the setters, so the cloned lists must keep the original bounds;
            // AllocOption is an enum and is copied by value.
            clone.FloodingPaths = this.FloodingPaths.Clone();
            clone.IpmcPaths = this.IpmcPaths.Clone();
            return clone;
        }

        public int GetByteLength()
        {
            // Mirrors Pack: 2 for AllocOption, 1 for each count byte, plus each path's own
            // reported length. With hypothetical 5-byte paths, two flooding paths and one IPMC
            // path give 2 + 1 + 10 + 1 + 5 = 19 bytes. With both lists empty the result is 4.
            int size = 0;
            size += 2;
            size += 1;
            for (int i = 0; i < this.FloodingPaths.Count; i++)
            {
                size += ((IHasByteLength)this.FloodingPaths[i]).GetByteLength();
            }
            size += 1;
            for (int i = 0; i < this.IpmcPaths.Count; i++)
            {
                size += ((IHasByteLength)this.IpmcPaths[i]).GetByteLength();
            }
            return size;
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The raw number is cast with no range check, so a value matching no named member
                // is stored as it is. The assignment goes through the setter and can raise
                // PropertyChanged.
                this.AllocOption = (DomainLinkAllocOption)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AllocOption");
            }
            // Any read failure here, including a stream that ends early, becomes a
            // MessageUnpackException naming the count field.
            byte numFloodingPaths = 0;
            try
            {
                numFloodingPaths = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FloodingPathsCount");
            }

            try
            {
                // Clears and refills the existing list in place, so the FloodingPaths setter is
                // not used and no PropertyChanged fires for it. The loop stops once the list
                // length reaches the count just read, and a count of 0 leaves the list empty.
                this.FloodingPaths.Clear();
                while (this.FloodingPaths.Count < numFloodingPaths)
                {
                    DomainLegacyMulticastPath fieldInst = new DomainLegacyMulticastPath();
                    fieldInst.Unpack(reader);
                    this.FloodingPaths.Add(fieldInst);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only a MessageUnpackException from a nested path is wrapped, with the list name
                // prefixed to the inner FailurePath; other exceptions, such as one from Add, pass
                // through unchanged.
                throw new MessageUnpackException("FloodingPaths", ex.FailurePath);
            }
            byte numIpmcPaths = 0;
            try
            {
                numIpmcPaths = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IpmcPathsCount");
            }

            try
            {
                // Same clear-and-refill as the flooding list, reading exactly numIpmcPaths entries
                // after the IPMC count byte.
                this.IpmcPaths.Clear();
                while (this.IpmcPaths.Count < numIpmcPaths)
                {
                    DomainLegacyMulticastPath fieldInst = new DomainLegacyMulticastPath();
                    fieldInst.Unpack(reader);
                    this.IpmcPaths.Add(fieldInst);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("IpmcPaths", ex.FailurePath);
            }
        }

        #region Interface Implementations
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }

    /// <summary>
    /// Registers the structure under the Domain category; GetFields returns new descriptors in the
    /// same order as the wire layout.
    /// </summary>
    internal class DomainLegacyMulticastLinkDescriptor : StructureDescriptor<DomainLegacyMulticastLink>
    {
        public DomainLegacyMulticastLinkDescriptor() : base("DomainLegacyMulticastLink", "Domain Legacy Multicast Link", "Provisioning for a single multicast link in a domain", Categories.Domain, null) { }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new DomainLegacyMulticastLink_AllocOptionFieldDescriptor(),
                new DomainLegacyMulticastLink_FloodingPathsCountFieldDescriptor(),
                new DomainLegacyMulticastLink_FloodingPathsFieldDescriptor(),
                new DomainLegacyMulticastLink_IpmcPathsCountFieldDescriptor(),
                new DomainLegacyMulticastLink_IpmcPathsFieldDescriptor(),
            };
        }

    }

    internal class DomainLegacyMulticastLink_AllocOptionFieldDescriptor : FieldDescriptor<DomainLinkAllocOption, DomainLegacyMulticastLink>
    {
        public DomainLegacyMulticastLink_AllocOptionFieldDescriptor() : base("AllocOption", "Alloc Option", "Link allocation option") {}

        public override DomainLinkAllocOption GetValue(DomainLegacyMulticastLink parent)
        {
            return parent.AllocOption;
        }

        public override void SetValue(DomainLegacyMulticastLink parent, DomainLinkAllocOption value)
        {
            parent.AllocOption = value;
        }

    }

    /// <summary>
    /// Read-only view of FloodingPathsCount. CanSetValue is false because the count follows from
    /// the list and is not stored separately.
    /// </summary>
    internal class DomainLegacyMulticastLink_FloodingPathsCountFieldDescriptor : FieldDescriptor<byte, DomainLegacyMulticastLink>
    {
        public DomainLegacyMulticastLink_FloodingPathsCountFieldDescriptor() : base("FloodingPathsCount", "Flooding Paths Count", "Number of elements in Flooding Paths") {}

        public override bool CanSetValue {
            get { return false; }
        }
        public override byte GetValue(DomainLegacyMulticastLink parent)
        {
            return parent.FloodingPathsCount;
        }

    }

    internal class DomainLegacyMulticastLink_FloodingPathsFieldDescriptor : FieldDescriptor<BoundedList<DomainLegacyMulticastPath>, DomainLegacyMulticastLink>
    {
        public DomainLegacyMulticastLink_FloodingPathsFieldDescriptor() : base("FloodingPaths", "Flooding Paths", "Flooding paths and rules") {}

        public override IListFieldInfo GetListInfo()
        {
            // Ties the list to its count field; the 4 here matches the second bound given to the
            // BoundedList in the constructor.
            return new ListFieldInfo<DomainLegacyMulticastPath>(null, 4, new DomainLegacyMulticastLink_FloodingPathsCountFieldDescriptor(), null);
        }

        public override BoundedList<DomainLegacyMulticastPath> GetValue(DomainLegacyMulticastLink parent)
        {
            return parent.FloodingPaths;
        }

        public override void SetValue(DomainLegacyMulticastLink parent, BoundedList<DomainLegacyMulticastPath> value)
        {
            // Goes through the FloodingPaths setter, so a null value or a list with different
            // bounds is rejected.
            parent.FloodingPaths = value;
        }

    }

    /// <summary>
    /// Read-only count of IPMC paths, derived from the list in the same way as the flooding count.
    /// </summary>
    internal class DomainLegacyMulticastLink_IpmcPathsCountFieldDescriptor : FieldDescriptor<byte, DomainLegacyMulticastLink>
    {
        public DomainLegacyMulticastLink_IpmcPathsCountFieldDescriptor() : base("IpmcPathsCount", "Ipmc Paths Count", "Number of elements in Ipmc Paths") {}

        public override bool CanSetValue {
            get { return false; }
        }
        public override byte GetValue(DomainLegacyMulticastLink parent)
        {
            return parent.IpmcPathsCount;
        }

    }

    internal class DomainLegacyMulticastLink_IpmcPathsFieldDescriptor : FieldDescriptor<BoundedList<DomainLegacyMulticastPath>, DomainLegacyMulticastLink>
    {
        public DomainLegacyMulticastLink_IpmcPathsFieldDescriptor() : base("IpmcPaths", "Ipmc Paths", "IPMC paths and rules") {}

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<DomainLegacyMulticastPath>(null , 4, new DomainLegacyMulticastLink_IpmcPathsCountFieldDescriptor(), null);
        }

        public override BoundedList<DomainLegacyMulticastPath> GetValue(DomainLegacyMulticastLink parent)
        {
            return parent.IpmcPaths;
        }

        public override void SetValue(DomainLegacyMulticastLink parent, BoundedList<DomainLegacyMulticastPath> value)
        {
            // The same setter checks as for FloodingPaths apply to IPMC lists.
            parent.IpmcPaths = value;
        }

    }

}
