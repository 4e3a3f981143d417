/*
 * Describes one multicast group range for the per-group range IGMP info message. It holds a start
 * and an end MulticastGroupLabel plus a 32-bit bandwidth and a 32-bit NNI port bitmap. Pack writes
 * the two labels through their own Pack, then the two UInt32 values, and Unpack reads in that same
 * order, filling the existing label objects in place. GetByteLength adds the labels' own lengths
 * to the fixed 8 bytes of the integers. The label setters refuse null, which lets Pack, Equals,
 * Clone and GetByteLength call into the labels without null checks.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A single group entry for the per-group range IGMP info message
    /// </summary>
    public class OltIgmpPerGroupRangeEntry : PackableNotifyBase, ICustomType, IEquatable<OltIgmpPerGroupRangeEntry>, ICloneable
    {
        public OltIgmpPerGroupRangeEntry()
        {
            // Each entry gets its own label instances from the start. Together with the null check
            // in the setters, this keeps StartRange and EndRange non-null.
            startRange = new MulticastGroupLabel();
            endRange = new MulticastGroupLabel();
            bandwidth = 0;
            nniPortBitmap = 0;
        }

        /// <summary>
        /// The defaults are set by this() first. A null label argument throws ArgumentNullException
        /// from the setter. The labels passed in are stored as the same object references, not
        /// copied.
        /// </summary>
        public OltIgmpPerGroupRangeEntry(MulticastGroupLabel startRange, MulticastGroupLabel endRange, UInt32 bandwidth, UInt32 nniPortBitmap)
        : this()
        {
            StartRange = startRange;
            EndRange = endRange;
            Bandwidth = bandwidth;
            NniPortBitmap = nniPortBitmap;
        }

        #region Properties

        /// <summary>
        /// Start of range multicast group label
        /// </summary>
        public MulticastGroupLabel StartRange
        {
            get { return startRange; }
            set
            {
                // The equal-value shortcut runs before the null check. After it, a null value is
                // refused, so the field keeps holding a label.
                if (value == StartRange) return;
                if (value == null) throw new ArgumentNullException();
                startRange = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StartRange"));
            }
        }
        private MulticastGroupLabel startRange;
        /// <summary>
        /// End of range multicast group label
        /// </summary>
        public MulticastGroupLabel EndRange
        {
            get { return endRange; }
            set
            {
                if (value == EndRange) return;
                if (value == null) throw new ArgumentNullException();
                endRange = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EndRange"));
            }
        }
        private MulticastGroupLabel endRange;
        /// <summary>
        /// Multicast group bandwidth
        /// </summary>
        public UInt32 Bandwidth
        {
            get { return bandwidth; }
            set
            {
                if (value == Bandwidth) return;
                bandwidth = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Bandwidth"));
            }
        }
        private UInt32 bandwidth;
        /// <summary>
        /// Source NNI port bitmap
        /// </summary>
        public UInt32 NniPortBitmap
        {
            get { return nniPortBitmap; }
            set
            {
                if (value == NniPortBitmap) return;
                nniPortBitmap = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NniPortBitmap"));
            }
        }
        private UInt32 nniPortBitmap;
        #endregion

        #region IEquatable

        /// <summary>
        /// Compares this instance of the class to other for equality
        /// </summary>
        /// <param name="other">The object to compare this with.</param>
        /// <returns>True if equal, false otherwise.</returns>
        public bool Equals(OltIgmpPerGroupRangeEntry other)
        {
            if (other == null)
                return false;

            // Label comparison is left to MulticastGroupLabel.Equals, with both sides non-null by
            // the setter rule. The two integers are compared by value.
            return (StartRange.Equals(other.StartRange)
                && EndRange.Equals(other.EndRange)
                && Bandwidth.Equals(other.Bandwidth)
                && NniPortBitmap.Equals(other.NniPortBitmap));
        }
        #endregion

        #region IBytePackable

        /// <summary>
        /// Packs this class instance into the given packet
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The labels are written first. Bandwidth and NniPortBitmap follow as 4-byte values in
            // BinaryWriter's little-endian order. This order must match both Unpack and
            // GetByteLength.
            StartRange.Pack(writer);
            EndRange.Pack(writer);
            writer.Write(Bandwidth);
            writer.Write(NniPortBitmap);
        }
        #endregion

        #region FieldObjectConversions

        /// <summary>
        /// Clone the current object instance
        /// </summary>
        /// <returns>Cloned object</returns>
        public OltIgmpPerGroupRangeEntry Clone()
        {
            OltIgmpPerGroupRangeEntry copy = new OltIgmpPerGroupRangeEntry();

            // The labels are cloned rather than shared, so changing a label on the copy does not
            // affect this entry. The fresh labels made by the default constructor are replaced
            // here.
            copy.StartRange = StartRange.Clone();
            copy.EndRange = EndRange.Clone();
            copy.Bandwidth = Bandwidth;
            copy.NniPortBitmap = NniPortBitmap;
            return copy;
        }
        /// <summary>
        /// Returns the packed length of the message or substructure
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            int packedLength = 0;
            // Example: if each label packs to L bytes, the total is 2L + 8, where the 8 is
            // Bandwidth and NniPortBitmap at 4 bytes each.
            packedLength += StartRange.GetByteLength();
            packedLength += EndRange.GetByteLength();
            packedLength += 4;
            packedLength += 4;
            return packedLength;
        }
        /// <summary>
        /// Unpacks this class instance from the provided packet
        /// </summary>
        /// <param name="reader">The BinaryReader to unpack from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Labels are unpacked into the existing objects. No StartRange or EndRange
            // notification is raised, and callers holding those label references see the new
            // contents. Only MessageUnpackException is caught, and it is rethrown with this
            // field's name and the inner FailurePath. Any other exception from the label passes
            // through unchanged.
            try { StartRange.Unpack(reader); }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("StartRange", ex.FailurePath); }
            try { EndRange.Unpack(reader); }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("EndRange", ex.FailurePath); }
            // The integer reads catch any exception, such as running out of stream, and report it
            // under the field's name. Fields read before a failure keep their new values.
            try { Bandwidth = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("Bandwidth"); }
            try { NniPortBitmap = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("NniPortBitmap"); }
        }
        #endregion

        #region ICloneable

        /// <summary>
        /// Clone this object instance.
        /// </summary>
        /// <returns>Cloned object</returns>
        Object ICloneable.Clone()
        {
            // Returns the typed Clone, whose labels are independent copies.
            return Clone();
        }

        #endregion
    }

    internal class OltIgmpPerGroupRangeEntryDescriptor : StructureDescriptor<OltIgmpPerGroupRangeEntry>
    {
        #region Constructors

        public OltIgmpPerGroupRangeEntryDescriptor()
            : base("OltIgmpPerGroupRangeEntry", "OLT IGMP Per Group Range Entry", "A single group entry for the per-group range IGMP info message", Categories.Igmp, null)
        {
        }
        #endregion

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The descriptors are listed in the same order as the fields on the wire.
            return new IFieldDescriptor[] {
				new OltIgmpPerGroupRangeEntry_StartRangeFieldDescriptor(),
				new OltIgmpPerGroupRangeEntry_EndRangeFieldDescriptor(),
				new OltIgmpPerGroupRangeEntry_BandwidthFieldDescriptor(),
				new OltIgmpPerGroupRangeEntry_NniPortBitmapFieldDescriptor()
			};
        }
    }

    internal class OltIgmpPerGroupRangeEntry_StartRangeFieldDescriptor : FieldDescriptor<MulticastGroupLabel, OltIgmpPerGroupRangeEntry>
    {
        #region Constructors

        public OltIgmpPerGroupRangeEntry_StartRangeFieldDescriptor()
            : base(
                "StartRange",
                "Start Range",
                "Start of range multicast group label")
        {
        }
        #endregion

        #region Accessors

        public override MulticastGroupLabel GetValue(OltIgmpPerGroupRangeEntry parent)
        {
            return parent.StartRange;
        }

        public override void SetValue(OltIgmpPerGroupRangeEntry parent, MulticastGroupLabel value)
        {
            // The value goes through the property, so a null label is rejected with
            // ArgumentNullException here as well.
            parent.StartRange = value;
        }
        #endregion
    }

    internal class OltIgmpPerGroupRangeEntry_EndRangeFieldDescriptor : FieldDescriptor<MulticastGroupLabel, OltIgmpPerGroupRangeEntry>
    {
        #region Constructors

        public OltIgmpPerGroupRangeEntry_EndRangeFieldDescriptor()
            : base(
                "EndRange",
                "End Range",
                "End of range multicast group label")
        {
        }
        #endregion

        #region Accessors

        public override MulticastGroupLabel GetValue(OltIgmpPerGroupRangeEntry parent)
        {
            return parent.EndRange;
        }

        public override void SetValue(OltIgmpPerGroupRangeEntry parent, MulticastGroupLabel value)
        {
            parent.EndRange = value;
        }
        #endregion
    }

    internal class OltIgmpPerGroupRangeEntry_BandwidthFieldDescriptor : FieldDescriptor<UInt32, OltIgmpPerGroupRangeEntry>
    {
        #region Constructors

        public OltIgmpPerGroupRangeEntry_BandwidthFieldDescriptor()
            : base(
                "Bandwidth",
                "Bandwidth",
                "Multicast group bandwidth")
        {
        }
        #endregion

        #region Accessors

        public override UInt32 GetValue(OltIgmpPerGroupRangeEntry parent)
        {
            return parent.Bandwidth;
        }

        public override void SetValue(OltIgmpPerGroupRangeEntry parent, UInt32 value)
        {
            // Writing through the property means a notification is raised only when the bandwidth
            // actually changes.
            parent.Bandwidth = value;
        }
        #endregion
    }

    internal class OltIgmpPerGroupRangeEntry_NniPortBitmapFieldDescriptor : FieldDescriptor<UInt32, OltIgmpPerGroupRangeEntry>
    {
        #region Constructors

        public OltIgmpPerGroupRangeEntry_NniPortBitmapFieldDescriptor()
            : base(
                "NniPortBitmap",
                "Nni Port Bitmap",
                "Source NNI port bitmap")
        {
        }
        #endregion

        #region Accessors

        public override UInt32 GetValue(OltIgmpPerGroupRangeEntry parent)
        {
            return parent.NniPortBitmap;
        }

        public override void SetValue(OltIgmpPerGroupRangeEntry parent, UInt32 value)
        {
            // The bitmap is stored as a plain 32-bit value. No individual bit is checked here.
            parent.NniPortBitmap = value;
        }
        #endregion
    }
}
