/*
 * Holds one VLAN tag translation: an old EtherType and tag mapped to a new EtherType and tag. The
 * binary layout is fixed. Pack writes old type, old tag, new type, new tag; Unpack reads them in
 * the same order; and GetByteLength reports 8 bytes. Properties raise PropertyChanged only on real
 * changes, and the tag setters reject null, so both tags are always present after construction.
 * Clone deep-copies the tags, and Equals compares all four values.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class TelbezoOnuPortVlanTranslation : PackableNotifyBase, ICustomType, IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, ICloneable, IEquatable<TelbezoOnuPortVlanTranslation>
    {
        #region Fields
        private UInt16 vlanEtherTypeOld;
        private VlanTag vlanTagOld;
        private UInt16 vlanEtherTypeNew;
        private VlanTag vlanTagNew;
        #endregion
        /// <summary>
        /// Defaults are 0 for both EtherTypes and new empty VlanTag instances, so Pack never meets
        /// a null tag.
        /// </summary>
        public TelbezoOnuPortVlanTranslation() :
            base()
        {
            this.vlanEtherTypeOld = 0;
            this.vlanTagOld = new VlanTag();
            this.vlanEtherTypeNew = 0;
            this.vlanTagNew = new VlanTag();
        }

        /// <summary>
        /// Chains to the default constructor and then goes through the setters. A null tag
        /// therefore throws ArgumentNullException, and an EtherType of 0 raises no change
        /// notification.
        /// </summary>
        public TelbezoOnuPortVlanTranslation(UInt16 vlanEtherTypeOld, VlanTag vlanTagOld, UInt16 vlanEtherTypeNew, VlanTag vlanTagNew) :
            this()
        {
            this.VlanEtherTypeOld = vlanEtherTypeOld;
            this.VlanTagOld = vlanTagOld;
            this.VlanEtherTypeNew = vlanEtherTypeNew;
            this.VlanTagNew = vlanTagNew;
        }
        public UInt16 VlanEtherTypeOld
        {
            get { return this.vlanEtherTypeOld; }
            set
            {
                // The early return keeps PropertyChanged from firing when the value is unchanged.
                if (value == this.VlanEtherTypeOld)
                    return;
                this.vlanEtherTypeOld = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VlanEtherTypeOld"));
            }
        }
        
        public VlanTag VlanTagOld
        {
            get { return this.vlanTagOld; }
            set
            {
                if (value == this.VlanTagOld)
                    return;
                // Reached only when the value differs from the current non-null tag, so a null
                // argument always throws.
                if (value == null)
                    throw new ArgumentNullException();
                this.vlanTagOld = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VlanTagOld"));
            }
        }
        
        public UInt16 VlanEtherTypeNew
        {
            get { return this.vlanEtherTypeNew; }
            set
            {
                if (value == this.VlanEtherTypeNew)
                    return;
                this.vlanEtherTypeNew = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VlanEtherTypeNew"));
            }
        }
        
        public VlanTag VlanTagNew
        {
            get { return this.vlanTagNew; }
            set
            {
                if (value == this.VlanTagNew)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.vlanTagNew = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VlanTagNew"));
            }
        }

        /// <summary>
        /// Compares fields in wire order and returns false on the first mismatch. Tags are compared
        /// with VlanTag.Equals, not by reference.
        /// </summary>
        public bool Equals(TelbezoOnuPortVlanTranslation other)
        {
            if (other == null)
                return false;
            if (!this.VlanEtherTypeOld.Equals(other.VlanEtherTypeOld))
                return false;
            if (!this.VlanTagOld.Equals(other.VlanTagOld))
                return false;
            if (!this.VlanEtherTypeNew.Equals(other.VlanEtherTypeNew))
                return false;
            if (!this.VlanTagNew.Equals(other.VlanTagNew))
                return false;

            return true;
        }
        /// <summary>
        /// The order must stay in step with Unpack and with the 2+2+2+2 count in GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.VlanEtherTypeOld);
            this.VlanTagOld.Pack(writer);
            writer.Write(this.VlanEtherTypeNew);
            this.VlanTagNew.Pack(writer);
        }

        /// <summary>
        /// Tags are cloned so the copy shares no mutable VlanTag with the original. EtherTypes are
        /// plain values.
        /// </summary>
        public TelbezoOnuPortVlanTranslation Clone()
        {
            TelbezoOnuPortVlanTranslation that = new TelbezoOnuPortVlanTranslation();
            that.VlanEtherTypeOld = this.VlanEtherTypeOld;
            that.VlanTagOld = this.VlanTagOld.Clone();
            that.VlanEtherTypeNew = this.VlanEtherTypeNew;
            that.VlanTagNew = this.VlanTagNew.Clone();
            return that;

        }
        /// <summary>
        /// Counts 2 bytes for each UInt16 EtherType and 2 for each VlanTag, giving 8. This must
        /// change if the packed size of VlanTag changes.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 byteLength = 0;
            byteLength += 2;
            byteLength += 2;
            byteLength += 2;
            byteLength += 2;
            return byteLength;
        }
        /// <summary>
        /// Each field's failure is rewrapped with that field's name, and any inner FailurePath is
        /// dropped. Tags are unpacked into the existing instances, and fields read before a failure
        /// keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.VlanEtherTypeOld = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VlanEtherTypeOld");
            }
            try
            {
                this.VlanTagOld.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VlanTagOld");
            }
            try
            {
                this.VlanEtherTypeNew = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VlanEtherTypeNew");
            }
            try
            {
                this.VlanTagNew.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VlanTagNew");
            }
        }

        /// <summary>
        /// The explicit interface version hands back the strongly typed deep copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
