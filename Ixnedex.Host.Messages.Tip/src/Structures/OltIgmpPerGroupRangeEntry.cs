/*
 * Models one IGMP group-range entry: a start label, an end label and two 32-bit unsigned numbers,
 * packed to and unpacked from a binary stream in that order. GetByteLength adds both labels' own
 * lengths to 8 bytes for the numbers, so it, Pack, Unpack and the descriptor field list must keep
 * the same order and sizes. The two labels are stored independently: nothing compares or orders
 * StartRange against EndRange. The internal descriptor gives get and set access to each field, one
 * object per field, for an OltIgmpPerGroupRangeEntry parent only.
 */
using System;
using System.Collections.Generic;
using Utilities;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OltIgmpPerGroupRangeEntry : PackableBase, ICustomType, IEquatable<OltIgmpPerGroupRangeEntry>
    {
        #region Instance Variables

        /// <summary>
        /// This and endRange are never null: the constructors fill both and their setters reject
        /// null, so Equals, Pack, Clone and Unpack use them without checks.
        /// </summary>
        private MulticastGroupLabel startRange;
        private MulticastGroupLabel endRange;
        /// <summary>
        /// This and nniPortBitmap are each 4 bytes on the wire, least significant byte first, as
        /// BinaryWriter writes a uint; any value is accepted.
        /// </summary>
        private uint bandwidth;
        private uint nniPortBitmap;

        #endregion


        #region Constructors

        /// <summary>
        /// Both labels start as new default objects and both numbers as zero, so a new entry can go
        /// straight to Unpack, which fills the existing labels in place.
        /// </summary>
        public OltIgmpPerGroupRangeEntry()
            : base()
        {
            this.startRange = new MulticastGroupLabel();
            this.endRange = new MulticastGroupLabel();
            this.bandwidth = 0;
            this.nniPortBitmap = 0;

        }
        /// <summary>
        /// Chains to the default constructor, then assigns through the properties, so a null
        /// startRange or endRange throws ArgumentNullException; the default labels created there
        /// are replaced.
        /// </summary>
        public OltIgmpPerGroupRangeEntry(MulticastGroupLabel startRange, MulticastGroupLabel endRange, uint bandwidth, uint nniPortBitmap)
            : this()
        {

            this.StartRange = startRange;
            this.EndRange = endRange;
            this.Bandwidth = bandwidth;
            this.NniPortBitmap = nniPortBitmap;
        }

        #endregion


        #region Properties

        /// <summary>
        /// Null throws ArgumentNullException for either label.
        /// </summary>
        public MulticastGroupLabel StartRange { get { return startRange; } set { if (value == null) throw new ArgumentNullException(); else startRange = value; } }
        public MulticastGroupLabel EndRange { get { return endRange; } set { if (value == null) throw new ArgumentNullException(); else endRange = value; } }
        public uint Bandwidth { get { return bandwidth; } set { bandwidth = value; } }
        public uint NniPortBitmap { get { return nniPortBitmap; } set { nniPortBitmap = value; } }
        #endregion


        #region IEquatable<OltIgmpPerGroupRangeEntry> Members

        /// <summary>
        /// Compares in packing order and stops at the first difference; a null argument gives
        /// false. Label equality is whatever MulticastGroupLabel.Equals decides.
        /// </summary>
        public bool Equals(OltIgmpPerGroupRangeEntry other) 
        {
            if (other == null) return false;

            if (!this.StartRange.Equals(other.StartRange)) return false;
            if (!this.EndRange.Equals(other.EndRange)) return false;
            if (!this.Bandwidth.Equals(other.Bandwidth)) return false;
            if (!this.NniPortBitmap.Equals(other.NniPortBitmap)) return false;

            return true;
        }

        #endregion

        #region PackableBase overrides

        /// <summary>
        /// The wire layout is start label, end label, Bandwidth, NniPortBitmap; Unpack and
        /// GetByteLength depend on this exact order.
        /// </summary>
        public sealed override void Pack(BinaryWriter writer)
        {
            this.StartRange.Pack(writer);
            this.EndRange.Pack(writer);
            writer.Write(this.Bandwidth);
            writer.Write(this.NniPortBitmap);
        }

        #endregion

        #region ICustomType Members

        /// <summary>
        /// Each label is replaced with its own Clone result, so the copy does not take this entry's
        /// label objects; the numbers are copied by value.
        /// </summary>
        public OltIgmpPerGroupRangeEntry Clone()
        {
            OltIgmpPerGroupRangeEntry instance = new OltIgmpPerGroupRangeEntry();
            instance.StartRange = this.StartRange.Clone();
            instance.EndRange = this.EndRange.Clone();
            instance.Bandwidth = this.Bandwidth;
            instance.NniPortBitmap = this.NniPortBitmap;
            return instance;
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Must equal what Pack writes. Example: with labels of 4 bytes each, 4 + 4 + 4 + 4 = 16
        /// bytes.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;

            length += this.StartRange.GetByteLength();
            length += this.EndRange.GetByteLength();
            // Bandwidth and NniPortBitmap, 4 bytes each.
            length += 4;
            length += 4;

            return length;
        }

        #endregion

        #region PackableBase overrides

        /// <summary>
        /// Each label reads its own bytes in place through its Unpack before the two uints; if the
        /// stream ends early, BinaryReader throws EndOfStreamException and the fields read so far
        /// keep their new values.
        /// </summary>
        public override sealed void Unpack(System.IO.BinaryReader reader)
        {
            this.StartRange.Unpack(reader);
            this.EndRange.Unpack(reader);
            this.Bandwidth = reader.ReadUInt32();
            this.NniPortBitmap = reader.ReadUInt32();
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// The explicit ICloneable form forwards to the typed Clone, so both give the same copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

    }


    /// <summary>
    /// Tells the message framework how to name, categorise and reach the fields of an
    /// OltIgmpPerGroupRangeEntry.
    /// </summary>
    internal sealed class OltIgmpPerGroupRangeEntryDescriptor : StructureDescriptor<OltIgmpPerGroupRangeEntry>
    {
        #region IStructureDescriptor<OltIgmpPerGroupRangeEntry> Members

        public override string ShortName
        {
            get { return "OltIgmpPerGroupRangeEntry"; }
        }

        public override string LongName
        {
            get { return "OLT IGMP Per Group Range Entry"; }
        }

        public override string Description
        {
            get { return "A single group entry for the per-group range IGMP info message"; }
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
        /// A new array on each call, in packing order: StartRange, EndRange, Bandwidth,
        /// NniPortBitmap.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields()
        {
            return new Ixnedex.Host.MessageFramework.IFieldDescriptor[]
            {
            new StartRangeFieldDescriptor(),
            new EndRangeFieldDescriptor(),
            new BandwidthFieldDescriptor(),
            new NniPortBitmapFieldDescriptor(),
            };
        }

        #endregion

        #region StartRangeFieldDescriptor

        /// <summary>
        /// Get and set access to the first label packed in the entry.
        /// </summary>
        private sealed class StartRangeFieldDescriptor : FieldDescriptor<MulticastGroupLabel>
        {
            public override string ShortName
            {
                get { return "StartRange"; }
            }

            public override string LongName
            {
                get { return "Start Range"; }
            }

            public override string Description
            {
                get { return "Start of range multicast group label"; }
            }

            /// <summary>
            /// A null parent throws ArgumentNullException and a parent of another type throws
            /// ArgumentException; the type is sealed, so only an OltIgmpPerGroupRangeEntry passes.
            /// </summary>
            public override MulticastGroupLabel GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null)
                {
                    if (typeof(OltIgmpPerGroupRangeEntry).IsAssignableFrom(parent.GetType()))
                    {
                        return ((OltIgmpPerGroupRangeEntry)parent).StartRange;
                    }
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Goes through the StartRange property, so a null value throws ArgumentNullException
            /// there.
            /// </summary>
            public override void SetValue(object parent, MulticastGroupLabel value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null)
                {
                    if (typeof(OltIgmpPerGroupRangeEntry).IsAssignableFrom(parent.GetType()))
                    {
                        ((OltIgmpPerGroupRangeEntry)parent).StartRange = value;
                        return;
                    }
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #region EndRangeFieldDescriptor

        /// <summary>
        /// Get and set access to the second label packed, right after StartRange.
        /// </summary>
        private sealed class EndRangeFieldDescriptor : FieldDescriptor<MulticastGroupLabel>
        {
            public override string ShortName
            {
                get { return "EndRange"; }
            }

            public override string LongName
            {
                get { return "End Range"; }
            }

            public override string Description
            {
                get { return "End of range multicast group label"; }
            }

            /// <summary>
            /// Same parent checks as StartRange; returns the stored label object.
            /// </summary>
            public override MulticastGroupLabel GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null)
                {
                    if (typeof(OltIgmpPerGroupRangeEntry).IsAssignableFrom(parent.GetType()))
                    {
                        return ((OltIgmpPerGroupRangeEntry)parent).EndRange;
                    }
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Goes through the EndRange property, so null throws ArgumentNullException; nothing
            /// checks it against StartRange.
            /// </summary>
            public override void SetValue(object parent, MulticastGroupLabel value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null)
                {
                    if (typeof(OltIgmpPerGroupRangeEntry).IsAssignableFrom(parent.GetType()))
                    {
                        ((OltIgmpPerGroupRangeEntry)parent).EndRange = value;
                        return;
                    }
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #region BandwidthFieldDescriptor

        /// <summary>
        /// Separate from the BandwidthFieldDescriptor nested in OltIgmpPerGroupEntryDescriptor,
        /// since this one casts to the range entry type.
        /// </summary>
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
            /// Same parent checks as the label descriptors; returns the stored number.
            /// </summary>
            public override uint GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null)
                {
                    if (typeof(OltIgmpPerGroupRangeEntry).IsAssignableFrom(parent.GetType()))
                    {
                        return ((OltIgmpPerGroupRangeEntry)parent).Bandwidth;
                    }
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Any uint is accepted, since the property does no validation.
            /// </summary>
            public override void SetValue(object parent, uint value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null)
                {
                    if (typeof(OltIgmpPerGroupRangeEntry).IsAssignableFrom(parent.GetType()))
                    {
                        ((OltIgmpPerGroupRangeEntry)parent).Bandwidth = value;
                        return;
                    }
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #region NniPortBitmapFieldDescriptor

        /// <summary>
        /// Casts to OltIgmpPerGroupRangeEntry, so it cannot be shared with the single-group entry's
        /// descriptor.
        /// </summary>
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
            /// Same parent checks as the other descriptors; returns the stored bitmap.
            /// </summary>
            public override uint GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null)
                {
                    if (typeof(OltIgmpPerGroupRangeEntry).IsAssignableFrom(parent.GetType()))
                    {
                        return ((OltIgmpPerGroupRangeEntry)parent).NniPortBitmap;
                    }
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Any uint is accepted; the bits are stored without interpretation.
            /// </summary>
            public override void SetValue(object parent, uint value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null)
                {
                    if (typeof(OltIgmpPerGroupRangeEntry).IsAssignableFrom(parent.GetType()))
                    {
                        ((OltIgmpPerGroupRangeEntry)parent).NniPortBitmap = value;
                        return;
                    }
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

    }

}
