using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Pass through statistics (per VLAN)
    /// </summary>
    public class PassThroughStatsVlan : PackableNotifyBase, ICustomType, IEquatable<PassThroughStatsVlan>
    {
        private VlanTag vlan;
        private uint count;

        /// <summary>
        /// Initializes a new instance of the <see cref="PassThroughStatsVlan"/> class.
        /// </summary>
        public PassThroughStatsVlan()
        {
            // Starts with a non-null tag because the Vlan setter rejects null and Unpack writes
            // into this instance in place.
            vlan = new VlanTag();
            count = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PassThroughStatsVlan"/> class
        /// with the specified parameters.
        /// </summary>
        public PassThroughStatsVlan(
            VlanTag vlan, 
            uint count)
            : this()
        {
            this.Vlan = vlan;
            this.Count = count;
        }

        /// <summary>
        /// VLAN tag
        /// </summary>
        public VlanTag Vlan
        {
            get { return vlan; }
            set
            {
                // The comparison here is by reference, not through VlanTag equality, so assigning
                // an equal but separate tag still replaces the field and notifies.
                if (value == Vlan) return;
                // Null is rejected because Pack, Equals and Clone all dereference Vlan without
                // checking.
                if (value == null)
                    throw new ArgumentNullException();

                vlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vlan"));
            }
        }

        /// <summary>
        /// Number of frames dropped/forwarded by software
        /// </summary>
        public uint Count
        {
            get { return count; }
            set
            {
                if (value == Count) return;
                count = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            }
        }

        #region IEquatable<PassThroughStatsVlan> Members

        /// <summary>
        /// Determines whether the specified <see cref="PassThroughStatsVlan"/> object is equal to the current instance.
        /// </summary>
        public bool Equals(PassThroughStatsVlan other)
        {
            if (other == null)
                return false;

            // The tag is compared by value with VlanTag.Equals, unlike the reference check in the
            // setter.
            if (!Vlan.Equals(other.Vlan))
                return false;
            
            return Count.Equals(other.Count);                    
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Packs the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is the 2-byte tag followed by the 4-byte count, 6 bytes in all, and
            // Unpack reads in the same order.
            Vlan.Pack(writer);
            writer.Write(Count);
        }

        #endregion
        
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        public PassThroughStatsVlan Clone()
        {
            PassThroughStatsVlan clone = new PassThroughStatsVlan();
            
            // The tag is cloned so that editing the copy does not change the original.
            clone.Vlan = Vlan.Clone();
            clone.Count = Count;
            return clone;
        }

        /// <summary>
        /// Gets the length in bytes.
        /// </summary>
        public int GetByteLength()
        {
            // A fixed 6 bytes: for example, ten entries take 60 bytes.
            int byteLength = 0;

            // Pass Through Stats Vlan type = VlanTag, raw length = 2
            byteLength += 2;
            // type = uint, raw length = 4
            byteLength += 4;
            return byteLength;
        }

        /// <summary>
        /// Unpack this structure
        /// </summary>
        /// <exception cref="MessageUnpackException">If there is trouble reading the
        /// data.</exception>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The tag is filled in place on the existing instance, so no Vlan change
                // notification is raised by this step.
                Vlan.Unpack(reader);
            }
            catch (Exception)
            {
                // Failures are reported by field name so the caller can tell where the data ran
                // out.
                throw new MessageUnpackException("Vlan");
            }

            try
            {
                Count = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Count");
            }
        }

        /// <summary>
        /// Creates a new object that is a deep-copy of this instance.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }

    /// <summary>
    /// Placed in the Orphan category, so it is described separately rather than under a message
    /// group.
    /// </summary>
    internal class PassThroughStatsVlanDescriptor : StructureDescriptor<PassThroughStatsVlan>
    {
        public PassThroughStatsVlanDescriptor()
            : base("PassThroughStatsVlan", "Pass Through Stats Vlan", "Pass-through statistics (per VLAN)", Categories.Orphan)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new PassThroughStatsVlan_VlanFieldDescriptor(), new PassThroughStatsVlan_CountFieldDescriptor() };
        }
    }

    # region Field Descriptors

    class PassThroughStatsVlan_VlanFieldDescriptor : FieldDescriptor<VlanTag, PassThroughStatsVlan>
    {
        public PassThroughStatsVlan_VlanFieldDescriptor()
            : base("Vlan", "Vlan", "VLAN tag")
        {
        }

        public override VlanTag GetValue(PassThroughStatsVlan parent)
        {
            return parent.Vlan;
        }

        public override void SetValue(PassThroughStatsVlan parent, VlanTag value)
        {
            parent.Vlan = value;
        }
    }

    class PassThroughStatsVlan_CountFieldDescriptor : FieldDescriptor<UInt32, PassThroughStatsVlan>
    {
        public PassThroughStatsVlan_CountFieldDescriptor()
            : base("Count", "Count", "Number of frames dropped/forwarded by software")
        {
        }

        public override UInt32 GetValue(PassThroughStatsVlan parent)
        {
            return parent.Count;
        }

        public override void SetValue(PassThroughStatsVlan parent, UInt32 value)
        {
            parent.Count = value;
        }
    }

    # endregion
}
