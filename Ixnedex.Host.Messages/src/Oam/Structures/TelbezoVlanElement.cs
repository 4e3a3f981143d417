/*
 * Holds a VLAN element made of a 16-bit EtherType followed by a VlanTag, packed in that order and
 * read back in the same order. Both properties raise PropertyChanged only on a change, and VlanTag
 * rejects null. The byte length is fixed at four. Clone copies the EtherType and a cloned tag, and
 * the explicit ICloneable.Clone returns the same typed copy.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoVlanElement
        :
        PackableNotifyBase,
        ICustomType,
        IBytePackable,
        IPackable,
        IHasByteLength,
        ICloneable,
        IEquatable<TelbezoVlanElement>
    {
        #region Instance Data
        //  Ether type associated with the identified vlan.
        private UInt16 etherType;

        //  Vlan 
        private Utilities.VlanTag vlanTag;
        #endregion

        public TelbezoVlanElement()
        {
            this.etherType = 0;
            // Starts with a new tag so that VlanTag is never null before a value is assigned.
            this.vlanTag = new Utilities.VlanTag();
        }

        public TelbezoVlanElement(UInt16 etherType, Utilities.VlanTag vlanTag)
            :
            this()
        {
            EtherType = etherType;
            VlanTag = vlanTag;
        }

        public UInt16 EtherType
        {
            get { return etherType; }
            set
            {
                if (value == EtherType) { return; }
                etherType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EtherType"));
            }
        }

        public Utilities.VlanTag VlanTag
        {
            get { return vlanTag; }
            set
            {
                // Reference equality is checked before null, so assigning the current tag returns
                // early; only after that does a null value throw.
                if (value == VlanTag) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                vlanTag = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VlanTag"));
            }
        }

        #region IEquatable<TelbezoVlanElement> Members
        public Boolean Equals(TelbezoVlanElement other)
        {
            if (other == null)
            {
                return false;
            }
            // Compares the tags with the tag's own Equals, which can be called because VlanTag is
            // kept non-null.
            return ( (EtherType.Equals(other.EtherType)) 
                    && ((VlanTag).Equals(other.VlanTag)) 
                    && true );
        }
        #endregion
        #region IPackable Members
        public override void Pack( BinaryWriter writer )
        {
            writer.Write((UInt16)(EtherType));
            ((Utilities.IPackable)(VlanTag)).Pack(writer);
        }
        #endregion

        #region Clone
        /// <summary>
        /// Copies this instance.
        /// </summary>
        /// <returns>A deep copy of this instance.</returns>
        public TelbezoVlanElement Clone()
        {
            TelbezoVlanElement clone = new TelbezoVlanElement();
            clone.EtherType = EtherType;
            clone.VlanTag = VlanTag.Clone();
            return clone;
        }
        #endregion

        #region IHasByteLength Members
        public Int32 GetByteLength()
        {
            Int32 length = 0;
            length += sizeof(UInt16); /* EtherType */
            // The tag is counted as a fixed 2 bytes rather than asked for its length, so the total
            // of 2 + 2 = 4 holds only while the tag packs to exactly 2 bytes.
            length += 2; /* VlanTag */
            return length;
        }
        #endregion

        #region PackableNotifyBase Memebrs
        public override void Unpack(BinaryReader reader)
        {
          // A read failure in either step is reported as a MessageUnpackException naming that
          // field. The tag is unpacked into the existing VlanTag object rather than replaced, so
          // this class raises no change event for it.
          try
          { EtherType = (UInt16)reader.ReadUInt16(); }
          catch(Exception)
          { throw new MessageUnpackException("EtherType"); }
          try
          { ((Utilities.IPackable)(VlanTag)).Unpack(reader); }
          catch(Exception)
          { throw new MessageUnpackException("VlanTag"); }
        }

        /// <summary>
        /// Implemented explicitly so that the public Clone can return the typed element while
        /// ICloneable callers still receive an object.
        /// </summary>
        Object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }
}
