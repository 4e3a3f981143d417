/*
 * Defines TLV attribute values, each tied to one TekLeafAttribute leaf. StdOamEmulCrc8Err,
 * StdMacOctetsRxOk and RxFrame512To1023 each carry one UInt64 field, OnuAggregateLimit and
 * DynLearningMode each carry one byte, and FecMode carries two bytes. The inherited widthCache
 * decides whether the fields exist: below 128 they are read, written and counted, and at 128 or
 * above they are skipped. Unpacking reads the fields that are present and keeps the rest of the
 * stream in unparsedBytes. Each type has a descriptor whose field descriptors forward to its
 * properties.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Base Class
    #region Field Descriptors

    /// <summary>
    /// Exposes TekInfoTlvBase.Type to the descriptor framework. Reads and writes go straight
    /// through the property, and no presence override is given.
    /// </summary>
    internal class TekInfoTlvBase_TypeFieldDescriptor : FieldDescriptor<TekInfoTlvType, TekInfoTlvBase>
    {
        public TekInfoTlvBase_TypeFieldDescriptor() : base("Type", "Type", "") { }
        public override TekInfoTlvType GetValue(TekInfoTlvBase parent) { return parent.Type; }
        public override void SetValue(TekInfoTlvBase parent, TekInfoTlvType value) { parent.Type = value; }
    }

    #endregion
    #endregion

    #region Tek Attribute Value StdOamEmulCrc8Err
    /// <summary>
    /// Holds one optional 64-bit value for the StdOamEmulCrc8Err leaf. The leaf is fixed when the
    /// object is constructed.
    /// </summary>
    public class TekAttributeValueStdOamEmulCrc8Err : TekAttributeValueBase, IEquatable<TekAttributeValueStdOamEmulCrc8Err>
    {
        #region Classified Fields
        private UInt64 value = default(UInt64);
        #endregion
        #region Classifier Fields
        #endregion

        #region public constructors

        public TekAttributeValueStdOamEmulCrc8Err()
        {
            // Writes base.Leaf directly because the overriding Leaf setter only validates its
            // argument and never stores it.
            base.Leaf = TekLeafAttribute.StdOamEmulCrc8Err;
        }

        public TekAttributeValueStdOamEmulCrc8Err(UInt64 value)
            : this()
        {
            // Goes through the property, so the change check applies. Passing 0 matches the
            // default and raises no PropertyChanged.
            Value = value;
        }

        #endregion
        #region Public Properties

        public UInt64 Value
        {
            get { return value; }
            set
            {
                // Equal values return early, so PropertyChanged fires only on a real change. For
                // example, setting 5 twice raises one event.
                if (value == Value) return;
                this.value = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }
        /// <summary>
        /// Is True if the Value is present in the datagram.
        /// </summary>
        public bool HasValue { get { return widthCache >= 128 ? false : true; } }

        public override TekLeafAttribute Leaf
        {
            get { return base.Leaf; }
            // Any other leaf throws MessageFrameworkOperationException. The matching leaf is
            // accepted and ignored.
            set { if (value != TekLeafAttribute.StdOamEmulCrc8Err) throw new MessageFrameworkOperationException("Classifier value cannot be changed from StdOamEmulCrc8Err"); }
        }
        #endregion

        #region IEquatable<TekAttributeValueStdOamEmulCrc8Err> Members


        public bool Equals(TekAttributeValueStdOamEmulCrc8Err other)
        {
            if (other == null) return false;
            // Presence is compared after the value. Two objects with the same Value still differ
            // when one has widthCache below 128 and the other does not.
            if (base.Equals(other))
                if (Value.Equals(other.Value))
                    return (HasValue == other.HasValue);
            return false;
        }

        #endregion

        #region IEquatable<TekAttributeValueBase> Members

        public override bool Equals(TekAttributeValueBase other)
        {
            // The run-time type check means that a different attribute-value subtype compares
            // unequal even when its base fields match.
            return (other != null && typeof(TekAttributeValueStdOamEmulCrc8Err).IsAssignableFrom(((object)other).GetType()) && Equals((TekAttributeValueStdOamEmulCrc8Err)other));
        }

        #endregion


        #region Packing
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Writes 8 bytes through BinaryWriter's UInt64 overload, in little-endian order, only
            // when HasValue holds. Otherwise only the base part is emitted.
            if (HasValue)
                writer.Write(Value);
        }
        #endregion

        #region ICloneable Members
        public TekAttributeValueStdOamEmulCrc8Err CloneSpecific()
        {
            var newTekAttributeValueStdOamEmulCrc8Err = new TekAttributeValueStdOamEmulCrc8Err();
            // Only Value is copied. The new object gets its leaf from its own constructor and its
            // presence from its own widthCache.
            newTekAttributeValueStdOamEmulCrc8Err.Value = Value;
            return newTekAttributeValueStdOamEmulCrc8Err;
        }
        #endregion
        #region IHasLength Members

        protected override int GetSpecificByteLength()
        {
            var length = 0;
            // Adds 8 for the UInt64 when it is present. A widthCache of 10 gives 8 and a
            // widthCache of 200 gives 0, which matches what Pack writes.
            if (HasValue)
                length += 0x08;
            return length;
        }

        #endregion

        #region Unpacking
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // If fewer than 8 bytes remain, ReadUInt64 throws. Any exception is rethrown as
                // MessageUnpackException naming Value, and the original exception is not kept.
                if (HasValue)
                    Value = reader.ReadUInt64();
            }
            catch (Exception) { throw new MessageUnpackException("Value"); }
            // Collects everything from the current position to the end of the underlying stream,
            // so a 20-byte stream at position 12 yields 8 unparsed bytes. Length and Position need
            // a seekable stream.
            unparsedBytes = new ReadOnlyCollection<Byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #endregion
        #region ICloneable Members

        public override object Clone()
        {
            // Returns the typed copy from CloneSpecific as object.
            return CloneSpecific();
        }

        #endregion

    }
    #endregion
    #region Tek Attribute Value StdOamEmulCrc8ErrDescriptor
    internal class TekAttributeValueStdOamEmulCrc8ErrDescriptor : StructureDescriptor<TekAttributeValueStdOamEmulCrc8Err>
    {
        /// <summary>
        /// Registers the structure with its type name, a display name, an empty description and
        /// Categories.Misc.
        /// </summary>
        public TekAttributeValueStdOamEmulCrc8ErrDescriptor() : base("TekAttributeValueStdOamEmulCrc8Err", "Tek Attribute Value Std OAM Emul Crc 8 Err", "", Categories.Misc, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Builds a new array on every call, holding the single Value descriptor.
            return new IFieldDescriptor[]
            {
                new TekAttributeValueStdOamEmulCrc8Err_ValueFieldDescriptor(),
            };
        }
    }
    #endregion
    #region Field Descriptors
    internal class TekAttributeValueStdOamEmulCrc8Err_ValueFieldDescriptor : FieldDescriptor<UInt64, TekAttributeValueStdOamEmulCrc8Err>
    {
        public TekAttributeValueStdOamEmulCrc8Err_ValueFieldDescriptor() : base("Value", "Value", "") { }

        public override UInt64 GetValue(TekAttributeValueStdOamEmulCrc8Err parent) { return parent.Value; }
        public override void SetValue(TekAttributeValueStdOamEmulCrc8Err parent, UInt64 value) { parent.Value = value; }
        /// <summary>
        /// Passes HasValue through, so a caller can tell a Value that is present and equal to 0
        /// from one that is absent because widthCache is 128 or more.
        /// </summary>
        public override bool GetHasValue(TekAttributeValueStdOamEmulCrc8Err parent) { return parent.HasValue; }

    }
    #endregion

    #region Tek Attribute Value StdMacOctetsRxOk
    /// <summary>
    /// Has the same shape as the StdOamEmulCrc8Err value: one optional UInt64, here under the
    /// StdMacOctetsRxOk leaf.
    /// </summary>
    public class TekAttributeValueStdMacOctetsRxOk : TekAttributeValueBase, IEquatable<TekAttributeValueStdMacOctetsRxOk>
    {
        #region Classified Fields
        private UInt64 value = default(UInt64);
        #endregion
        #region Classifier Fields
        #endregion

        #region public constructors

        public TekAttributeValueStdMacOctetsRxOk()
        {
            // The leaf must be stored through base.Leaf, because the overriding setter refuses
            // other leaves and keeps nothing.
            base.Leaf = TekLeafAttribute.StdMacOctetsRxOk;
        }

        public TekAttributeValueStdMacOctetsRxOk(UInt64 value)
            : this()
        {
            Value = value;
        }

        #endregion
        #region Public Properties

        public UInt64 Value
        {
            get { return value; }
            set
            {
                // Compares with the current value first, so setting the same counter again raises
                // no PropertyChanged.
                if (value == Value) return;
                this.value = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }
        /// <summary>
        /// Is True if the Value is present in the datagram.
        /// </summary>
        public bool HasValue { get { return widthCache >= 128 ? false : true; } }

        public override TekLeafAttribute Leaf
        {
            get { return base.Leaf; }
            // Guards the classifier: a different leaf throws, and StdMacOctetsRxOk is a no-op.
            set { if (value != TekLeafAttribute.StdMacOctetsRxOk) throw new MessageFrameworkOperationException("Classifier value cannot be changed from StdMacOctetsRxOk"); }
        }
        #endregion

        #region IEquatable<TekAttributeValueStdMacOctetsRxOk> Members


        public bool Equals(TekAttributeValueStdMacOctetsRxOk other)
        {
            if (other == null) return false;
            // Checks the base fields, then Value, then presence. Any mismatch falls through to
            // false.
            if (base.Equals(other))
                if (Value.Equals(other.Value))
                    return (HasValue == other.HasValue);
            return false;
        }

        #endregion

        #region IEquatable<TekAttributeValueBase> Members

        public override bool Equals(TekAttributeValueBase other)
        {
            // Casts only after IsAssignableFrom confirms the run-time type, so the cast cannot
            // fail here.
            return (other != null && typeof(TekAttributeValueStdMacOctetsRxOk).IsAssignableFrom(((object)other).GetType()) && Equals((TekAttributeValueStdMacOctetsRxOk)other));
        }

        #endregion


        #region Packing
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The 8-byte counter follows the base part and is left out when widthCache is 128 or
            // more.
            if (HasValue)
                writer.Write(Value);
        }
        #endregion

        #region ICloneable Members
        public TekAttributeValueStdMacOctetsRxOk CloneSpecific()
        {
            var newTekAttributeValueStdMacOctetsRxOk = new TekAttributeValueStdMacOctetsRxOk();
            newTekAttributeValueStdMacOctetsRxOk.Value = Value;
            return newTekAttributeValueStdMacOctetsRxOk;
        }
        #endregion
        #region IHasLength Members

        protected override int GetSpecificByteLength()
        {
            var length = 0;
            // Gives 8 or 0 depending on the same widthCache test that Pack and unpacking use, so
            // the three agree.
            if (HasValue)
                length += 0x08;
            return length;
        }

        #endregion

        #region Unpacking
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // A read failure, such as hitting the end of the stream, becomes
                // MessageUnpackException with Value as the failing field.
                if (HasValue)
                    Value = reader.ReadUInt64();
            }
            catch (Exception) { throw new MessageUnpackException("Value"); }
            // The remaining bytes of the whole underlying stream, not just this TLV, are stored as
            // a read-only list. With nothing left, the list is empty.
            unparsedBytes = new ReadOnlyCollection<Byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #endregion
        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion

    }
    #endregion
    #region Tek Attribute Value StdMacOctetsRxOkDescriptor
    internal class TekAttributeValueStdMacOctetsRxOkDescriptor : StructureDescriptor<TekAttributeValueStdMacOctetsRxOk>
    {
        /// <summary>
        /// Registers this structure in Categories.Misc with an empty description.
        /// </summary>
        public TekAttributeValueStdMacOctetsRxOkDescriptor() : base("TekAttributeValueStdMacOctetsRxOk", "Tek Attribute Value Std MAC Octets Rx Ok", "", Categories.Misc, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TekAttributeValueStdMacOctetsRxOk_ValueFieldDescriptor(),
            };
        }
    }
    #endregion
    #region Field Descriptors
    internal class TekAttributeValueStdMacOctetsRxOk_ValueFieldDescriptor : FieldDescriptor<UInt64, TekAttributeValueStdMacOctetsRxOk>
    {
        public TekAttributeValueStdMacOctetsRxOk_ValueFieldDescriptor() : base("Value", "Value", "") { }

        public override UInt64 GetValue(TekAttributeValueStdMacOctetsRxOk parent) { return parent.Value; }
        public override void SetValue(TekAttributeValueStdMacOctetsRxOk parent, UInt64 value) { parent.Value = value; }
        /// <summary>
        /// Reports HasValue, which depends only on widthCache and not on Value.
        /// </summary>
        public override bool GetHasValue(TekAttributeValueStdMacOctetsRxOk parent) { return parent.HasValue; }

    }
    #endregion

    #region Tek Attribute Value RxFrame512To1023
    /// <summary>
    /// Holds the optional UInt64 for the RxFrame512To1023 leaf, with the same presence rule as the
    /// other counters.
    /// </summary>
    public class TekAttributeValueRxFrame512To1023 : TekAttributeValueBase, IEquatable<TekAttributeValueRxFrame512To1023>
    {
        #region Classified Fields
        private UInt64 value = default(UInt64);
        #endregion
        #region Classifier Fields
        #endregion

        #region public constructors

        public TekAttributeValueRxFrame512To1023()
        {
            // Sets the classifier through base.Leaf, since the overriding setter accepts this leaf
            // without storing it.
            base.Leaf = TekLeafAttribute.RxFrame512To1023;
        }

        public TekAttributeValueRxFrame512To1023(UInt64 value)
            : this()
        {
            Value = value;
        }

        #endregion
        #region Public Properties

        public UInt64 Value
        {
            get { return value; }
            set
            {
                // An unchanged value returns early, so listeners hear only about real changes.
                if (value == Value) return;
                this.value = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }
        /// <summary>
        /// Is True if the Value is present in the datagram.
        /// </summary>
        public bool HasValue { get { return widthCache >= 128 ? false : true; } }

        public override TekLeafAttribute Leaf
        {
            get { return base.Leaf; }
            set { if (value != TekLeafAttribute.RxFrame512To1023) throw new MessageFrameworkOperationException("Classifier value cannot be changed from RxFrame512To1023"); }
        }
        #endregion

        #region IEquatable<TekAttributeValueRxFrame512To1023> Members


        public bool Equals(TekAttributeValueRxFrame512To1023 other)
        {
            if (other == null) return false;
            // Objects are equal only when the base fields, Value and presence all match.
            if (base.Equals(other))
                if (Value.Equals(other.Value))
                    return (HasValue == other.HasValue);
            return false;
        }

        #endregion

        #region IEquatable<TekAttributeValueBase> Members

        public override bool Equals(TekAttributeValueBase other)
        {
            return (other != null && typeof(TekAttributeValueRxFrame512To1023).IsAssignableFrom(((object)other).GetType()) && Equals((TekAttributeValueRxFrame512To1023)other));
        }

        #endregion


        #region Packing
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Nothing beyond the base part is written when HasValue is false.
            if (HasValue)
                writer.Write(Value);
        }
        #endregion

        #region ICloneable Members
        public TekAttributeValueRxFrame512To1023 CloneSpecific()
        {
            var newTekAttributeValueRxFrame512To1023 = new TekAttributeValueRxFrame512To1023();
            newTekAttributeValueRxFrame512To1023.Value = Value;
            return newTekAttributeValueRxFrame512To1023;
        }
        #endregion
        #region IHasLength Members

        protected override int GetSpecificByteLength()
        {
            var length = 0;
            // Reports 8 bytes when the counter is present, otherwise 0.
            if (HasValue)
                length += 0x08;
            return length;
        }

        #endregion

        #region Unpacking
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Any exception while reading is replaced by MessageUnpackException naming Value.
                if (HasValue)
                    Value = reader.ReadUInt64();
            }
            catch (Exception) { throw new MessageUnpackException("Value"); }
            // After the counter, all bytes up to the stream's Length are captured. The int cast
            // limits how many bytes this can take.
            unparsedBytes = new ReadOnlyCollection<Byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #endregion
        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion

    }
    #endregion
    #region Tek Attribute Value RxFrame512To1023Descriptor
    internal class TekAttributeValueRxFrame512To1023Descriptor : StructureDescriptor<TekAttributeValueRxFrame512To1023>
    {
        public TekAttributeValueRxFrame512To1023Descriptor() : base("TekAttributeValueRxFrame512To1023", "Tek Attribute Value Rx Frame 512 To 1023", "", Categories.Misc, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Returns one descriptor, for Value.
            return new IFieldDescriptor[]
            {
                new TekAttributeValueRxFrame512To1023_ValueFieldDescriptor(),
            };
        }
    }
    #endregion
    #region Field Descriptors
    internal class TekAttributeValueRxFrame512To1023_ValueFieldDescriptor : FieldDescriptor<UInt64, TekAttributeValueRxFrame512To1023>
    {
        public TekAttributeValueRxFrame512To1023_ValueFieldDescriptor() : base("Value", "Value", "") { }

        public override UInt64 GetValue(TekAttributeValueRxFrame512To1023 parent) { return parent.Value; }
        public override void SetValue(TekAttributeValueRxFrame512To1023 parent, UInt64 value) { parent.Value = value; }
        /// <summary>
        /// Lets the framework read presence through HasValue.
        /// </summary>
        public override bool GetHasValue(TekAttributeValueRxFrame512To1023 parent) { return parent.HasValue; }

    }
    #endregion

    #region Tek Attribute Value OnuAggregateLimit
    /// <summary>
    /// Holds one optional byte, Limit, for the OnuAggregateLimit leaf.
    /// </summary>
    public class TekAttributeValueOnuAggregateLimit : TekAttributeValueBase, IEquatable<TekAttributeValueOnuAggregateLimit>
    {
        #region Classified Fields
        private Byte limit = 0;
        #endregion
        #region Classifier Fields
        #endregion

        #region public constructors

        public TekAttributeValueOnuAggregateLimit()
        {
            // Stores the leaf in the base because the overriding setter only checks it.
            base.Leaf = TekLeafAttribute.OnuAggregateLimit;
        }

        public TekAttributeValueOnuAggregateLimit(Byte limit)
            : this()
        {
            // Uses the property, so a limit of 0 equals the default and raises no event.
            Limit = limit;
        }

        #endregion
        #region Public Properties

        public Byte Limit
        {
            get { return limit; }
            set
            {
                // Returns early on an equal byte, so PropertyChanged is raised only on a change.
                if (value == Limit) return;
                limit = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Limit"));
            }
        }
        /// <summary>
        /// Is True if the Limit is present in the datagram.
        /// </summary>
        public bool HasLimit { get { return widthCache >= 128 ? false : true; } }

        public override TekLeafAttribute Leaf
        {
            get { return base.Leaf; }
            // Changing the leaf to anything but OnuAggregateLimit throws.
            set { if (value != TekLeafAttribute.OnuAggregateLimit) throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuAggregateLimit"); }
        }
        #endregion

        #region IEquatable<TekAttributeValueOnuAggregateLimit> Members


        public bool Equals(TekAttributeValueOnuAggregateLimit other)
        {
            if (other == null) return false;
            // Compares the base fields, then Limit, then HasLimit, and returns false on the first
            // mismatch.
            if (base.Equals(other))
                if (Limit.Equals(other.Limit))
                    return (HasLimit == other.HasLimit);
            return false;
        }

        #endregion

        #region IEquatable<TekAttributeValueBase> Members

        public override bool Equals(TekAttributeValueBase other)
        {
            return (other != null && typeof(TekAttributeValueOnuAggregateLimit).IsAssignableFrom(((object)other).GetType()) && Equals((TekAttributeValueOnuAggregateLimit)other));
        }

        #endregion


        #region Packing
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Writes a single byte when the limit is present.
            if (HasLimit)
                writer.Write(Limit);
        }
        #endregion

        #region ICloneable Members
        public TekAttributeValueOnuAggregateLimit CloneSpecific()
        {
            var newTekAttributeValueOnuAggregateLimit = new TekAttributeValueOnuAggregateLimit();
            newTekAttributeValueOnuAggregateLimit.Limit = Limit;
            return newTekAttributeValueOnuAggregateLimit;
        }
        #endregion
        #region IHasLength Members

        protected override int GetSpecificByteLength()
        {
            var length = 0;
            // Gives 1 when widthCache is below 128, for example 1 at widthCache 0, and 0 at
            // widthCache 128.
            if (HasLimit)
                length += 0x01;
            return length;
        }

        #endregion

        #region Unpacking
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // ReadByte throws at the end of the stream, and that is reported as
                // MessageUnpackException for Limit.
                if (HasLimit)
                    Limit = reader.ReadByte();
            }
            catch (Exception) { throw new MessageUnpackException("Limit"); }
            // Keeps whatever follows the limit byte, up to the end of the stream, in
            // unparsedBytes.
            unparsedBytes = new ReadOnlyCollection<Byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #endregion
        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion

    }
    #endregion
    #region Tek Attribute Value OnuAggregateLimitDescriptor
    internal class TekAttributeValueOnuAggregateLimitDescriptor : StructureDescriptor<TekAttributeValueOnuAggregateLimit>
    {
        public TekAttributeValueOnuAggregateLimitDescriptor() : base("TekAttributeValueOnuAggregateLimit", "Tek Attribute Value ONU Aggregate Limit", "", Categories.Misc, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A single Limit descriptor is listed.
            return new IFieldDescriptor[]
            {
                new TekAttributeValueOnuAggregateLimit_LimitFieldDescriptor(),
            };
        }
    }
    #endregion
    #region Field Descriptors
    internal class TekAttributeValueOnuAggregateLimit_LimitFieldDescriptor : FieldDescriptor<Byte, TekAttributeValueOnuAggregateLimit>
    {
        public TekAttributeValueOnuAggregateLimit_LimitFieldDescriptor() : base("Limit", "Limit", "") { }

        public override Byte GetValue(TekAttributeValueOnuAggregateLimit parent) { return parent.Limit; }
        public override void SetValue(TekAttributeValueOnuAggregateLimit parent, Byte value) { parent.Limit = value; }
        /// <summary>
        /// Exposes HasLimit as the field's presence flag.
        /// </summary>
        public override bool GetHasValue(TekAttributeValueOnuAggregateLimit parent) { return parent.HasLimit; }

    }
    #endregion

    #region Tek Attribute Value FecMode
    /// <summary>
    /// Holds two optional bytes for the FecMode leaf, downstream first and then upstream.
    /// </summary>
    public class TekAttributeValueFecMode : TekAttributeValueBase, IEquatable<TekAttributeValueFecMode>
    {
        #region Classified Fields
        /// <summary>
        /// HasDownstreamFec and HasUpstreamFec test the same widthCache condition, so the two bytes
        /// are present together or absent together.
        /// </summary>
        private Byte downstreamFec = 0;
        private Byte upstreamFec = 0;
        #endregion
        #region Classifier Fields
        #endregion

        #region public constructors

        public TekAttributeValueFecMode()
        {
            // Uses base.Leaf because the overriding setter stores nothing.
            base.Leaf = TekLeafAttribute.FecMode;
        }

        public TekAttributeValueFecMode(Byte downstreamFec, Byte upstreamFec)
            : this()
        {
            // Each field is set through its own property and raises its own PropertyChanged if it
            // differs from 0.
            DownstreamFec = downstreamFec;
            UpstreamFec = upstreamFec;
        }

        #endregion
        #region Public Properties

        public Byte DownstreamFec
        {
            get { return downstreamFec; }
            set
            {
                // Setting the same downstream byte again is ignored and raises no event.
                if (value == DownstreamFec) return;
                downstreamFec = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DownstreamFec"));
            }
        }
        /// <summary>
        /// Is True if the DownstreamFec is present in the datagram.
        /// </summary>
        public bool HasDownstreamFec { get { return widthCache >= 128 ? false : true; } }

        public Byte UpstreamFec
        {
            get { return upstreamFec; }
            set
            {
                // Setting the same upstream byte again is ignored and raises no event.
                if (value == UpstreamFec) return;
                upstreamFec = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpstreamFec"));
            }
        }
        /// <summary>
        /// Is True if the UpstreamFec is present in the datagram.
        /// </summary>
        public bool HasUpstreamFec { get { return widthCache >= 128 ? false : true; } }

        public override TekLeafAttribute Leaf
        {
            get { return base.Leaf; }
            // The leaf cannot change from FecMode. Any other value throws.
            set { if (value != TekLeafAttribute.FecMode) throw new MessageFrameworkOperationException("Classifier value cannot be changed from FecMode"); }
        }
        #endregion

        #region IEquatable<TekAttributeValueFecMode> Members


        public bool Equals(TekAttributeValueFecMode other)
        {
            if (other == null) return false;
            // Checks the base fields, then each byte together with its presence flag, downstream
            // before upstream.
            if (base.Equals(other))
                if (DownstreamFec.Equals(other.DownstreamFec))
                    if ((HasDownstreamFec == other.HasDownstreamFec))
                        if (UpstreamFec.Equals(other.UpstreamFec))
                            return (HasUpstreamFec == other.HasUpstreamFec);
            return false;
        }

        #endregion

        #region IEquatable<TekAttributeValueBase> Members

        public override bool Equals(TekAttributeValueBase other)
        {
            return (other != null && typeof(TekAttributeValueFecMode).IsAssignableFrom(((object)other).GetType()) && Equals((TekAttributeValueFecMode)other));
        }

        #endregion


        #region Packing
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The downstream byte is written before the upstream byte, and unpacking reads them in
            // the same order.
            if (HasDownstreamFec)
                writer.Write(DownstreamFec);
            if (HasUpstreamFec)
                writer.Write(UpstreamFec);
        }
        #endregion

        #region ICloneable Members
        public TekAttributeValueFecMode CloneSpecific()
        {
            var newTekAttributeValueFecMode = new TekAttributeValueFecMode();
            newTekAttributeValueFecMode.DownstreamFec = DownstreamFec;
            newTekAttributeValueFecMode.UpstreamFec = UpstreamFec;
            return newTekAttributeValueFecMode;
        }
        #endregion
        #region IHasLength Members

        protected override int GetSpecificByteLength()
        {
            var length = 0;
            // Both flags follow one condition, so the result is 2 when widthCache is below 128 and
            // 0 otherwise. It is never 1.
            if (HasDownstreamFec)
                length += 0x01;
            if (HasUpstreamFec)
                length += 0x01;
            return length;
        }

        #endregion

        #region Unpacking
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Each field has its own try block, so the exception names the field that failed.
                // With one byte left, DownstreamFec succeeds and UpstreamFec is reported.
                if (HasDownstreamFec)
                    DownstreamFec = reader.ReadByte();
            }
            catch (Exception) { throw new MessageUnpackException("DownstreamFec"); }
            try
            {
                if (HasUpstreamFec)
                    UpstreamFec = reader.ReadByte();
            }
            catch (Exception) { throw new MessageUnpackException("UpstreamFec"); }
            // Collects the bytes that follow both FEC bytes, up to the end of the stream.
            unparsedBytes = new ReadOnlyCollection<Byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #endregion
        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion

    }
    #endregion
    #region Tek Attribute Value FecModeDescriptor
    internal class TekAttributeValueFecModeDescriptor : StructureDescriptor<TekAttributeValueFecMode>
    {
        public TekAttributeValueFecModeDescriptor() : base("TekAttributeValueFecMode", "Tek Attribute Value Fec Mode", "", Categories.Misc, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The two descriptors are listed in wire order.
            return new IFieldDescriptor[]
            {
                new TekAttributeValueFecMode_DownstreamFecFieldDescriptor(),
                new TekAttributeValueFecMode_UpstreamFecFieldDescriptor(),
            };
        }
    }
    #endregion
    #region Field Descriptors
    internal class TekAttributeValueFecMode_DownstreamFecFieldDescriptor : FieldDescriptor<Byte, TekAttributeValueFecMode>
    {
        public TekAttributeValueFecMode_DownstreamFecFieldDescriptor() : base("DownstreamFec", "Downstream FEC", "") { }

        public override Byte GetValue(TekAttributeValueFecMode parent) { return parent.DownstreamFec; }
        public override void SetValue(TekAttributeValueFecMode parent, Byte value) { parent.DownstreamFec = value; }
        /// <summary>
        /// Reports HasDownstreamFec, which always matches HasUpstreamFec.
        /// </summary>
        public override bool GetHasValue(TekAttributeValueFecMode parent) { return parent.HasDownstreamFec; }

    }
    internal class TekAttributeValueFecMode_UpstreamFecFieldDescriptor : FieldDescriptor<Byte, TekAttributeValueFecMode>
    {
        public TekAttributeValueFecMode_UpstreamFecFieldDescriptor() : base("UpstreamFec", "Upstream FEC", "") { }

        public override Byte GetValue(TekAttributeValueFecMode parent) { return parent.UpstreamFec; }
        public override void SetValue(TekAttributeValueFecMode parent, Byte value) { parent.UpstreamFec = value; }
        public override bool GetHasValue(TekAttributeValueFecMode parent) { return parent.HasUpstreamFec; }

    }
    #endregion

    #region Tek Attribute Value DynLearningMode
    /// <summary>
    /// Holds one optional byte, LearningMode, for the DynLearningMode leaf.
    /// </summary>
    public class TekAttributeValueDynLearningMode : TekAttributeValueBase, IEquatable<TekAttributeValueDynLearningMode>
    {
        #region Classified Fields
        private Byte learningMode = 0;
        #endregion
        #region Classifier Fields
        #endregion

        #region public constructors

        public TekAttributeValueDynLearningMode()
        {
            // The leaf is stored in the base because the overriding setter never stores anything.
            base.Leaf = TekLeafAttribute.DynLearningMode;
        }

        public TekAttributeValueDynLearningMode(Byte learningMode)
            : this()
        {
            LearningMode = learningMode;
        }

        #endregion
        #region Public Properties

        public Byte LearningMode
        {
            get { return learningMode; }
            set
            {
                // An equal byte returns early, so no PropertyChanged is raised.
                if (value == LearningMode) return;
                learningMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LearningMode"));
            }
        }
        /// <summary>
        /// Is True if the LearningMode is present in the datagram.
        /// </summary>
        public bool HasLearningMode { get { return widthCache >= 128 ? false : true; } }

        public override TekLeafAttribute Leaf
        {
            get { return base.Leaf; }
            // Any leaf other than DynLearningMode throws MessageFrameworkOperationException.
            set { if (value != TekLeafAttribute.DynLearningMode) throw new MessageFrameworkOperationException("Classifier value cannot be changed from DynLearningMode"); }
        }
        #endregion

        #region IEquatable<TekAttributeValueDynLearningMode> Members


        public bool Equals(TekAttributeValueDynLearningMode other)
        {
            if (other == null) return false;
            // Compares the base fields, then LearningMode, then HasLearningMode.
            if (base.Equals(other))
                if (LearningMode.Equals(other.LearningMode))
                    return (HasLearningMode == other.HasLearningMode);
            return false;
        }

        #endregion

        #region IEquatable<TekAttributeValueBase> Members

        public override bool Equals(TekAttributeValueBase other)
        {
            return (other != null && typeof(TekAttributeValueDynLearningMode).IsAssignableFrom(((object)other).GetType()) && Equals((TekAttributeValueDynLearningMode)other));
        }

        #endregion


        #region Packing
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Writes the mode byte only when widthCache is below 128.
            if (HasLearningMode)
                writer.Write(LearningMode);
        }
        #endregion

        #region ICloneable Members
        public TekAttributeValueDynLearningMode CloneSpecific()
        {
            var newTekAttributeValueDynLearningMode = new TekAttributeValueDynLearningMode();
            newTekAttributeValueDynLearningMode.LearningMode = LearningMode;
            return newTekAttributeValueDynLearningMode;
        }
        #endregion
        #region IHasLength Members

        protected override int GetSpecificByteLength()
        {
            var length = 0;
            // Gives 1 when the mode byte is present and 0 otherwise, matching Pack.
            if (HasLearningMode)
                length += 0x01;
            return length;
        }

        #endregion

        #region Unpacking
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // A failed ReadByte is reported as MessageUnpackException naming LearningMode.
                if (HasLearningMode)
                    LearningMode = reader.ReadByte();
            }
            catch (Exception) { throw new MessageUnpackException("LearningMode"); }
            // The rest of the underlying stream after the mode byte goes into unparsedBytes.
            unparsedBytes = new ReadOnlyCollection<Byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #endregion
        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion

    }
    #endregion
    #region Tek Attribute Value DynLearningModeDescriptor
    internal class TekAttributeValueDynLearningModeDescriptor : StructureDescriptor<TekAttributeValueDynLearningMode>
    {
        public TekAttributeValueDynLearningModeDescriptor() : base("TekAttributeValueDynLearningMode", "Tek Attribute Value Dyn Learning Mode", "", Categories.Misc, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Builds the single LearningMode descriptor anew on each call.
            return new IFieldDescriptor[]
            {
                new TekAttributeValueDynLearningMode_LearningModeFieldDescriptor(),
            };
        }
    }
    #endregion
    #region Field Descriptors
    internal class TekAttributeValueDynLearningMode_LearningModeFieldDescriptor : FieldDescriptor<Byte, TekAttributeValueDynLearningMode>
    {
        public TekAttributeValueDynLearningMode_LearningModeFieldDescriptor() : base("LearningMode", "Learning Mode", "") { }

        public override Byte GetValue(TekAttributeValueDynLearningMode parent) { return parent.LearningMode; }
        public override void SetValue(TekAttributeValueDynLearningMode parent, Byte value) { parent.LearningMode = value; }
        /// <summary>
        /// Reports HasLearningMode, which is driven only by widthCache.
        /// </summary>
        public override bool GetHasValue(TekAttributeValueDynLearningMode parent) { return parent.HasLearningMode; }

    }
    #endregion

}
