/*
 * Models an extended attribute value that holds an alarm ID, a threshold and a clearing threshold
 * behind a one-byte width. Any further bytes inside the width window are kept as opaque unparsed
 * bytes. UnpackClassifiedFields reads the width, confines further reads to the window it names,
 * caches the raw width, and reads the three fields only when that cache is below 128. It then
 * keeps whatever the window still holds. Pack writes Width, the present fields and the unparsed
 * bytes in that same order, and GetSpecificByteLength adds up the same parts. Width is recomputed
 * from content unless the cache is 128 or more, in which case it is echoed unchanged and no field
 * is present. The descriptor classes expose Width as a read-only length field with zero meaning
 * 128, and the three values as settable fields with presence.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Utilities.Fields;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoExtAttributeValueAlarmThreshold : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueAlarmThreshold>
    {
        public TelbezoExtAttributeValueAlarmThreshold()
            : base()
        {
            this.iD = 0;
            this.threshold = 0;
            this.clearingThreshold = 0;
            // Writing base.Leaf directly bypasses this class's override, whose setter only
            // validates.
            base.Leaf = TelbezoLeafExtAttribute.AlarmThreshold;
        }

        public TelbezoExtAttributeValueAlarmThreshold(
            TelbezoOnuAlarmID iD,
            uint threshold,
            uint clearingThreshold)
            : this()
        {
            this.ID = iD;
            this.Threshold = threshold;
            this.ClearingThreshold = clearingThreshold;
        }

        public TelbezoOnuAlarmID ID
        {
            get
            {
                return iD;
            }
            set
            {
                if (value == ID)
                    return;

                iD = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ID"));
            }
        }
        private TelbezoOnuAlarmID iD = 0;

        /// <summary>
        /// All three presence flags use the same cache test, so the fields are either all present
        /// or all absent. The default cache of 0 makes them present.
        /// </summary>
        public bool HasID
        {
            get
            {
                if (widthCache >= 128)
                    return false;

                return true;
            }
        }

        public uint Threshold
        {
            get
            {
                return threshold;
            }
            set
            {
                if (value == Threshold)
                    return;

                threshold = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Threshold"));
            }
        }
        private uint threshold = 0;

        public bool HasThreshold
        {
            get
            {
                if (widthCache >= 128)
                    return false;

                return true;
            }
        }

        public uint ClearingThreshold
        {
            get
            {
                return clearingThreshold;
            }
            set
            {
                if (value == ClearingThreshold)
                    return;

                clearingThreshold = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClearingThreshold"));
            }
        }
        private uint clearingThreshold = 0;

        public bool HasClearingThreshold
        {
            get
            {
                if (widthCache >= 128)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Raw width from the last unpack or from the Width setter. It decides presence and whether
        /// Width is recomputed.
        /// </summary>
        private byte widthCache;
        /// <summary>
        /// Bytes inside the width window beyond the three known fields, kept so Pack can write them
        /// back unchanged.
        /// </summary>
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);

        public byte Width
        {
            get
            {
                // Widths of 128 or more are returned as read, so the byte round-trips even though
                // no field is read for them.
                if (widthCache >= 128)
                    return widthCache;
                // With all three fields and no unparsed bytes this gives 2 + 4 + 4 = 10; three
                // unparsed bytes more give 13.
                int length = unparsedBytes.Count;
                if (HasID)
                    length += 2;
                if (HasThreshold)
                    length += 4;
                if (HasClearingThreshold)
                    length += 4;
                // More than 128 cannot be encoded in the width byte. Exactly 128 is written as 0,
                // matching ZeroMeans128.
                if (length > 128)
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");

                if (length == 128)
                    length = 0;
                return (byte)length;
            }
            set
            {
                // Only the cache changes; the field values and unparsed bytes are left alone.
                widthCache = value;
            }
        }

        public override TelbezoLeafExtAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Setting AlarmThreshold does nothing; any other leaf throws.
                if (value != TelbezoLeafExtAttribute.AlarmThreshold)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from AlarmThreshold");
            }
        }

        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }


        public bool Equals(TelbezoExtAttributeValueAlarmThreshold other)
        {
            if ((object)other == null)
                return false;

            // Compares base fields, each value and each presence flag, using the non-short-circuit
            // &.
            return base.Equals(other) & ID.Equals(other.ID) & HasID == other.HasID & Threshold.Equals(other.Threshold) & HasThreshold == other.HasThreshold & ClearingThreshold.Equals(other.ClearingThreshold) & HasClearingThreshold == other.HasClearingThreshold;
        }

        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            return other != null && typeof(TelbezoExtAttributeValueAlarmThreshold).IsAssignableFrom(other.GetType()) && Equals((TelbezoExtAttributeValueAlarmThreshold)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Width must precede the fields, since the reader uses it to size the window.
            writer.Write(Width);
            if (HasID)
                writer.Write(((UInt16)ID));
            if (HasThreshold)
                writer.Write(Threshold);
            if (HasClearingThreshold)
                writer.Write(ClearingThreshold);
            // Unparsed bytes go last, after the known fields, in the order the reader expects.
            writer.Write(unparsedBytes.ToArray());
        }

        public TelbezoExtAttributeValueAlarmThreshold CloneSpecific()
        {
            TelbezoExtAttributeValueAlarmThreshold newObject = new TelbezoExtAttributeValueAlarmThreshold();
            // Values are copied through the property setters. The new object raises change events
            // only for values that differ from its zero defaults.
            newObject.ID = ID;
            newObject.Threshold = Threshold;
            newObject.ClearingThreshold = ClearingThreshold;
            // The clone gets the same cached width, so presence and the Width rule carry over. It
            // also shares the same read-only unparsed-bytes instance.
            newObject.widthCache = widthCache;
            newObject.unparsedBytes = unparsedBytes;
            return newObject;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += unparsedBytes.Count;
            // One byte for Width itself; with all three fields and no unparsed bytes this is 1 + 2
            // + 4 + 4 = 11.
            ++length;
            if (HasID)
                length += 2;
            if (HasThreshold)
                length += 4;
            if (HasClearingThreshold)
                length += 4;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            byte width = 0;
            try
            {
                width = reader.ReadByte();
                // Builds a reader of the same runtime type, through its Stream constructor, over a
                // ConstrainedStream limited to the window. A width of 0 gives 128 bytes, 1 to 127
                // give that many, and 128 or more give 0.
                reader = (BinaryReader)reader.GetType().GetConstructor(new[] { typeof(Stream) })
                    .Invoke(new object[] { new ConstrainedStream(reader.BaseStream, (width == 0 ? 128 : (width < 128 ? width : 0))) });
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Width");
            }
            // Cached before the field reads because every presence flag depends on it.
            widthCache = width;
            try
            {
                // Each field has its own try block, so the unpack error names the field whose read
                // failed.
                if (HasID)
                    ID = (TelbezoOnuAlarmID)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ID");
            }
            try
            {
                if (HasThreshold)
                    Threshold = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Threshold");
            }
            try
            {
                if (HasClearingThreshold)
                    ClearingThreshold = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ClearingThreshold");
            }
            // Whatever the constrained stream reports as left becomes unparsedBytes. For example,
            // width 12 leaves 2 bytes after the 10 bytes of fields, while a width of 128 or more
            // reads no field and leaves nothing.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class TelbezoExtAttributeValueAlarmThresholdDescriptor : StructureDescriptor<TelbezoExtAttributeValueAlarmThreshold>
    {
        /// <summary>
        /// Registered with length-field info, so the framework treats Width as the size of this
        /// value.
        /// </summary>
        public TelbezoExtAttributeValueAlarmThresholdDescriptor() : base("TelbezoExtAttributeValueAlarmThreshold", "TELBEZO Ext Attribute Value Alarm Threshold", @"", Categories.Misc, new TelbezoExtAttributeValueAlarmThresholdLengthFieldInfo()) { }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Fields are listed in wire order: Width, then ID, Threshold and ClearingThreshold.
            return new IFieldDescriptor[]{
            new TelbezoExtAttributeValueAlarmThreshold_WidthFieldDescriptor(),
            new TelbezoExtAttributeValueAlarmThreshold_IDFieldDescriptor(),
            new TelbezoExtAttributeValueAlarmThreshold_ThresholdFieldDescriptor(),
            new TelbezoExtAttributeValueAlarmThreshold_ClearingThresholdFieldDescriptor()
            };
        }

        class TelbezoExtAttributeValueAlarmThresholdLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                // Width is the length field. Add of 0 means its value counts exactly the bytes
                // after it, and ZeroMeans128 matches the getter's encoding of 128 as 0.
                get { return new TelbezoExtAttributeValueAlarmThreshold_WidthFieldDescriptor(); }
            }

            public int Add
            {
                get { return 0; }
            }

            public LengthFieldOptions Options
            {
                get { return LengthFieldOptions.ZeroMeans128; }
            }

            public IList<byte> GetUnparsedBytes(object parent)
            {
                // Lets the framework reach the bytes kept beyond the known fields.
                return ((TelbezoExtAttributeValueAlarmThreshold)parent).GetUnparsedBytes();

            }
        }
    }

    internal class TelbezoExtAttributeValueAlarmThreshold_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueAlarmThreshold>
    {
        public TelbezoExtAttributeValueAlarmThreshold_WidthFieldDescriptor()
            : base("Width", "Width", "")
        { }

        public override bool CanSetValue
        {
            get
            {
                // Width is derived from the content, so it is read-only.
                return false;
            }
        }

        public override byte GetValue(TelbezoExtAttributeValueAlarmThreshold parent)
        {
            return parent.Width;
        }
    }

    internal class TelbezoExtAttributeValueAlarmThreshold_IDFieldDescriptor : FieldDescriptor<TelbezoOnuAlarmID, TelbezoExtAttributeValueAlarmThreshold>
    {
        public TelbezoExtAttributeValueAlarmThreshold_IDFieldDescriptor()
            : base("ID", "Alarm ID", "Alarm ID")
        { }

        public override TelbezoOnuAlarmID GetValue(TelbezoExtAttributeValueAlarmThreshold parent)
        {
            return parent.ID;
        }

        public override void SetValue(TelbezoExtAttributeValueAlarmThreshold parent, TelbezoOnuAlarmID value)
        {
            parent.ID = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueAlarmThreshold parent)
        {
            // The ID is reported absent whenever the cached width is 128 or more.
            return parent.HasID;
        }
    }

    internal class TelbezoExtAttributeValueAlarmThreshold_ThresholdFieldDescriptor : FieldDescriptor<uint, TelbezoExtAttributeValueAlarmThreshold>
    {
        public TelbezoExtAttributeValueAlarmThreshold_ThresholdFieldDescriptor()
            : base("Threshold", "Threshold", "Alarm Threshold")
        { }

        public override uint GetValue(TelbezoExtAttributeValueAlarmThreshold parent)
        {
            return parent.Threshold;
        }

        public override void SetValue(TelbezoExtAttributeValueAlarmThreshold parent, uint value)
        {
            parent.Threshold = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueAlarmThreshold parent)
        {
            // Same presence rule as the ID, so Threshold is present exactly when the ID is.
            return parent.HasThreshold;
        }
    }

    internal class TelbezoExtAttributeValueAlarmThreshold_ClearingThresholdFieldDescriptor : FieldDescriptor<uint, TelbezoExtAttributeValueAlarmThreshold>
    {
        public TelbezoExtAttributeValueAlarmThreshold_ClearingThresholdFieldDescriptor()
            : base("ClearingThreshold", "Clearing Threshold", "Clearing Alarm Threshold")
        { }

        public override uint GetValue(TelbezoExtAttributeValueAlarmThreshold parent)
        {
            return parent.ClearingThreshold;
        }

        public override void SetValue(TelbezoExtAttributeValueAlarmThreshold parent, uint value)
        {
            parent.ClearingThreshold = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueAlarmThreshold parent)
        {
            // Same presence rule as the other two fields.
            return parent.HasClearingThreshold;
        }
    }

}
