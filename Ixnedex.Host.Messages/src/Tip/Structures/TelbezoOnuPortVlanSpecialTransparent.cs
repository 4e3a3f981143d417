using System;
using System.ComponentModel;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// VLAN TLV whose mode is fixed at SpecialTransparent and which carries an ether type and a
    /// default tag.
    /// </summary>
    public class TelbezoOnuPortVlanSpecialTransparent : TelbezoOnuPortVlanTlv, IEquatable<TelbezoOnuPortVlanSpecialTransparent>
    {
        private ushort vlanEtherType;
        private VlanTag defaultTag;

        public TelbezoOnuPortVlanSpecialTransparent()
            : base()
        {
            vlanEtherType = 0;
            defaultTag = new VlanTag();

            // The mode is written through base, because this class's own setter would not store
            // it.
            base.Mode = TelbezoOnuPortVlanMode.SpecialTransparent;
        }
        public TelbezoOnuPortVlanSpecialTransparent(ushort vlanEtherType, Utilities.VlanTag defaultTag)
            : this()
        {
            VlanEtherType = vlanEtherType;
            // Passes through the property, so a null tag throws ArgumentNullException.
            DefaultTag = defaultTag;
        }

        /// <summary>
        /// Gets and sets the VLAN ether type
        /// </summary>
        public ushort VlanEtherType
        {
            get { return vlanEtherType; }
            set
            {
                if (value == VlanEtherType)
                    return;
                vlanEtherType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VlanEtherType"));
            }
        }

        /// <summary>
        /// Gets and sets the default VLAN tag
        /// </summary>
        public VlanTag DefaultTag
        {
            get { return defaultTag; }
            set
            {
                if (value == DefaultTag)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                defaultTag = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DefaultTag"));
            }
        }

        /// <summary>
        /// Gets the VLAN mode. It cannot be changed from <see cref="TelbezoOnuPortVlanMode.SpecialTransparent"/>.
        /// </summary>
        public override TelbezoOnuPortVlanMode Mode
        {
            get { return base.Mode; }
            // Accepts only SpecialTransparent and ignores it. Any other value throws, so the mode
            // can never change.
            set
            {
                if (value != TelbezoOnuPortVlanMode.SpecialTransparent)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SpecialTransparent");
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="TelbezoOnuPortVlanTlv"/> is equal to this instance.
        /// </summary>
        public bool Equals(TelbezoOnuPortVlanSpecialTransparent other)
        {
            if (other == null)
                return false;

            if (!base.Equals(other))
                return false;

            if (!vlanEtherType.Equals(other.vlanEtherType))
                return false;

            if (!defaultTag.Equals(other.defaultTag))
                return false;
            return true;
        }
        /// <summary>
        /// Determines whether the specified <see cref="TelbezoOnuPortVlanTlv"/> is equal to this instance.
        /// </summary>
        public override bool Equals(TelbezoOnuPortVlanTlv other)
        {
            // The type check makes this unequal to other VLAN TLV kinds, even when their base
            // fields match.
            return other != null && (typeof(TelbezoOnuPortVlanSpecialTransparent).IsAssignableFrom(other.GetType())) && Equals((TelbezoOnuPortVlanSpecialTransparent)other);
        }

        #region IBytePackable Members

        /// <summary>
        /// Packs this object's members into the given <paramref name="writer"/>.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // BinaryWriter writes the ushort in little-endian order. The ether type comes before
            // the tag, the same order that UnpackClassifiedFields reads them.
            writer.Write(vlanEtherType);
            defaultTag.Pack(writer);

        }
        public TelbezoOnuPortVlanSpecialTransparent CloneSpecific()
        {
            // The constructor already sets the mode, so only the two specific fields need copying.
            var ret = new TelbezoOnuPortVlanSpecialTransparent();
            ret.VlanEtherType = vlanEtherType;
            ret.DefaultTag = defaultTag.Clone();
            return ret;
        }

        /// <summary>
        /// Returns calculated size of packed data
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var length = 0;
            length += 2; // VlanEtherType
            // The default tag is counted as 2 bytes, which must match VlanTag.Pack. That gives 4
            // specific bytes in total.
            length += 2; // DefaultTag
            return length;
        }
        /// <summary>
        /// Unpacks data that is determined by the parent object.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                VlanEtherType = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VlanEtherType");
            }
            try
            {
                // Unpacks into the existing tag in place, so no DefaultTag change event is raised.
                defaultTag.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DefaultTag");
            }
        }

        #endregion
        #region ICloneable Members

        /// <summary>
        /// Clone method
        /// </summary>
        /// <returns>An exact copy of the object, is not set to readonly: can alter values.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
}
