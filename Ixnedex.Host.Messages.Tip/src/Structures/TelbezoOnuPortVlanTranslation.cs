namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.IO;
    using System.Linq;

    using Ixnedex.Host.MessageFramework;

    using Utilities;

    /// <summary>
    /// A single VLAN translation: an old EtherType and tag paired with a new EtherType and tag. The
    /// order of the four fields is the order on the wire.
    /// </summary>
    public sealed class TelbezoOnuPortVlanTranslation : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoOnuPortVlanTranslation>
    {
        private UInt16 vlanEtherTypeOld;
        private VlanTag vlanTagOld;
        private UInt16 vlanEtherTypeNew;
        private VlanTag vlanTagNew;

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuPortVlanTranslation"/> class.
        /// </summary>
        public TelbezoOnuPortVlanTranslation()
        {
            // Both tags start as fresh objects so that Pack, Unpack and Equals never see a null
            // tag.
            this.vlanEtherTypeOld = 0;
            this.vlanTagOld = new VlanTag();
            this.vlanEtherTypeNew = 0;
            this.vlanTagNew = new VlanTag();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuPortVlanTranslation"/> class.
        /// </summary>
        /// <param name="vlanEtherTypeOld">
        /// </param>
        /// <param name="vlanTagOld">
        /// </param>
        /// <param name="vlanEtherTypeNew">
        /// </param>
        /// <param name="vlanTagNew">
        /// </param>
        public TelbezoOnuPortVlanTranslation(UInt16 vlanEtherTypeOld, VlanTag vlanTagOld, UInt16 vlanEtherTypeNew, VlanTag vlanTagNew)
            : this()
        {
            // Assigns through the properties, so a null tag is rejected here with
            // ArgumentNullException.
            this.VlanEtherTypeOld = vlanEtherTypeOld;
            this.VlanTagOld = vlanTagOld;
            this.VlanEtherTypeNew = vlanEtherTypeNew;
            this.VlanTagNew = vlanTagNew;
        }

        /// <summary>
        /// Gets or sets VlanEtherTypeOld.
        /// </summary>
        public UInt16 VlanEtherTypeOld
        {
            get
            {
                return this.vlanEtherTypeOld;
            }

            set
            {
                this.vlanEtherTypeOld = value;
            }
        }

        /// <summary>
        /// Gets or sets VlanTagOld.
        /// </summary>
        public VlanTag VlanTagOld
        {
            get
            {
                return this.vlanTagOld;
            }

            set
            {
                // Null is refused so that Pack, Unpack and Equals can dereference the tag without
                // checks.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.vlanTagOld = value;
            }
        }

        /// <summary>
        /// Gets or sets VlanEtherTypeNew.
        /// </summary>
        public UInt16 VlanEtherTypeNew
        {
            get
            {
                return this.vlanEtherTypeNew;
            }

            set
            {
                this.vlanEtherTypeNew = value;
            }
        }

        /// <summary>
        /// Gets or sets VlanTagNew.
        /// </summary>
        public VlanTag VlanTagNew
        {
            get
            {
                return this.vlanTagNew;
            }

            set
            {
                // Null is refused for the same reason as the old tag.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.vlanTagNew = value;
            }
        }

        /// <summary>
        /// Checks if this TelbezoOnuPortVlanTranslation is equal to another TelbezoOnuPortVlanTranslation.
        /// </summary>
        /// <param name= "other">
        /// The TelbezoOnuPortVlanTranslation to compare it to.
        /// </param>
        /// <returns>
        /// True if they are equal, false otherwise.
        /// </returns>
        public bool Equals(TelbezoOnuPortVlanTranslation other)
        {
            // A null other is never equal. The fields themselves are never null because of the
            // setter checks.
            if (other == null)
            {
                return false;
            }

            // All four fields must match, compared in wire order.
            return
                this.VlanEtherTypeOld.Equals(other.VlanEtherTypeOld)
                && this.VlanTagOld.Equals(other.VlanTagOld)
                && this.VlanEtherTypeNew.Equals(other.VlanEtherTypeNew)
                && this.VlanTagNew.Equals(other.VlanTagNew);
        }

        /// <summary>
        /// Packs a binary writer with the data of this TelbezoOnuPortVlanTranslation.
        /// </summary>
        /// <param name= "writer">
        /// The writer to be packed with the data from this object.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            // Write order: old EtherType, old tag, new EtherType, new tag. It must stay in step
            // with Unpack.
            writer.Write(this.VlanEtherTypeOld);
            this.VlanTagOld.Pack(writer);
            writer.Write(this.VlanEtherTypeNew);
            this.VlanTagNew.Pack(writer);
        }

        /// <summary>
        /// Returns a duplicate TelbezoOnuPortVlanTranslation.
        /// </summary>
        /// <returns>
        /// The duplicate TelbezoOnuPortVlanTranslation.
        /// </returns>
        public TelbezoOnuPortVlanTranslation Clone()
        {
            // Each tag is cloned, so the duplicate shares no tag object with this instance.
            TelbezoOnuPortVlanTranslation duplicate = new TelbezoOnuPortVlanTranslation();

            duplicate.VlanEtherTypeOld = this.VlanEtherTypeOld;
            duplicate.VlanTagOld = this.VlanTagOld.Clone();
            duplicate.VlanEtherTypeNew = this.VlanEtherTypeNew;
            duplicate.VlanTagNew = this.VlanTagNew.Clone();

            return duplicate;
        }

        /// <summary>
        /// Gets the length of this encapsulating type in bytes.
        /// </summary>
        /// <returns>
        /// The length of this encapsulating type in bytes.
        /// </returns>
        public int GetByteLength()
        {
            // Counts 2 bytes for each of the four fields, 8 in total. The two tag entries assume
            // each tag packs to 2 bytes.
            int byteLength = 0;

            byteLength += 2;
            byteLength += 2;
            byteLength += 2;
            byteLength += 2;

            return byteLength;
        }

        /// <summary>
        /// Unpacks a binary reader into this TelbezoOnuPortVlanTranslation.
        /// </summary>
        /// <param name= "reader">
        /// The reader that provides the data for this object.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            // Read order must match Pack. The tags are unpacked into the existing objects rather
            // than replaced.
            this.VlanEtherTypeOld = reader.ReadUInt16();
            this.VlanTagOld.Unpack(reader);
            this.VlanEtherTypeNew = reader.ReadUInt16();
            this.VlanTagNew.Unpack(reader);
        }

        /// <summary>
        /// Creates a duplicate object.
        /// </summary>
        /// <returns>
        /// The duplicate object.
        /// </returns>
        object ICloneable.Clone()
        {
            // The explicit interface version returns the strongly typed clone.
            return this.Clone();
        }
    }
}
