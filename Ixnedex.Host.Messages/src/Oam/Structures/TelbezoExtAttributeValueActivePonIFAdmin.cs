/*
 * Models an extended attribute value that holds an optional 32-bit PON number behind a one-byte
 * width. Any further bytes inside the width window are kept as opaque unparsed bytes.
 * UnpackClassifiedFields reads the width, confines further reads to the window it names, caches
 * the raw width, reads PonNumber only when that cache is below 128, and keeps the rest. Pack
 * writes Width, the optional PonNumber and the unparsed bytes back in the same order. Width is
 * recomputed from content unless the cache is 128 or more, in which case it is echoed unchanged
 * and no field is present.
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
    public class TelbezoExtAttributeValueActivePonIFAdmin : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueActivePonIFAdmin>
    {
        public TelbezoExtAttributeValueActivePonIFAdmin()
            : base()
        {
            this.ponNumber = 0;
            // Writing base.Leaf directly bypasses this class's override, whose setter only
            // validates.
            base.Leaf = TelbezoLeafExtAttribute.ActivePonIFAdmin;
        }

        public TelbezoExtAttributeValueActivePonIFAdmin(
            uint ponNumber)
            : this()
        {
            this.PonNumber = ponNumber;
        }

        public uint PonNumber
        {
            get
            {
                return ponNumber;
            }
            set
            {
                if (value == PonNumber)
                    return;

                ponNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PonNumber"));
            }
        }
        private uint ponNumber = 0;

        /// <summary>
        /// A cached width of 128 or more marks the PON number as absent. The default cache of 0
        /// counts as present.
        /// </summary>
        public bool HasPonNumber
        {
            get
            {
                if (widthCache >= 128)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Raw width from the last unpack or from the Width setter. It only decides presence and
        /// whether Width is recomputed.
        /// </summary>
        private byte widthCache;
        /// <summary>
        /// Bytes inside the width window beyond the known field, kept so Pack can write them back
        /// unchanged.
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
                int length = unparsedBytes.Count;
                if (HasPonNumber)
                    length += 4;
                // For example, a PON number plus 2 unparsed bytes gives 6. Exactly 128 bytes is
                // written as 0, matching the ZeroMeans128 option.
                if (length > 128)
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");

                if (length == 128)
                    length = 0;
                return (byte)length;
            }
            set
            {
                // Only the cache changes; PonNumber and the unparsed bytes are left alone.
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
                // Setting ActivePonIFAdmin does nothing; any other leaf throws.
                if (value != TelbezoLeafExtAttribute.ActivePonIFAdmin)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from ActivePonIFAdmin");
            }
        }

        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }


        public bool Equals(TelbezoExtAttributeValueActivePonIFAdmin other)
        {
            if ((object)other == null)
                return false;

            // Compares base fields, PonNumber and its presence flag, using the non-short-circuit
            // &.
            return base.Equals(other) & PonNumber.Equals(other.PonNumber) & HasPonNumber == other.HasPonNumber;
        }

        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            return other != null && typeof(TelbezoExtAttributeValueActivePonIFAdmin).IsAssignableFrom(other.GetType()) && Equals((TelbezoExtAttributeValueActivePonIFAdmin)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Width must precede the field, since the reader uses it to size the window.
            writer.Write(Width);
            if (HasPonNumber)
                writer.Write(PonNumber);
            writer.Write(unparsedBytes.ToArray());
        }

        public TelbezoExtAttributeValueActivePonIFAdmin CloneSpecific()
        {
            TelbezoExtAttributeValueActivePonIFAdmin newObject = new TelbezoExtAttributeValueActivePonIFAdmin();
            newObject.PonNumber = PonNumber;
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
            // One byte for Width itself; with a PON number and no unparsed bytes this is 1 + 4 =
            // 5.
            ++length;
            if (HasPonNumber)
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
            // Cached before the field read because HasPonNumber depends on it.
            widthCache = width;
            try
            {
                if (HasPonNumber)
                    PonNumber = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PonNumber");
            }
            // Whatever the constrained stream reports as left after PonNumber becomes
            // unparsedBytes. For example, width 6 leaves 2 bytes after the 4-byte PON number.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class TelbezoExtAttributeValueActivePonIFAdminDescriptor : StructureDescriptor<TelbezoExtAttributeValueActivePonIFAdmin>
    {
        public TelbezoExtAttributeValueActivePonIFAdminDescriptor() : base("TelbezoExtAttributeValueActivePonIFAdmin", "TELBEZO Ext Attribute Value Active PON I/F Admin", @"", Categories.Misc, new TelbezoExtAttributeValueActivePonIFAdminLengthFieldInfo()) { }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
            new TelbezoExtAttributeValueActivePonIFAdmin_WidthFieldDescriptor(),
            new TelbezoExtAttributeValueActivePonIFAdmin_PonNumberFieldDescriptor()
            };
        }

        class TelbezoExtAttributeValueActivePonIFAdminLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                // Width is the length field. Add of 0 means its value counts exactly the bytes
                // after it, and ZeroMeans128 matches the getter's encoding of 128 as 0.
                get { return new TelbezoExtAttributeValueActivePonIFAdmin_WidthFieldDescriptor(); }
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
                return ((TelbezoExtAttributeValueActivePonIFAdmin)parent).GetUnparsedBytes();

            }
        }
    }

    internal class TelbezoExtAttributeValueActivePonIFAdmin_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueActivePonIFAdmin>
    {
        public TelbezoExtAttributeValueActivePonIFAdmin_WidthFieldDescriptor()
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

        public override byte GetValue(TelbezoExtAttributeValueActivePonIFAdmin parent)
        {
            return parent.Width;
        }
    }

    internal class TelbezoExtAttributeValueActivePonIFAdmin_PonNumberFieldDescriptor : FieldDescriptor<uint, TelbezoExtAttributeValueActivePonIFAdmin>
    {
        public TelbezoExtAttributeValueActivePonIFAdmin_PonNumberFieldDescriptor()
            : base("PonNumber", "Pon Number", "Active PON Port Number")
        { }

        public override uint GetValue(TelbezoExtAttributeValueActivePonIFAdmin parent)
        {
            return parent.PonNumber;
        }

        public override void SetValue(TelbezoExtAttributeValueActivePonIFAdmin parent, uint value)
        {
            parent.PonNumber = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueActivePonIFAdmin parent)
        {
            // The field is reported absent whenever the cached width is 128 or more.
            return parent.HasPonNumber;
        }
    }

}
