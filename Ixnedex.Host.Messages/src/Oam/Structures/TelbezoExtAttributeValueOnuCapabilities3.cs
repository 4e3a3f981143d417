/*
 * Models the ONU Capabilities-3 extended attribute value: a width byte, then an IPv6-aware flag
 * and a power supply control type, then any trailing bytes that are not parsed. The cached width
 * decides presence: a cached value of 128 or more marks both fields absent, and any lower value
 * marks both present. Width is recomputed from the present fields and the kept unparsed bytes
 * unless the cache holds 128 or more, and a total of exactly 128 is written as 0.
 * UnpackClassifiedFields limits reading to the declared width and keeps the leftover bytes so that
 * Pack writes them out again. The descriptor registers Width as the structure's length field.
 */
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
    public class TelbezoExtAttributeValueOnuCapabilities3 : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueOnuCapabilities3>
    {
        // In TELBEZO Ext Attribute Value ONU Capabilities 3

        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);
        private bool isIPv6Aware;
        private TelbezoOnuPowerSupplyControlType powerControlType;
        /// <summary>
        /// Holds the width read from the wire or assigned through Width; it defaults to 0, which
        /// leaves both fields present, and only values of 128 or more change behaviour.
        /// </summary>
        private byte widthCache;

        /// <summary>
        /// Constructs a new instance
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities3()
        {
            //In TELBEZO Ext Attribute Value ONU Capabilities 3
            this.isIPv6Aware = false;
            // Defaults are assigned directly, so no change events fire during construction.
            this.powerControlType = TelbezoOnuPowerSupplyControlType.NotSupport;

            // Set on the base directly; the overriding Leaf setter only validates and stores
            // nothing.
            base.Leaf = TelbezoLeafExtAttribute.OnuCapabilities3;
        }

        /// <summary>
        /// Constructs a new instance using the provided values
        /// </summary>
        /// <param name="isIPv6Aware">
        /// <inheritdoc cref="IsIPv6Aware" path="description" />
        /// </param>
        /// <param name="powerControlType">
        /// <inheritdoc cref="PowerControlType" path="description" />
        /// </param>
        public TelbezoExtAttributeValueOnuCapabilities3(bool isIPv6Aware, TelbezoOnuPowerSupplyControlType powerControlType)
            : this()
        {
            // These go through the setters, so an event fires for each value that differs from the
            // default.
            this.IsIPv6Aware = isIPv6Aware;
            this.PowerControlType = powerControlType;
        }

        /// <summary>
        /// Is IPv6 Aware
        /// </summary>
        public bool IsIPv6Aware
        {
            get
            {
                return this.isIPv6Aware;
            }
            set
            {
                if (value == this.IsIPv6Aware)
                    return;

                this.isIPv6Aware = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsIPv6Aware"));
            }
        }
        /// <summary>
        /// Determines if the IsIPv6Aware is Present in the encoded or cached Width value
        /// </summary>
        public bool HasIsIPv6Aware
        {
            get
            {
                // Both presence flags use this same test, so the two fields are present or absent
                // together; for example, a cached width of 200 hides both, while 0 or 5 shows
                // both.
                if (this.widthCache >= 128)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// ONU Power Supply Control
        /// </summary>
        public TelbezoOnuPowerSupplyControlType PowerControlType
        {
            get
            {
                return this.powerControlType;
            }
            set
            {
                if (value == this.PowerControlType)
                    return;

                this.powerControlType = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("PowerControlType"));
            }
        }
        /// <summary>
        /// Determines if the PowerControlType is Present in the encoded or cached Width value
        /// </summary>
        public bool HasPowerControlType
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
                // In TELBEZO Ext Attribute Value ONU Capabilities 3
                if (this.widthCache >= 128)
                    return this.widthCache;

                // Example: a fresh instance has no unparsed bytes and both fields present, giving
                // a width of 2; with 126 unparsed bytes the total is 128, which is then encoded as
                // 0.
                int result = this.unparsedBytes.Count;

                if (this.HasIsIPv6Aware)
                    result += 1;
                if (this.HasPowerControlType)
                    result += 1;

                if (result > 128)
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                // A width of 128 is written as 0, and UnpackClassifiedFields turns a read 0 back
                // into a 128-byte limit.
                if (result == 128)
                    result = 0;

                return (byte)result;
            }
            set
            {
                // Only the cache is stored. A value of 128 or more hides both fields and is
                // returned as is, while a smaller value just re-enables them and the getter
                // computes the width afresh.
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
                if (value != TelbezoLeafExtAttribute.OnuCapabilities3)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from " + TelbezoLeafExtAttribute.OnuCapabilities3);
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
            // Returns the read-only collection itself; UnpackClassifiedFields replaces it rather
            // than changing its contents.
            return this.unparsedBytes;
        }

        /// <inheritdoc />
        public bool Equals(TelbezoExtAttributeValueOnuCapabilities3 other)
        {
            // Presence flags are compared along with the values; the unparsed bytes take no part
            // in equality.
            if (other == null) return false;
            // Check for equal fields
            return
                base.Equals(other) &&
                this.IsIPv6Aware.Equals(other.IsIPv6Aware) &&
                this.HasIsIPv6Aware == other.HasIsIPv6Aware &&
                this.PowerControlType.Equals(other.PowerControlType) &&
                this.HasPowerControlType == other.HasPowerControlType;
        }

        /// <inheritdoc />
        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            return other != null && typeof(TelbezoExtAttributeValueOnuCapabilities3).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoExtAttributeValueOnuCapabilities3)other);
        }

        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // The layout is the width, one byte for the flag, one byte for the control type, then
            // the unparsed bytes, and UnpackClassifiedFields reads in the same order.
            writer.Write((byte)this.Width);
            if (this.HasIsIPv6Aware)
            {
                // BinaryWriter writes a bool as a single byte.
                writer.Write((bool)this.IsIPv6Aware);
            }
            if (this.HasPowerControlType)
            {
                writer.Write((byte)this.PowerControlType);
            }
            writer.Write(this.unparsedBytes.ToArray());
        }

        /// <summary>
        /// Performs a deep clone on this instance
        /// </summary>
        /// <returns>The cloned instance</returns>
        public TelbezoExtAttributeValueOnuCapabilities3 CloneSpecific()
        {
            TelbezoExtAttributeValueOnuCapabilities3 result = new TelbezoExtAttributeValueOnuCapabilities3();
            // The two fields, the width cache and the unparsed bytes are all copied to the clone.
            result.IsIPv6Aware = this.IsIPv6Aware;
            result.PowerControlType = this.PowerControlType;
            result.widthCache = this.widthCache;
            result.unparsedBytes = new ReadOnlyCollection<byte>(this.unparsedBytes.ToArray());
            return result;
        }

        /// <inheritdoc />
        protected override int GetSpecificByteLength()
        {
            int result = 0;
            // In TELBEZO Ext Attribute Value ONU Capabilities 3
            result += this.unparsedBytes.Count;
            // Example: a fresh instance counts 0 unparsed bytes + 1 for the width + 1 + 1 = 3;
            // with a cached width of 128 or more only the width byte and any unparsed bytes count.
            result++; //Width Length
            if (this.HasIsIPv6Aware)
            {
                result += 1;
            }
            if (this.HasPowerControlType)
            {
                result += 1;
            }
            return result;
        }

        /// <inheritdoc />
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            //In TELBEZO Ext Attribute Value ONU Capabilities 3

            byte temp8 = 0;

            try
            {
                temp8 = reader.ReadByte();
                // The reader is rebuilt as the same reader type over a ConstrainedStream limited
                // by the width. 0 gives 128 bytes, 1 to 127 give that many, and 128 or more give a
                // limit of 0, so later reads stay inside this container.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] { new ConstrainedStream(reader.BaseStream, (uint)(temp8 == 0 ? 128 : (temp8 < 128 ? temp8 : 0))) });
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Width");
            }
            // The cache must be set before the field reads, because HasIsIPv6Aware and
            // HasPowerControlType test it.
            this.widthCache = temp8;

            try
            {
                if (this.HasIsIPv6Aware)
                {
                    this.IsIPv6Aware = reader.ReadBoolean();
                }
            }
            catch (Exception)
            {
                // Read failures are rethrown as MessageUnpackException, naming the field.
                throw new MessageUnpackException("IsIPv6Aware");
            }
            try
            {
                if (this.HasPowerControlType)
                {
                    // The byte is cast to the enum as it stands, so codes without a named member
                    // are kept as raw values and packed back unchanged.
                    this.PowerControlType = (TelbezoOnuPowerSupplyControlType)reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PowerControlType");
            }
            // Whatever is left inside the constrained stream is kept. For example, a width of 5
            // leaves three bytes here after the two one-byte fields, and Pack writes them back
            // after the known fields.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
            return;
        }

        /// <inheritdoc />
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    // FD Class for TelbezoExtAttributeValueOnuCapabilities3
    internal class TelbezoExtAttributeValueOnuCapabilities3Descriptor : StructureDescriptor<TelbezoExtAttributeValueOnuCapabilities3>
    {
        /// <summary>
        /// The last argument supplies length-field info that names Width as this structure's length
        /// field.
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities3Descriptor()
            : base("TelbezoExtAttributeValueOnuCapabilities3", "TELBEZO Ext Attribute Value ONU Capabilities-3", "", Categories.Misc, new TelbezoExtAttributeValueOnuCapabilities3LengthFieldInfo())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Entering fields of containing structure and substructures
            yield return new TelbezoExtAttributeValueOnuCapabilities3_WidthFieldDescriptor();
            yield return new TelbezoExtAttributeValueOnuCapabilities3_IsIPv6AwareFieldDescriptor();
            yield return new TelbezoExtAttributeValueOnuCapabilities3_PowerControlTypeFieldDescriptor();
            // Exiting substructures
        }
        private class TelbezoExtAttributeValueOnuCapabilities3LengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                get
                {
                    // A new descriptor instance is returned on each access.
                    return new TelbezoExtAttributeValueOnuCapabilities3_WidthFieldDescriptor();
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
                // Gives the framework the bytes that UnpackClassifiedFields kept beyond the known
                // fields.
                return ((TelbezoExtAttributeValueOnuCapabilities3)parent).GetUnparsedBytes();
            }
        }
    }
    // Field Descriptors for TelbezoExtAttributeValueOnuCapabilities3
    internal class TelbezoExtAttributeValueOnuCapabilities3_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueOnuCapabilities3>
    {
        public TelbezoExtAttributeValueOnuCapabilities3_WidthFieldDescriptor()
            : base("Width", "Width", "")
        {
        }

        public override bool CanSetValue
        {
            get
            {
                // Width is derived from the other fields, so it cannot be set through the
                // descriptor; the property's own setter only fills the cache.
                return false;
            }
        }

        public override byte GetValue(TelbezoExtAttributeValueOnuCapabilities3 parent)
        {
            return parent.Width;
        }
    }
    internal class TelbezoExtAttributeValueOnuCapabilities3_IsIPv6AwareFieldDescriptor : FieldDescriptor<bool, TelbezoExtAttributeValueOnuCapabilities3>
    {
        public TelbezoExtAttributeValueOnuCapabilities3_IsIPv6AwareFieldDescriptor()
            : base("IsIPv6Aware", "Is IPv6 Aware", "If this is set, IPv6 aware is supported")
        {
        }

        public override bool GetValue(TelbezoExtAttributeValueOnuCapabilities3 parent)
        {
            return parent.IsIPv6Aware;
        }

        public override void SetValue(TelbezoExtAttributeValueOnuCapabilities3 parent, bool value)
        {
            parent.IsIPv6Aware = value;
        }
        public override bool GetHasValue(TelbezoExtAttributeValueOnuCapabilities3 parent)
        {
            // Presence comes from the shared width test, so the framework sees the flag as absent
            // whenever the cached width is 128 or more.
            return parent.HasIsIPv6Aware;
        }
    }
    internal class TelbezoExtAttributeValueOnuCapabilities3_PowerControlTypeFieldDescriptor : FieldDescriptor<TelbezoOnuPowerSupplyControlType, TelbezoExtAttributeValueOnuCapabilities3>
    {
        public TelbezoExtAttributeValueOnuCapabilities3_PowerControlTypeFieldDescriptor()
            : base("PowerControlType", "Power Control Type", "ONU Power Supply Control")
        {
        }

        public override TelbezoOnuPowerSupplyControlType GetValue(TelbezoExtAttributeValueOnuCapabilities3 parent)
        {
            return parent.PowerControlType;
        }

        public override void SetValue(TelbezoExtAttributeValueOnuCapabilities3 parent, TelbezoOnuPowerSupplyControlType value)
        {
            parent.PowerControlType = value;
        }
        public override bool GetHasValue(TelbezoExtAttributeValueOnuCapabilities3 parent)
        {
            // Uses the same width test as the flag, so both fields report presence together.
            return parent.HasPowerControlType;
        }
    }
}
