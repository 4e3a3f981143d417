using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.Collections.ObjectModel;
using System.ComponentModel;



namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region TelbezoExtAttributeValueServiceSla_ServicesCountFieldDescriptor

    /// <summary>
    /// Provides field info for the ServicesCount field 
    /// of the TelbezoExtAttributeValueServiceSla class.
    /// </summary>
    internal class TelbezoExtAttributeValueServiceSla_ServicesCountFieldDescriptor
        : FieldDescriptor<byte, TelbezoExtAttributeValueServiceSla>
    {
        /// <summary>
        /// Initializes a new instance of the TelbezoExtAttributeValueServiceSla_ServicesCountFieldDescriptor class.
        /// </summary>
        public TelbezoExtAttributeValueServiceSla_ServicesCountFieldDescriptor()
            : base("ServicesCount", "Services Count", "Number of elements in Services")
        {
        }

        /// <summary>
        /// The count is read-only here; it is derived from the parent rather than edited directly.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override byte GetValue(TelbezoExtAttributeValueServiceSla parent)
        {
            return parent.ServicesCount;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueServiceSla parent)
        {
            return parent.HasServicesCount;
        }
    }
    #endregion // TelbezoExtAttributeValueServiceSla_ServicesCountFieldDescriptor


    #region TelbezoExtAttributeValueServiceSla_ServicesFieldDescriptor

    /// <summary>
    /// Provides field info for the Services field 
    /// of the TelbezoExtAttributeValueServiceSla class.
    /// </summary>
    internal class TelbezoExtAttributeValueServiceSla_ServicesFieldDescriptor
        : FieldDescriptor<BoundedList<TelbezoOnuServiceSlaTable>, TelbezoExtAttributeValueServiceSla>
    {
        /// <summary>
        /// Initializes a new instance of the TelbezoExtAttributeValueServiceSla_ServicesFieldDescriptor class.
        /// </summary>
        public TelbezoExtAttributeValueServiceSla_ServicesFieldDescriptor()
            : base("Services", "Services", "Telbezo Onu SLA Table")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // The list info names the count descriptor, which ties the Services list to its
            // ServicesCount field.
            return new ListFieldInfo<TelbezoOnuServiceSlaTable>(
                null, null,
                new TelbezoExtAttributeValueServiceSla_ServicesCountFieldDescriptor(), 
                null);
        }

        public override BoundedList<TelbezoOnuServiceSlaTable> GetValue(TelbezoExtAttributeValueServiceSla parent)
        {
            return parent.Services;
        }

        public override void SetValue(TelbezoExtAttributeValueServiceSla parent, BoundedList<TelbezoOnuServiceSlaTable> value)
        {
            parent.Services = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueServiceSla parent)
        {
            return parent.HasServices;
        }
    }
    #endregion // TelbezoExtAttributeValueServiceSla_ServicesFieldDescriptor

    
    /// <content>
    /// A class containing the unprovisioned TELBEZO extended attribute value for use querying for
    /// the TRV OAM Optical Transceiver Diagnosis TELBEZO Attribute Fields.
    /// </content>
    public class TelbezoExtAttributeValueOpticalTransceiverDiagnosis : TelbezoExtAttributeValueBase,
           IEquatable<TelbezoExtAttributeValueOpticalTransceiverDiagnosis>
    {
        #region attribute fields

        /// <summary>
        /// The transceiver temperature.
        /// </summary>
        private ushort transceiverTemperature;

        /// <summary>
        /// Private member variable for SupplyVcc.
        /// </summary>
        private ushort supplyVcc;

        /// <summary>
        /// Private member variable for TxBiasCur.
        /// </summary>
        private ushort txBiasCur;

        /// <summary>
        /// Private member variable for TxPowerIn.
        /// </summary>
        private ushort txPowerIn;

        /// <summary>
        /// Private member variable for TxPowerOut.
        /// </summary>
        private ushort txPowerOut;

        /// <summary>
        /// Caches the total byte length of all the attribute fields.
        /// </summary>
        private byte widthCache = 0;

        /// <summary>
        /// Unparsed bytes that follow all the Attribute fields in this leaf in the TLV.
        /// </summary>
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);

        #endregion  // attribute fields

        /// <summary>
        /// Initializes a new instance of the TelbezoExtAttributeValueOpticalTransceiverDiagnosis class.
        /// </summary>
        public TelbezoExtAttributeValueOpticalTransceiverDiagnosis()
        {
            transceiverTemperature = 0;
            supplyVcc = 0;
            txBiasCur = 0;
            txPowerIn = 0;
            txPowerOut = 0;
            // The leaf is set on the base directly, because this class's own Leaf setter never
            // stores a value and only rejects a different leaf.
            base.Leaf = TelbezoLeafExtAttribute.OpticalTransceiverDiagnosis;
        }

        /// <summary>
        /// Initializes a new named instance of the TelbezoExtAttributeValueOpticalTransceiverDiagnosis class.
        /// </summary>
        /// <param name="transceiverTemperature"></param>
        /// <param name="supplyVcc"></param>
        /// <param name="txBiasCur"></param>
        /// <param name="txPowerIn"></param>
        /// <param name="txPowerOut"></param>
        public TelbezoExtAttributeValueOpticalTransceiverDiagnosis(ushort transceiverTemperature,
            ushort supplyVcc,
            ushort txBiasCur,
            ushort txPowerIn,
            ushort txPowerOut)
            : this()
        {
            // These assignments go through the properties, so a nonzero value raises a change
            // notification; a zero value matches the default and raises none.
            TransceiverTemperature = transceiverTemperature;
            SupplyVcc = supplyVcc;
            TxBiasCur = txBiasCur;
            TxPowerIn = txPowerIn;
            TxPowerOut = txPowerOut;
        }

        #region properties

        /// <summary>
        /// Gets or sets the TransceiverTemperature field for the
        /// TELBEZO Extended Attribute Value.
        /// </summary>
        public ushort TransceiverTemperature
        {
            get { return transceiverTemperature; }
            set
            {
                // An unchanged value returns early, so no change notification is raised.
                if (value == TransceiverTemperature)
                    return;
                transceiverTemperature = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransceiverTemperature"));
            }
        }
        /// <summary>
        /// Returns true if this instance has a value for the TransceiverTemperature field.
        /// False if it does not.
        /// </summary>
        public bool HasTransceiverTemperature
        {
            get
            {
                // Presence depends only on the cached width; any width below 128, 0 included,
                // counts as present. The other four Has* properties follow the same rule.
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Gets or sets the SupplyVcc field for the
        /// TELBEZO Extended Attribute Value.
        /// </summary>
        public ushort SupplyVcc
        {
            get { return supplyVcc; }
            set
            {
                if (value == SupplyVcc)
                    return;
                supplyVcc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SupplyVcc"));
            }
        }
        /// <summary>
        /// Returns true if this instance has a value for the SupplyVcc field.
        /// False if it does not.
        /// </summary>
        public bool HasSupplyVcc
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Gets or sets the TxBiasCur field for the
        /// TELBEZO Extended Attribute Value.
        /// </summary>
        public ushort TxBiasCur
        {
            get { return txBiasCur; }
            set
            {
                if (value == TxBiasCur)
                    return;
                txBiasCur = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TxBiasCur"));
            }
        }
        /// <summary>
        /// Returns true if this instance has a value for the TxBiasCur field.
        /// False if it does not.
        /// </summary>
        public bool HasTxBiasCur
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Gets or sets the TxPowerIn field for the
        /// TELBEZO Extended Attribute Value.
        /// </summary>
        public ushort TxPowerIn
        {
            get { return txPowerIn; }
            set
            {
                if (value == TxPowerIn)
                    return;
                txPowerIn = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TxPowerIn"));
            }
        }
        /// <summary>
        /// Returns true if this instance has a value for the TxPowerIn field.
        /// False if it does not.
        /// </summary>
        public bool HasTxPowerIn
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }
        /// <summary>
        /// Gets or sets the TxPowerOut field for the
        /// TELBEZO Extended Attribute Value.
        /// </summary>
        public ushort TxPowerOut
        {
            get { return txPowerOut; }
            set
            {
                if (value == TxPowerOut)
                    return;
                txPowerOut = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TxPowerOut"));
            }
        }
        /// <summary>
        /// Returns true if this instance has a value for the TxPowerOut field.
        /// False if it does not.
        /// </summary>
        public bool HasTxPowerOut
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Gets or sets this object's Width based on the Width.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// The object is in an invalid state.
        /// </exception>
        public byte Width
        {
            get 
            { 
                // A cached width of 128 or more is returned unchanged, and in that state every
                // field reports no value.
                if (widthCache >= 128)
                    return widthCache;

                // Below 128 the width is computed from the present fields plus any unparsed bytes;
                // the cached value itself is not used. With no unparsed bytes this gives 5 × 2 =
                // 10.
                int retVal = unparsedBytes.Count;
                if (HasTransceiverTemperature)
                    retVal += 2;
                if (HasSupplyVcc)
                    retVal += 2;
                if (HasTxBiasCur)
                    retVal += 2;
                if (HasTxPowerIn)
                    retVal += 2;
                if (HasTxPowerOut)
                    retVal += 2;

                // The width is one byte and 128 is the largest container size allowed, so a larger
                // total cannot be encoded.
                if (retVal > 128)
                {
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                }
                // A full 128-byte container is written as 0, which matches the unpack side, where
                // a width of 0 means 128 bytes.
                if(retVal == 128)
                    retVal = 0;
                
                return (byte)retVal;
            }
            // Setting Width only changes the cached value; a value of 128 or more makes every
            // field absent.
            set { widthCache = value; }
        }

        /// <summary>
        /// Gets or sets the TELBEZO leaf in extended attributes for this instance.
        /// </summary>
        /// <exception cref="MessageFrameworkOperationException">
        /// The specified structure's leaf is not
        /// OpticalTransceiverDiagnosis.
        /// </exception>
        public override TelbezoLeafExtAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // The leaf is fixed for this type; setting the same leaf does nothing, and setting
                // any other leaf throws.
                if (value != TelbezoLeafExtAttribute.OpticalTransceiverDiagnosis)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OpticalTransceiverDiagnosis");
            }
        }

        #endregion  // properties

        /// <summary>
        /// Gets the unparsed bytes.
        /// </summary>
        /// <returns>
        /// The unparsed bytes.
        /// </returns>
        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        #region IEquatable<TelbezoExtAttributeValueOpticalTransceiverDiagnosis>
        /// <summary>
        /// Compares this TelbezoExtAttributeValueOpticalTransceiverDiagnosis against another
        /// TelbezoExtAttributeValueOpticalTransceiverDiagnosis for equality.
        /// </summary>
        /// <param name="other">
        /// The other TelbezoExtAttributeValueOpticalTransceiverDiagnosis.
        /// </param>
        /// <returns>
        /// True if they are equal, false if they are not.
        /// </returns>
        public bool Equals(TelbezoExtAttributeValueOpticalTransceiverDiagnosis other)
        {
            if (other == null)
                return false;

            // The presence flags are compared along with the values, so two instances holding
            // equal numbers but different cached widths are not equal. The unparsed bytes are not
            // compared.
            if (base.Equals(other)
                && TransceiverTemperature.Equals(other.TransceiverTemperature)
                && HasTransceiverTemperature == other.HasTransceiverTemperature
                && SupplyVcc.Equals(other.SupplyVcc)
                && HasSupplyVcc == other.HasSupplyVcc
                && TxBiasCur.Equals(other.TxBiasCur)
                && HasTxBiasCur == other.HasTxBiasCur
                && TxPowerIn.Equals(other.TxPowerIn)
                && HasTxPowerIn == other.HasTxPowerIn
                && TxPowerOut.Equals(other.TxPowerOut)
                && HasTxPowerOut == other.HasTxPowerOut)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Tells if this instance of TelbezoExtAttributeValueOpticalTransceiverDiagnosis is equal
        /// to the given TelbezoExtAttributeValueBase object.
        /// </summary>
        /// <param name="other">
        /// The object to compare to.
        /// </param>
        /// <returns>
        /// True if they are equal.  False if they are not.
        /// </returns>
        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            // The type test accepts this class and any subclass; any other kind of attribute value
            // is unequal.
            if (other == null 
                || !typeof(TelbezoExtAttributeValueOpticalTransceiverDiagnosis).IsAssignableFrom(other.GetType()))
            {
                return false;
            }

            return Equals((TelbezoExtAttributeValueOpticalTransceiverDiagnosis)other);
        }
        #endregion IEquatable<TelbezoExtAttributeValueOpticalTransceiverDiagnosis>

        #region methods

        /// <summary>
        /// Packs the object into the specified BinaryWriter.
        /// </summary>
        /// <param name="writer">
        /// The BinaryWriter to pack the current object into.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            // The base class writes its own header first; the width byte and the fields follow it.
            base.Pack(writer);
            
            // The width goes on the wire before the fields, because the unpacker uses it to bound
            // its reads.
            writer.Write(Width);
            if (HasTransceiverTemperature)
                writer.Write(TransceiverTemperature);
            if (HasSupplyVcc)
                writer.Write(SupplyVcc);
            if (HasTxBiasCur)
                writer.Write(TxBiasCur);
            if (HasTxPowerIn)
                writer.Write(TxPowerIn);
            if (HasTxPowerOut)
                writer.Write(TxPowerOut);
            foreach (byte unparsedByte in unparsedBytes)
                writer.Write(unparsedByte);
        }

        /// <summary>
        /// Creates a new instance of the TelbezoExtAttributeValueOpticalTransceiverDiagnosis class that is a
        /// copy of the current instance.
        /// </summary>
        /// <returns></returns>
        public TelbezoExtAttributeValueOpticalTransceiverDiagnosis CloneSpecific()
        {
            // The copy takes only the five field values. It starts with the default cached width
            // of 0 and no unparsed bytes, so its width is recomputed from the fields.
            var retVal = new TelbezoExtAttributeValueOpticalTransceiverDiagnosis();
            retVal.TransceiverTemperature = TransceiverTemperature;
            retVal.SupplyVcc = SupplyVcc;
            retVal.TxBiasCur = TxBiasCur;
            retVal.TxPowerIn = TxPowerIn;
            retVal.TxPowerOut = TxPowerOut;
            return retVal;
        }

        /// <summary>
        /// Gets the byte length of the class when it is packed.  Part 
        /// of the implementation of the
        /// Ixnedex.Host.MessageFramework.IStructure interface.
        /// </summary>
        /// <returns>
        /// The byte length.
        /// </returns>
        protected override int GetSpecificByteLength()
        {
            int retVal = 0;
            retVal += unparsedBytes.Count;
            // One byte is counted for the width itself, besides the fields and the unparsed bytes.
            // With all fields present and nothing unparsed this is 1 + 10 = 11.
            retVal += 1;   // width
            if (HasTransceiverTemperature)
                retVal += 2;
            if (HasSupplyVcc)
                retVal += 2;
            if (HasTxBiasCur)
                retVal += 2;
            if (HasTxPowerIn)
                retVal += 2;
            if (HasTxPowerOut)
                retVal += 2;
            return retVal;
        }

        /// <summary>
        /// Unpacks the classified fields from the reader.
        /// </summary>
        /// <param name="reader">
        /// The binary reader to unpack from.
        /// </param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            byte tempWidth = 0;
            try
            {
                tempWidth = reader.ReadByte();
                reader = (BinaryReader)Activator
                    .CreateInstance(reader.GetType(),
                    new object[] { new ConstrainedStream(reader.BaseStream, (tempWidth != 0) ? ((tempWidth < 128) ? tempWidth : 0) : 128) });
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Width");
            }

            // The width must be cached before the fields are read, because every Has* property
            // depends on it; a width of 128 or more marks all five fields as absent and none of
            // them is read.
            widthCache = tempWidth;
            try
            {
                if (HasTransceiverTemperature)
                    TransceiverTemperature = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TransceiverTemperature");
            }
            try
            {
                if (HasSupplyVcc)
                    SupplyVcc = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SupplyVcc");
            }
            try
            {
                if (HasTxBiasCur)
                    TxBiasCur = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TxBiasCur");
            }
            try
            {
                if (HasTxPowerIn)
                    TxPowerIn = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TxPowerIn");
            }
            try
            {
                if (HasTxPowerOut)
                    TxPowerOut = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TxPowerOut");
            }

            // Whatever the constrained stream still holds after the five fields is kept as
            // unparsed bytes, so a width larger than 10 keeps the extra bytes rather than dropping
            // them. With a width of 14, for example, four bytes end up here.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion  // methods
    }

    #region TelbezoExtAttributeValueOpticalTransceiverDiagnosis Descriptor

    //! Descriptor for TelbezoExtAttributeValueOpticalTransceiverDiagnosis.
    internal class TelbezoExtAttributeValueOpticalTransceiverDiagnosisDescriptor
        : StructureDescriptor<TelbezoExtAttributeValueOpticalTransceiverDiagnosis>
    {
        #region Sub-classes

        private class TelbezoExtAttributeValueOpticalTransceiverDiagnosisLengthFieldInfo
            : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                // The length field is the Width field, so tools read the container length from
                // Width.
                get { return new TelbezoExtAttributeValueOpticalTransceiverDiagnosis_WidthFieldDescriptor(); }
            }

            public int Add
            {
                get { return 0; }
            }

            public LengthFieldOptions Options
            {
                // The length value includes the width byte itself.
                get { return LengthFieldOptions.IncludeLengthFieldLength; }
            }

            public IList<byte> GetUnparsedBytes(object parent)
            {
                return ((TelbezoExtAttributeValueOpticalTransceiverDiagnosis)parent).GetUnparsedBytes();
            }
        }

        #endregion  // Sub-classes

        /// <summary>
        /// Initializes a new instance of the TelbezoExtAttributeValueOpticalTransceiverDiagnosisDescriptor class.
        /// </summary>
        public TelbezoExtAttributeValueOpticalTransceiverDiagnosisDescriptor()
            : base("TelbezoExtAttributeValueOpticalTransceiverDiagnosis", "TELBEZO Ext Attribute Value Optical Transceiver Diagnosis", "",
            Categories.Misc, new TelbezoExtAttributeValueOpticalTransceiverDiagnosisLengthFieldInfo())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The fields are listed in wire order, with the width first and then the five 2-byte
            // values as they are packed.
            return new IFieldDescriptor[] {
                new TelbezoExtAttributeValueOpticalTransceiverDiagnosis_WidthFieldDescriptor(),
                new TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TransceiverTemperatureFieldDescriptor(),
                new TelbezoExtAttributeValueOpticalTransceiverDiagnosis_SupplyVccFieldDescriptor(),
                new TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TxBiasCurFieldDescriptor(),
                new TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TxPowerInFieldDescriptor(),
                new TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TxPowerOutFieldDescriptor(),
            };
        }
    }

    #endregion  // TelbezoExtAttributeValueOpticalTransceiverDiagnosis Descriptor
    #region TelbezoExtAttributeValueOpticalTransceiverDiagnosis_WidthFieldDescriptor Class

    internal class TelbezoExtAttributeValueOpticalTransceiverDiagnosis_WidthFieldDescriptor
        : FieldDescriptor<byte, TelbezoExtAttributeValueOpticalTransceiverDiagnosis>
    {
        /// <summary>
        /// Initializes a new instance of the TelbezoExtAttributeValueOpticalTransceiverDiagnosis_WidthFieldDescriptor class.
        /// </summary>
        public TelbezoExtAttributeValueOpticalTransceiverDiagnosis_WidthFieldDescriptor()
            : base("Width", "Width", "")
        {
        }

        /// <summary>
        /// Width is derived from the fields and cannot be edited through the descriptor.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }

        public override byte GetValue(TelbezoExtAttributeValueOpticalTransceiverDiagnosis parent)
        {
            return parent.Width;
        }
    }
    #endregion // TelbezoExtAttributeValueOpticalTransceiverDiagnosis_WidthFieldDescriptor Class
    #region TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TransceiverTemperatureFieldDescriptor Class

    internal class TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TransceiverTemperatureFieldDescriptor
        : FieldDescriptor<ushort, TelbezoExtAttributeValueOpticalTransceiverDiagnosis>
    {
        /// <summary>
        /// Initializes a new instance of the TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TransceiverTemperatureFieldDescriptor class.
        /// </summary>
        public TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TransceiverTemperatureFieldDescriptor()
            : base("TransceiverTemperature", "Transceiver Temperature", "Transceiver Temperature")
        {
        }

        public override ushort GetValue(TelbezoExtAttributeValueOpticalTransceiverDiagnosis parent)
        {
            return parent.TransceiverTemperature;
        }

        public override void SetValue(TelbezoExtAttributeValueOpticalTransceiverDiagnosis parent, ushort value)
        {
            parent.TransceiverTemperature = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueOpticalTransceiverDiagnosis parent)
        {
            return parent.HasTransceiverTemperature;
        }
    }
    #endregion // TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TransceiverTemperatureFieldDescriptor Class
    #region TelbezoExtAttributeValueOpticalTransceiverDiagnosis_SupplyVccFieldDescriptor Class

    internal class TelbezoExtAttributeValueOpticalTransceiverDiagnosis_SupplyVccFieldDescriptor
        : FieldDescriptor<ushort, TelbezoExtAttributeValueOpticalTransceiverDiagnosis>
    {
        /// <summary>
        /// Initializes a new instance of the TelbezoExtAttributeValueOpticalTransceiverDiagnosis_SupplyVccFieldDescriptor class.
        /// </summary>
        public TelbezoExtAttributeValueOpticalTransceiverDiagnosis_SupplyVccFieldDescriptor()
            : base("SupplyVcc", "Supply Vcc", "Supply Voltage (Vcc)")
        {
        }

        public override ushort GetValue(TelbezoExtAttributeValueOpticalTransceiverDiagnosis parent)
        {
            return parent.SupplyVcc;
        }

        public override void SetValue(TelbezoExtAttributeValueOpticalTransceiverDiagnosis parent, ushort value)
        {
            parent.SupplyVcc = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueOpticalTransceiverDiagnosis parent)
        {
            return parent.HasSupplyVcc;
        }
    }
    #endregion // TelbezoExtAttributeValueOpticalTransceiverDiagnosis_SupplyVccFieldDescriptor Class
    #region TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TxBiasCurFieldDescriptor Class

    internal class TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TxBiasCurFieldDescriptor
        : FieldDescriptor<ushort, TelbezoExtAttributeValueOpticalTransceiverDiagnosis>
    {
        /// <summary>
        /// Initializes a new instance of the TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TxBiasCurFieldDescriptor class.
        /// </summary>
        public TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TxBiasCurFieldDescriptor()
            : base("TxBiasCur", "Tx Bias Current", "Tx Bias Current")
        {
        }

        public override ushort GetValue(TelbezoExtAttributeValueOpticalTransceiverDiagnosis parent)
        {
            return parent.TxBiasCur;
        }

        public override void SetValue(TelbezoExtAttributeValueOpticalTransceiverDiagnosis parent, ushort value)
        {
            parent.TxBiasCur = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueOpticalTransceiverDiagnosis parent)
        {
            return parent.HasTxBiasCur;
        }
    }
    #endregion // TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TxBiasCurFieldDescriptor Class
    #region TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TxPowerInFieldDescriptor Class

    internal class TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TxPowerInFieldDescriptor
        : FieldDescriptor<ushort, TelbezoExtAttributeValueOpticalTransceiverDiagnosis>
    {
        /// <summary>
        /// Initializes a new instance of the TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TxPowerInFieldDescriptor class.
        /// </summary>
        public TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TxPowerInFieldDescriptor()
            : base("TxPowerIn", "Tx Power In", "Tx Power Input")
        {
        }

        public override ushort GetValue(TelbezoExtAttributeValueOpticalTransceiverDiagnosis parent)
        {
            return parent.TxPowerIn;
        }

        public override void SetValue(TelbezoExtAttributeValueOpticalTransceiverDiagnosis parent, ushort value)
        {
            parent.TxPowerIn = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueOpticalTransceiverDiagnosis parent)
        {
            return parent.HasTxPowerIn;
        }
    }
    #endregion // TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TxPowerInFieldDescriptor Class
    #region TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TxPowerOutFieldDescriptor Class

    internal class TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TxPowerOutFieldDescriptor
        : FieldDescriptor<ushort, TelbezoExtAttributeValueOpticalTransceiverDiagnosis>
    {
        /// <summary>
        /// Initializes a new instance of the TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TxPowerOutFieldDescriptor class.
        /// </summary>
        public TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TxPowerOutFieldDescriptor()
            : base("TxPowerOut", "Tx Power Out", "Tx Power Output")
        {
        }

        public override ushort GetValue(TelbezoExtAttributeValueOpticalTransceiverDiagnosis parent)
        {
            return parent.TxPowerOut;
        }

        public override void SetValue(TelbezoExtAttributeValueOpticalTransceiverDiagnosis parent, ushort value)
        {
            parent.TxPowerOut = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueOpticalTransceiverDiagnosis parent)
        {
            return parent.HasTxPowerOut;
        }
    }
    #endregion // TelbezoExtAttributeValueOpticalTransceiverDiagnosis_TxPowerOutFieldDescriptor Class

}
