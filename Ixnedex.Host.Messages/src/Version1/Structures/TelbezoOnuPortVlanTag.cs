using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// A set of parameters to declare the TELBEZO ONU Port VLAN mode to 'Tag'.  Contains element types and subelement instances required to represent a TELBEZO ONU Port VLAN Tag
    ///  This type of parameter is usually the child of a list, in which case the standard container elements are ignored and only the data is used.
    /// </summary>
    public class TelbezoOnuPortVlanTag : TelbezoOnuPortVlanTlv, IEquatable<TelbezoOnuPortVlanTag>
    {
        /// <summary>
        /// Constructs an object copy of the structure's parameters.  Sets all primitives to their most sensable defaults and defaults object fields to new instances.
        /// </summary>
        public TelbezoOnuPortVlanTag()
            : base()
        {
            this.vlanEtherType = 0;
          	// VlanTag starts as a new instance so Pack and Unpack never see null. The setter also
          	// refuses null.
          	this.vlanTag = new VlanTag();
            // Sets the base field directly because this class's Mode setter stores nothing.
            base.Mode = TelbezoOnuPortVlanMode.Tag;
        }

        /// <summary>
        /// Constructs a copy of the structure parameters with the specified values.  Used for easier declaration of the structures, particularly
        ///  when trying to avoid copy-paste of the parameter declarations.  It is recommended you use this constructor if possible.
        /// </summary>
        /// <param name="vlanEtherType">The VLAN EtherType</param>
        /// <param name="vlanTag">The VLAN tag</param>
        public TelbezoOnuPortVlanTag(ushort vlanEtherType, VlanTag vlanTag)
			:this ()
        {
            this.VlanEtherType = vlanEtherType;
            this.VlanTag = vlanTag;
        }

        private ushort vlanEtherType;
        private VlanTag vlanTag;

        /// <summary>
        /// Accesses the value of VlanEtherType.
        /// </summary>
        public ushort VlanEtherType
        {
            get
            {
                return this.vlanEtherType;
            }
            set
            {
                if (value == this.VlanEtherType)
                {
                    // No Change, ignore.
                    return;
                }
                this.vlanEtherType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VlanEtherType"));
            }
        }

        /// <summary>
        /// Accesses the instance of VlanTag.
        /// </summary>
        public VlanTag VlanTag
        {
            get
            {
                return this.vlanTag;
            }
            set
            {
                // The reference is compared before the null check, so assigning null while the
                // field already holds null would pass silently. The constructor prevents that
                // state.
                if (value == this.VlanTag)
                {
                    // No Change, ignore.
                    return;
                }
				if (value == null)
				{
					throw new ArgumentNullException();
				}
                this.vlanTag = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VlanTag"));
            }
        }

        /// <summary>
        /// This accessor is inherited from the base structure type and cannot be changed from Tag.
        /// </summary>
        public override TelbezoOnuPortVlanMode Mode
        {
            get
            {
                return base.Mode;
            }
            set
            {
                // Tag is accepted but not stored, because Mode already holds Tag from
                // construction. Any other value throws.
                if (value != TelbezoOnuPortVlanMode.Tag)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Tag");
                }
            }
        }

        #region IEquatable<TelbezoOnuPortVlanTag> Members

        /// <summary>
        /// Computes if the supplied TelbezoOnuPortVlanTag instance contains the same parameters as this instance.
        /// </summary>
        /// <param name="other">The TelbezoOnuPortVlanTag to compare to</param>
        /// <returns>True if the instances are the same</returns>
        public bool Equals(TelbezoOnuPortVlanTag other)
        {
            if (other == null) return false;
            // The base comparison runs first, and VlanTag comparison relies on VlanTag being
            // non-null.
            if (base.Equals(other) &&
                this.VlanEtherType.Equals(other.VlanEtherType) &&
                this.VlanTag.Equals(other.VlanTag))
            {
                return true;
            }

            return false;
        }

        #endregion
        #region IEquatable<TelbezoOnuPortVlanTlv> Members

        /// <summary>
        /// Automatically called by TelbezoOnuPortVlanTlv.Equals(TelbezoOnuPortVlanTlv).  Implementation not intended for direct use.
        /// </summary>
        /// <param name="other">The TelbezoOnuPortVlanTlv to compare to</param>
        /// <returns>True if the instances are the same</returns>
        public override bool Equals(TelbezoOnuPortVlanTlv other)
        {
            // IsAssignableFrom also admits subclasses, so a derived tag still compares by these
            // fields.
            return (other != null && (typeof(TelbezoOnuPortVlanTag).IsAssignableFrom(other.GetType())) && Equals((TelbezoOnuPortVlanTag)other));
        }

        #endregion
        #region IBytePackable Members

        /// <summary>
        /// Will pack all the structure's parameters and store them to the provided binary buffer.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Order is base fields, then a 2-byte EtherType, then the tag. Unpack must read in the
            // same order.
            base.Pack(writer);
			writer.Write(VlanEtherType);
			this.VlanTag.Pack(writer);
        }
        #endregion
        #region ICloneable<TelbezoOnuPortVlanTag> Members

        /// <summary>
        /// Creates and returns a copy of the structure.
        /// </summary>
        /// <returns>The clone</returns>
        public TelbezoOnuPortVlanTag CloneSpecific()
        {
            // Mode is not copied because the constructor already sets it to Tag. VlanTag is
            // deep-copied.
            return new TelbezoOnuPortVlanTag
            {
				VlanEtherType = this.VlanEtherType,
				VlanTag = this.VlanTag.Clone(),
            };
        }
        #endregion

        protected override int GetSpecificByteLength()
        {
            int numBytes = 0;
			numBytes += 2;
            // Counts 2 bytes for the EtherType and assumes VlanTag packs to 2 bytes. Example: 2 +
            // 2 = 4 bytes after the base fields.
            numBytes += 2;
            return numBytes;
        }

        /// <summary>
        /// Reads only the fields after the classifier, which the base class has already consumed.
        /// The order matches Pack.
        /// </summary>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            try
            {
				this.VlanEtherType = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VlanEtherType");
            }

            try
            {
                // Unpacks into the existing VlanTag instance rather than replacing it, so no
                // change event is raised for VlanTag.
                this.VlanTag.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VlanTag");
            }
        }

        #region ICloneable Members

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion
    }
}
