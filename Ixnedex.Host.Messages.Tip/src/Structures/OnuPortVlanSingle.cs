/*
 * Holds one port VLAN setting (an ingress tag, a translated tag, ingress and egress modification
 * modes and a reserved byte) and converts it to and from a fixed seven-byte binary layout. Pack
 * and Unpack walk the five fields in the same order, so a packed value reads back into an equal
 * one. GetByteLength reports the size those two methods use, and Equals and Clone cover the same
 * five fields.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OnuPortVlanSingle : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OnuPortVlanSingle>
    {
        #region Fields

        private Utilities.VlanTag ingressVlan;
        private Utilities.VlanTag translatedVlan;
        private OnuPortVlanMod ingressMod;
        private OnuPortVlanMod egressMod;
        private Byte reserved;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates fresh tags so that Pack, Unpack and Clone can call the tag methods without a
        /// null check. Both modes start as PassUnmodified and the reserved byte starts as 0.
        /// </summary>
        public OnuPortVlanSingle()
        {
            this.ingressVlan = new Utilities.VlanTag();
            this.translatedVlan = new Utilities.VlanTag();
            this.ingressMod = OnuPortVlanMod.PassUnmodified;
            this.egressMod = OnuPortVlanMod.PassUnmodified;
            this.reserved = 0;
        }

        #endregion

        #region Properties

        public Utilities.VlanTag IngressVlan
        {
            get { return this.ingressVlan; }
            // Null is rejected so the field keeps a non-null tag, as the constructor set it.
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                this.ingressVlan = value;
            }
        }
        public Utilities.VlanTag TranslatedVlan
        {
            get { return this.translatedVlan; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                this.translatedVlan = value;
            }
        }
        public OnuPortVlanMod IngressMod
        {
            get { return this.ingressMod; }
            set { this.ingressMod = value; }
        }
        public OnuPortVlanMod EgressMod
        {
            get { return this.egressMod; }
            set { this.egressMod = value; }
        }
        public Byte Reserved
        {
            get { return this.reserved; }
            set { this.reserved = value; }
        }

        #endregion

        #region Methods

        public Boolean Equals(OnuPortVlanSingle other)
        {
            // Casting to Object forces a reference check against null, so a null argument returns
            // false instead of throwing.
            if (((Object)other) == null)
                return false;
            // The tags are compared through Object.Equals, so the result depends on how VlanTag
            // defines equality.
            if (!((Object)this.IngressVlan).Equals(other.IngressVlan))
                return false;
            if (!((Object)this.TranslatedVlan).Equals(other.TranslatedVlan))
                return false;
            if (!((Object)this.IngressMod).Equals(other.IngressMod))
                return false;
            if (!((Object)this.EgressMod).Equals(other.EgressMod))
                return false;
            if (!this.Reserved.Equals(other.Reserved))
                return false;
            return true;
        }
        public override void Pack(BinaryWriter writer)
        {
            this.IngressVlan.Pack(writer);
            this.TranslatedVlan.Pack(writer);
            writer.Write((Byte)this.IngressMod);
            writer.Write((Byte)this.EgressMod);
            writer.Write(this.Reserved);
        }
        public OnuPortVlanSingle Clone()
        {
            OnuPortVlanSingle output = new OnuPortVlanSingle();
            output.IngressVlan = this.IngressVlan.Clone();
            output.TranslatedVlan = this.TranslatedVlan.Clone();
            output.IngressMod = this.IngressMod;
            output.EgressMod = this.EgressMod;
            output.Reserved = this.Reserved;
            return output;
        }
        /// <summary>
        /// Sums 2 bytes for each tag plus one byte each for the two modes and the reserved field: 2
        /// + 2 + 1 + 1 + 1 = 7.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 byteLength = 0;
            byteLength += 2;
            byteLength += 2;
            byteLength += 1;
            byteLength += 1;
            byteLength += 1;
            return byteLength;
        }
        public override void Unpack(BinaryReader reader)
        {
            // Fills the existing tag objects in place rather than replacing them, and reads the
            // fields in the order Pack wrote them.
            this.IngressVlan.Unpack(reader);
            this.TranslatedVlan.Unpack(reader);
            // Each mode is stored as a single byte and cast back to the enumeration.
            this.IngressMod = (OnuPortVlanMod)reader.ReadByte();
            this.EgressMod = (OnuPortVlanMod)reader.ReadByte();
            this.Reserved = reader.ReadByte();
        }
        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
