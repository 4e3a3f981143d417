using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using System.IO;
using System.ComponentModel;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary />
    public class TelbezoExtAttributeValueSipDigitMap : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueSipDigitMap>
    {
        // In TELBEZO Ext Attribute Value SIP Digit Map

        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);
        /// <summary>
        /// Holds the digit-map bytes; the setter only accepts a list with the same MinimumEntries
        /// and MaximumEntries, so the bounds fixed here stay in force for the life of the instance.
        /// </summary>
        private BoundedList<byte> sipDigitalMap;
        /// <summary>
        /// Width byte as last read or set; values of 128 and above mark the container as carrying
        /// no fields, so every Has* check and the Width getter branch on it.
        /// </summary>
        private byte widthCache;

        /// <summary>
        /// Constructs a new instance
        /// </summary>
        public TelbezoExtAttributeValueSipDigitMap()
        {
            //In TELBEZO Ext Attribute Value SIP Digit Map
            this.sipDigitalMap = new Ixnedex.Host.MessageFramework.BoundedList<byte>();

            // Assigns the classifier through the base because the overridden Leaf setter only
            // validates and never stores.
            base.Leaf = TelbezoLeafExtAttribute.SipDigitMap;
        }

        /// <summary>
        /// Constructs a new instance using the provided values
        /// </summary>
        /// <param name="sipDigitalMap">
        /// <inheritdoc cref="SipDigitalMap" path="description" />
        /// <para>List must contain at least 0 entries and at most 65535 entries</para>
        /// </param>
        public TelbezoExtAttributeValueSipDigitMap(IEnumerable<byte> sipDigitalMap)
            : this()
        {
            // In TELBEZO Ext Attribute Value SIP Digit Map
            SipDigitalMap.AddRange(sipDigitalMap);
        }

        /// <summary>
        /// Constructs a new instance using the provided values
        /// </summary>
        /// <param name="sipDigitalMap">
        /// <inheritdoc cref="SipDigitalMap" path="description" />
        /// <para>List must contain at least 0 entries and at most 65535 entries</para>
        /// </param>
        public TelbezoExtAttributeValueSipDigitMap(params byte[] sipDigitalMap)
            : this()
        {
            // In TELBEZO Ext Attribute Value SIP Digit Map
            SipDigitalMap.AddRange(sipDigitalMap);
        }

        /// <summary>
        /// Size of SIP Digit Map in Byte
        /// </summary>
        public ushort SipDigitalMapCount
        {
            get
            {
                // The cast truncates silently if the list ever holds more than 65535 entries, so
                // the wire count would disagree with the bytes written.
                return (ushort)(SipDigitalMap.Count);
            }
        }
        /// <summary>
        /// Determines if the SipDigitalMapCount is Present in the encoded or cached Width value
        /// </summary>
        public bool HasSipDigitalMapCount
        {
            get
            {
                // A cached width of 128 or more means no fields are present; any smaller value,
                // including 0, means both the count and the map are present.
                if (this.widthCache >= 128)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// SIP Protocol Digital Map, ASCII code type
        /// <para />List Count: SipDigitalMapCount -&gt; Determines the count of SipDigitalMap elements batch-parsed
        /// </summary>
        public BoundedList<byte> SipDigitalMap
        {
            get
            {
                return this.sipDigitalMap;
            }
            set
            {
                // Reference comparison only, so assigning the same list instance raises no
                // PropertyChanged event.
                if (value == this.SipDigitalMap)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // Swapping in a list with different bounds would change which sizes are legal, so
                // the bounds must match the ones created in the constructor.
                if ((value.MinimumEntries != this.sipDigitalMap.MinimumEntries) || (value.MaximumEntries != this.sipDigitalMap.MaximumEntries))
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.sipDigitalMap = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SipDigitalMap"));
            }
        }
        /// <summary>
        /// Determines if the SipDigitalMap is Present in the encoded or cached Width value
        /// </summary>
        public bool HasSipDigitalMap
        {
            get
            {
                if (this.widthCache >= 128)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Represents the byte-width of the structure
        /// </summary>
        public byte Width
        {
            get
            {
                // In TELBEZO Ext Attribute Value SIP Digit Map
                if (this.widthCache >= 128)
                    return this.widthCache;

                // Bytes left over after the known fields are counted in so a re-packed width
                // matches the one that was read.
                int result = this.unparsedBytes.Count;

                if (this.HasSipDigitalMapCount)
                    result += 2;
                if (this.HasSipDigitalMap)
                    result += this.SipDigitalMap.Count;

                // The width byte can describe at most 128 bytes of content. For example, a 2-byte
                // count plus 130 map bytes gives 132 and throws here.
                if (result > 128)
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                // A content length of exactly 128 is encoded as 0, which the unpack step reads
                // back as 128.
                if (result == 128)
                    result = 0;

                return (byte)result;
            }
            set
            {
                this.widthCache = value;
            }
        }

        /// <inheritdoc />
        public override TelbezoLeafExtAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                if (value != TelbezoLeafExtAttribute.SipDigitMap)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from " + TelbezoLeafExtAttribute.SipDigitMap);
            }
        }

        /// <summary>
        /// Returns the bytes which were unparsed when this instance was created
        /// </summary>
        /// <returns>
        /// A list of bytes containing the unparsed bytes.
        /// </returns>
        public IList<byte> GetUnparsedBytes()
        {
            return this.unparsedBytes;
        }

        /// <inheritdoc />
        public bool Equals(TelbezoExtAttributeValueSipDigitMap other)
        {
            if (other == null) return false;
            // Check for equal fields
            return
                base.Equals(other) &&
                this.HasSipDigitalMapCount == other.HasSipDigitalMapCount &&
                this.SipDigitalMap.EntriesEqual(other.SipDigitalMap) &&
                this.HasSipDigitalMap == other.HasSipDigitalMap;
        }

        /// <inheritdoc />
        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            return other != null && typeof(TelbezoExtAttributeValueSipDigitMap).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoExtAttributeValueSipDigitMap)other);
        }

        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // The width is computed, not stored, so it is written first and always matches the
            // fields that follow.
            writer.Write((byte)this.Width);
            if (this.HasSipDigitalMapCount)
            {
                // The count is written as two bytes in the writer's byte order, followed by the
                // map bytes one by one.
                writer.Write((ushort)this.SipDigitalMapCount);
            }
            if (this.HasSipDigitalMap)
            {
                for (int i = 0; i < this.SipDigitalMap.Count; i++)
                {
                    writer.Write(this.SipDigitalMap[i]);
                }
            }
            for (int i = 0; i < this.unparsedBytes.Count; i++)
            {
                writer.Write(this.unparsedBytes[i]);
            }
        }

        /// <summary>
        /// Performs a deep clone on this instance
        /// </summary>
        /// <returns>The cloned instance</returns>
        public TelbezoExtAttributeValueSipDigitMap CloneSpecific()
        {
            TelbezoExtAttributeValueSipDigitMap result = new TelbezoExtAttributeValueSipDigitMap();
            // The map, the width cache and the unparsed bytes are copied, so the clone packs the
            // same as the source.
            result.SipDigitalMap = this.SipDigitalMap.Clone();
            result.widthCache = this.widthCache;
            result.unparsedBytes = this.unparsedBytes;
            return result;
        }

        /// <inheritdoc />
        protected override int GetSpecificByteLength()
        {
            int result = 0;
            // In TELBEZO Ext Attribute Value SIP Digit Map
            result += this.unparsedBytes.Count;
            // Counts the width byte itself, which the Width value does not include.
            result++; //Width Length
            if (this.HasSipDigitalMapCount)
            {
                result += 2;
            }
            if (this.HasSipDigitalMap)
            {
                result += this.SipDigitalMap.Count;
            }
            return result;
        }

        /// <inheritdoc />
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            //In TELBEZO Ext Attribute Value SIP Digit Map

            byte temp8 = 0;
            ushort temp16;
            byte temp8Elem;

            try
            {
                temp8 = reader.ReadByte();
                // Wraps the stream so field reads cannot go past the width: 0 allows 128 bytes, 1
                // to 127 allow that many, and 128 or more allow none.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] { new ConstrainedStream(reader.BaseStream, (uint)(temp8 == 0 ? 128 : (temp8 < 128 ? temp8 : 0))) });
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Width");
            }
            // Stored before the field reads because HasSipDigitalMapCount and HasSipDigitalMap
            // depend on it.
            this.widthCache = temp8;

            temp16 = 0;
            try
            {
                if (this.HasSipDigitalMapCount)
                {
                    temp16 = reader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SipDigitalMapCount");
            }
            try
            {
                if (this.HasSipDigitalMap)
                {
                    this.SipDigitalMap.Clear();
                    // Reads exactly the declared count; if the constrained stream runs out first,
                    // ReadByte fails and is reported as a SipDigitalMap failure.
                    while (this.SipDigitalMap.Count < temp16)
                    {
                        temp8Elem = reader.ReadByte();
                        this.SipDigitalMap.Add(temp8Elem);
                    }
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SipDigitalMap");
            }
            // Whatever lies inside the width but after the parsed fields is kept so it can be
            // counted in Width and the byte length.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
            return;
        }

        /// <inheritdoc />
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    // FD Class for TelbezoExtAttributeValueSipDigitMap
    internal class TelbezoExtAttributeValueSipDigitMapDescriptor : StructureDescriptor<TelbezoExtAttributeValueSipDigitMap>
    {
        public TelbezoExtAttributeValueSipDigitMapDescriptor()
            : base("TelbezoExtAttributeValueSipDigitMap", "TELBEZO Ext Attribute Value SIP Digit Map", "", Categories.Misc, new TelbezoExtAttributeValueSipDigitMapLengthFieldInfo())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Entering fields of containing structure and substructures
            yield return new TelbezoExtAttributeValueSipDigitMap_WidthFieldDescriptor();
            yield return new TelbezoExtAttributeValueSipDigitMap_SipDigitalMapCountFieldDescriptor();
            yield return new TelbezoExtAttributeValueSipDigitMap_SipDigitalMapFieldDescriptor();
            // Exiting substructures
        }
        /// <summary>
        /// Tells the framework that the Width field gives the length of this structure, with no
        /// offset added.
        /// </summary>
        private class TelbezoExtAttributeValueSipDigitMapLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                get
                {
                    return new TelbezoExtAttributeValueSipDigitMap_WidthFieldDescriptor();
                }
            }
            public int Add
            {
                get { return 0; }
            }
            public LengthFieldOptions Options
            {
                get
                {
                    return LengthFieldOptions.NoStaticOrEmpty;
                }
            }

            public IList<byte> GetUnparsedBytes(object parent)
            {
                return ((TelbezoExtAttributeValueSipDigitMap)parent).GetUnparsedBytes();
            }
        }
    }
    // Field Descriptors for TelbezoExtAttributeValueSipDigitMap
    internal class TelbezoExtAttributeValueSipDigitMap_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueSipDigitMap>
    {
        public TelbezoExtAttributeValueSipDigitMap_WidthFieldDescriptor()
            : base("Width", "Width", "")
        {
        }

        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override byte GetValue(TelbezoExtAttributeValueSipDigitMap parent)
        {
            return parent.Width;
        }
    }
    internal class TelbezoExtAttributeValueSipDigitMap_SipDigitalMapCountFieldDescriptor : FieldDescriptor<ushort, TelbezoExtAttributeValueSipDigitMap>
    {
        public TelbezoExtAttributeValueSipDigitMap_SipDigitalMapCountFieldDescriptor()
            : base("SipDigitalMapCount", "SIP Digital Map Count", "Number of elements in SIP Digital Map")
        {
        }

        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override ushort GetValue(TelbezoExtAttributeValueSipDigitMap parent)
        {
            return parent.SipDigitalMapCount;
        }
        public override bool GetHasValue(TelbezoExtAttributeValueSipDigitMap parent)
        {
            return parent.HasSipDigitalMapCount;
        }
    }
    internal class TelbezoExtAttributeValueSipDigitMap_SipDigitalMapFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoExtAttributeValueSipDigitMap>
    {
        public TelbezoExtAttributeValueSipDigitMap_SipDigitalMapFieldDescriptor()
            : base("SipDigitalMap", "SIP Digital Map", "SIP Protocol Digital Map, ASCII code type")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Links the list to its count field so tools size the list from SipDigitalMapCount.
            return new ListFieldInfo<byte>(null, null, new TelbezoExtAttributeValueSipDigitMap_SipDigitalMapCountFieldDescriptor(), null);
        }

        public override BoundedList<byte> GetValue(TelbezoExtAttributeValueSipDigitMap parent)
        {
            return parent.SipDigitalMap;
        }

        public override void SetValue(TelbezoExtAttributeValueSipDigitMap parent, BoundedList<byte> value)
        {
            parent.SipDigitalMap = value;
        }
        public override bool GetHasValue(TelbezoExtAttributeValueSipDigitMap parent)
        {
            return parent.HasSipDigitalMap;
        }
    }
}
