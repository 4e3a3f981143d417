/*
 * Models one per-group IGMP entry, a multicast group label followed by two 32-bit unsigned
 * numbers, and converts it to and from a binary stream. Pack writes the label, then Bandwidth,
 * then NniPortBitmap, and Unpack reads them back in that same order. GetByteLength adds the
 * label's own length to 4 + 4, so Pack, Unpack and GetByteLength must change together. The
 * internal descriptor exposes the same three fields, in the same order, through one get/set object
 * per field, and each of those accepts only an OltIgmpPerGroupEntry as parent.
 */
using System;
using System.Collections.Generic;
using Utilities;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OltIgmpPerGroupEntry : PackableBase, ICustomType, IEquatable<OltIgmpPerGroupEntry>
    {
        #region Instance Variables

        /// <summary>
        /// Never null: both constructors fill it and the Group setter rejects null, so Equals,
        /// Pack, Clone and Unpack dereference it without a check.
        /// </summary>
        private MulticastGroupLabel group;
        /// <summary>
        /// This and nniPortBitmap are each written and read as 4 bytes, least significant byte
        /// first, as BinaryWriter and BinaryReader do for uint; no range is enforced.
        /// </summary>
        private uint bandwidth;
        private uint nniPortBitmap;

        #endregion


        #region Constructors

        /// <summary>
        /// Starts with a new default label and zero for both numbers, so a freshly built entry can
        /// be passed straight to Unpack, which fills the existing label in place.
        /// </summary>
        public OltIgmpPerGroupEntry()
            : base()
        {
            this.group = new MulticastGroupLabel();
            this.bandwidth = 0;
            this.nniPortBitmap = 0;

        }
        /// <summary>
        /// Chains to the default constructor first and then assigns through the properties, so a
        /// null group throws ArgumentNullException and the default label created there is replaced.
        /// </summary>
        public OltIgmpPerGroupEntry(MulticastGroupLabel group, uint bandwidth, uint nniPortBitmap)
            : this()
        {

            this.Group = group;
            this.Bandwidth = bandwidth;
            this.NniPortBitmap = nniPortBitmap;
        }

        #endregion


        #region Properties

        /// <summary>
        /// Null throws ArgumentNullException, which keeps the non-null rule that the other members
        /// rely on.
        /// </summary>
        public MulticastGroupLabel Group { get { return group; } set { if (value == null) throw new ArgumentNullException(); else group = value; } }
        public uint Bandwidth { get { return bandwidth; } set { bandwidth = value; } }
        public uint NniPortBitmap { get { return nniPortBitmap; } set { nniPortBitmap = value; } }
        #endregion


        #region IEquatable<OltIgmpPerGroupEntry> Members

        /// <summary>
        /// Checks the fields in packing order and stops at the first difference; a null argument
        /// gives false. Whether two groups match is decided by MulticastGroupLabel.Equals.
        /// </summary>
        public bool Equals(OltIgmpPerGroupEntry other) 
        {
            if (other == null) return false;

            if (!this.Group.Equals(other.Group)) return false;
            if (!this.Bandwidth.Equals(other.Bandwidth)) return false;
            if (!this.NniPortBitmap.Equals(other.NniPortBitmap)) return false;

            return true;
        }

        #endregion

        #region PackableBase overrides

        /// <summary>
        /// This order is the wire layout; it must match Unpack, the descriptor's field order, and
        /// the byte count from GetByteLength.
        /// </summary>
        public sealed override void Pack(BinaryWriter writer)
        {
            this.Group.Pack(writer);
            writer.Write(this.Bandwidth);
            writer.Write(this.NniPortBitmap);
        }

        #endregion

        #region ICustomType Members

        /// <summary>
        /// The copy gets its label from Group.Clone rather than this entry's label object; the two
        /// numbers are value types and are copied directly.
        /// </summary>
        public OltIgmpPerGroupEntry Clone()
        {
            OltIgmpPerGroupEntry instance = new OltIgmpPerGroupEntry();
            instance.Group = this.Group.Clone();
            instance.Bandwidth = this.Bandwidth;
            instance.NniPortBitmap = this.NniPortBitmap;
            return instance;
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Must equal the number of bytes Pack writes. Example: if the label packs to 4 bytes, the
        /// entry is 4 + 4 + 4 = 12 bytes.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;

            length += this.Group.GetByteLength();
            // The two uint fields, 4 bytes each.
            length += 4;
            length += 4;

            return length;
        }

        #endregion

        #region PackableBase overrides

        /// <summary>
        /// Reads into the existing Group object through its own Unpack, then the two uints; a
        /// stream that ends early makes BinaryReader throw EndOfStreamException partway through,
        /// leaving earlier fields already overwritten.
        /// </summary>
        public override sealed void Unpack(System.IO.BinaryReader reader)
        {
            this.Group.Unpack(reader);
            this.Bandwidth = reader.ReadUInt32();
            this.NniPortBitmap = reader.ReadUInt32();
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// The explicit ICloneable form forwards to the typed Clone, so both paths give the same
        /// copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

    }


    /// <summary>
    /// Tells the message framework how to name, categorise and reach the fields of an
    /// OltIgmpPerGroupEntry.
    /// </summary>
    internal sealed class OltIgmpPerGroupEntryDescriptor : StructureDescriptor<OltIgmpPerGroupEntry>
    {
        #region IStructureDescriptor<OltIgmpPerGroupEntry> Members

        public override string ShortName
        {
            get { return "OltIgmpPerGroupEntry"; }
        }

        public override string LongName
        {
            get { return "OLT IGMP Per Group Entry"; }
        }

        public override string Description
        {
            get { return "A single group entry for the per-group IGMP info message"; }
        }

        public override Ixnedex.Host.MessageFramework.ICategory Category
        {
            get { return Categories.Igmp; }
        }

        /// <summary>
        /// Returns null, so no length field info is given for this structure.
        /// </summary>
        public override Ixnedex.Host.MessageFramework.ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Builds a new array on each call, in the same order as Pack and Unpack: Group, Bandwidth,
        /// NniPortBitmap.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields()
        {
            return new Ixnedex.Host.MessageFramework.IFieldDescriptor[]
            {
            new GroupFieldDescriptor(),
            new BandwidthFieldDescriptor(),
            new NniPortBitmapFieldDescriptor(),
            };
        }

        #endregion

        #region GroupFieldDescriptor

        private sealed class GroupFieldDescriptor : FieldDescriptor<MulticastGroupLabel>
        {
            public override string ShortName
            {
                get { return "Group"; }
            }

            public override string LongName
            {
                get { return "Group"; }
            }

            public override string Description
            {
                get { return "Multicast group in question"; }
            }

            /// <summary>
            /// A null parent throws ArgumentNullException and any other type throws
            /// ArgumentException; because OltIgmpPerGroupEntry is sealed, IsAssignableFrom passes
            /// only for that exact type.
            /// </summary>
            public override MulticastGroupLabel GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null)
                {
                    if (typeof(OltIgmpPerGroupEntry).IsAssignableFrom(parent.GetType()))
                    {
                        return ((OltIgmpPerGroupEntry)parent).Group;
                    }
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets through the Group property, so a null value throws ArgumentNullException from
            /// there as well.
            /// </summary>
            public override void SetValue(object parent, MulticastGroupLabel value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null)
                {
                    if (typeof(OltIgmpPerGroupEntry).IsAssignableFrom(parent.GetType()))
                    {
                        ((OltIgmpPerGroupEntry)parent).Group = value;
                        return;
                    }
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #region BandwidthFieldDescriptor

        private sealed class BandwidthFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName
            {
                get { return "Bandwidth"; }
            }

            public override string LongName
            {
                get { return "Bandwidth"; }
            }

            public override string Description
            {
                get { return "Multicast group bandwidth"; }
            }

            /// <summary>
            /// Same parent checks as the Group descriptor; returns the stored number unchanged.
            /// </summary>
            public override uint GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null)
                {
                    if (typeof(OltIgmpPerGroupEntry).IsAssignableFrom(parent.GetType()))
                    {
                        return ((OltIgmpPerGroupEntry)parent).Bandwidth;
                    }
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Any uint is accepted, since the Bandwidth property does no validation.
            /// </summary>
            public override void SetValue(object parent, uint value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null)
                {
                    if (typeof(OltIgmpPerGroupEntry).IsAssignableFrom(parent.GetType()))
                    {
                        ((OltIgmpPerGroupEntry)parent).Bandwidth = value;
                        return;
                    }
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #region NniPortBitmapFieldDescriptor

        private sealed class NniPortBitmapFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName
            {
                get { return "NniPortBitmap"; }
            }

            public override string LongName
            {
                get { return "Nni Port Bitmap"; }
            }

            public override string Description
            {
                get { return "Source NNI port bitmap"; }
            }

            /// <summary>
            /// Same parent checks as the other descriptors; returns the stored bitmap unchanged.
            /// </summary>
            public override uint GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null)
                {
                    if (typeof(OltIgmpPerGroupEntry).IsAssignableFrom(parent.GetType()))
                    {
                        return ((OltIgmpPerGroupEntry)parent).NniPortBitmap;
                    }
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Any uint is accepted; the bitmap's bits are stored without interpretation.
            /// </summary>
            public override void SetValue(object parent, uint value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null)
                {
                    if (typeof(OltIgmpPerGroupEntry).IsAssignableFrom(parent.GetType()))
                    {
                        ((OltIgmpPerGroupEntry)parent).NniPortBitmap = value;
                        return;
                    }
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

    }

}
