/*
 * Represents one per-VLAN statistics record, a VLAN tag paired with a 32-bit count, that can be
 * packed to and unpacked from a binary stream, cloned and compared by value.
 * PassThroughStatsParams builds its trailing list from these records: it calls Unpack on a new
 * instance for each record until the stream ends, and sums each record's GetByteLength. The
 * descriptor beside the class exposes the tag and the count to the message framework by name,
 * through accessors that check the parent's type.
 */
using System;

using System.IO;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class PassThroughStatsVlan : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<PassThroughStatsVlan>
    {
        /// <summary>
        /// Never null. The parameterless constructor sets it and the Vlan setter guards it.
        /// </summary>
        private Utilities.VlanTag vlan;
        private UInt32 count;

        public PassThroughStatsVlan()
        {
            this.vlan = new Utilities.VlanTag();
            this.count = 0;
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so the tag is already non-null before the
        /// setters run. Passing a null tag still throws ArgumentNullException from the Vlan setter.
        /// </summary>
        public PassThroughStatsVlan(Utilities.VlanTag vlan, UInt32 count)
            : this()
        {
            this.Vlan = vlan;
            this.Count = count;
        }

        #region Public Properties
        public Utilities.VlanTag Vlan
        {
            get { return this.vlan; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                this.vlan = value;
            }
        }
        public UInt32 Count { get { return this.count; } set { this.count = value; } }
        #region Explicit Interface Implementation
        #endregion
        #endregion

        #region IEquatable<PassThroughStatsVlan> Members
        public bool Equals(PassThroughStatsVlan other)
        {
            if (other == null)
                return false;
            // Compares the tags with VlanTag.Equals and the counts by value. A null other returns
            // false.
            return this.Vlan.Equals(other.Vlan) && this.Count.Equals(other.Count);
        }
        #endregion
        #region IPackable Members
        /// <summary>
        /// Packs the tag first, then the count as four bytes. Unpack reads them back in the same
        /// order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Vlan.Pack(writer);
            writer.Write(this.Count);
        }
        #endregion
        #region ICloneable Members
        public PassThroughStatsVlan Clone()
        {
            PassThroughStatsVlan cloneObject = new PassThroughStatsVlan();
            // Assigns the result of the tag's own Clone rather than the original reference.
            cloneObject.Vlan = this.Vlan.Clone();
            cloneObject.Count = this.Count;
            return cloneObject;
        }
        #endregion
        #region IHasByteLength Members
        /// <summary>
        /// Fixed at 6 bytes: 2 for the tag and 4 for the count. This matches what Pack writes only
        /// while VlanTag packs into exactly two bytes.
        /// </summary>
        public int GetByteLength()
        {
            int result = 0;
            result += 2;
            result += 4;
            return result;
        }
        #endregion
        #region IUnpackable Members

        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the existing tag object in place, then reads the count.
            this.Vlan.Unpack(reader);
            this.Count = reader.ReadUInt32();
        }
        #endregion
        #region ICloneable Members
        object ICloneable.Clone() { return this.Clone(); }
        #endregion
    }
    sealed class PassThroughStatsVlanDescriptor : StructureDescriptor<PassThroughStatsVlan>
    {
        public override string ShortName { get { return "PassThroughStatsVlan"; } }
        public override string LongName { get { return "Pass Through Stats Vlan"; } }
        public override string Description { get { return "Pass-through statistics (per VLAN)"; } }
        public override ICategory Category { get { return Categories.Orphan; } }
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new VlanFieldDescriptor(),
                new CountFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets and sets the tag on a PassThroughStatsVlan parent. Setting null fails in the Vlan
        /// setter after the parent checks pass.
        /// </summary>
        sealed class VlanFieldDescriptor : FieldDescriptor<Utilities.VlanTag>
        {
            public override string ShortName { get { return "Vlan"; } }
            public override string LongName { get { return "Vlan"; } }
            public override string Description { get { return "VLAN tag"; } }

            public override Utilities.VlanTag GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughStatsVlan).IsAssignableFrom(parent.GetType()))
                    return ((PassThroughStatsVlan)parent).Vlan;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, Utilities.VlanTag value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughStatsVlan).IsAssignableFrom(parent.GetType()))
                    ((PassThroughStatsVlan)parent).Vlan = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Gets and sets the 32-bit count with the same null and type checks on the parent.
        /// </summary>
        sealed class CountFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName { get { return "Count"; } }
            public override string LongName { get { return "Count"; } }
            public override string Description { get { return "Number of frames dropped/forwarded by software"; } }

            public override UInt32 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughStatsVlan).IsAssignableFrom(parent.GetType()))
                    return ((PassThroughStatsVlan)parent).Count;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(PassThroughStatsVlan).IsAssignableFrom(parent.GetType()))
                    ((PassThroughStatsVlan)parent).Count = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
