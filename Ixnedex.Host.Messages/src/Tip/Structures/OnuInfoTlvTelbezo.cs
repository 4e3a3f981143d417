using System;
#pragma warning disable 1591







using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures {
    /// <summary>
    /// TELBEZO-specific ONU Information TLV
    /// </summary>
    public class OnuInfoTlvTelbezo : OnuInfoTlv, IEquatable<OnuInfoTlvTelbezo> {
        #region Private Members
        /// <summary>
        /// Never null: the constructor sets a default and the setter rejects null.
        /// </summary>
        private TelbezoTlvDataBase telbezoTlvData;

        #endregion Private Members

        #region Constructors
        /// <summary>
        /// Constructs an instance using TELBEZO Tlv Data Unknown.
        /// </summary>
        public OnuInfoTlvTelbezo() {
            // Starts with the unknown-data placeholder so packing works before any data is set.
            this.telbezoTlvData = new TelbezoTlvDataUnknown();

            // The base field is set directly, because the overridden setter below ignores every
            // value, Telbezo included.
            base.VendorOui = WellKnownOui.Telbezo;
        }
        /// <summary>
        /// Constructs an instance with the specified TELBEZO Tlv Data.
        /// </summary>
        public OnuInfoTlvTelbezo(TelbezoTlvDataBase telbezoTlvData)
            : this() {
            // This runs after this(), so the default data is replaced, and null throws.
            this.TelbezoTlvData = telbezoTlvData;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// TELBEZO Tlv Data specific
        /// </summary>
        public TelbezoTlvDataBase TelbezoTlvData {
            get {
                return telbezoTlvData;
            }
            set {
                // Reference comparison: assigning the same instance raises no event.
                if (value == this.TelbezoTlvData)
                    return;
                if(value == null)
                    throw new ArgumentNullException();

                telbezoTlvData = value;

                OnPropertyChanged(new PropertyChangedEventArgs("TelbezoTlvData"));
            }
        }
        /// <summary>
        /// Cannot change to value other than WellKnownOui.Telbezo
        /// </summary>
        public override WellKnownOui VendorOui {
            get {
                return base.VendorOui;
            }
            set {
                // Only Telbezo is accepted, and even Telbezo is not stored again; the value is fixed by
                // the constructor.
                if (value != WellKnownOui.Telbezo)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Telbezo");
            }
        }
        #endregion Properties
        #region Equality
        /// <summary>
        /// Determine if equals by type and properties.
        /// </summary>
        public bool Equals(OnuInfoTlvTelbezo other) {
            if (other == null)
                return false;
            // The base fields are compared first, then the TELBEZO data.
            return base.Equals(other) &&
            TelbezoTlvData.Equals(other.TelbezoTlvData);
        }
        /// <summary>
        /// Determine if equals by type and properties.
        /// </summary>
        public override bool Equals(OnuInfoTlv other) {
            if (other == null)
                return false;
            // Subclasses of this type pass the type check, so they are compared through the TELBEZO
            // fields.
            return typeof(OnuInfoTlvTelbezo).IsAssignableFrom(other.GetType()) && Equals((OnuInfoTlvTelbezo)other);
        }
        #endregion Equality
        #region Pack Related
        /// <summary>
        /// Packs the message into the supplied stream.
        /// </summary>
        /// <param name="writer">Stream to write to.</param>
        public override void Pack(BinaryWriter writer) {
            // The base fields come first and the TELBEZO data follows, matching the order in which the
            // base reads and then calls UnpackClassifiedFields.
            base.Pack(writer);
            telbezoTlvData.Pack(writer);
            foreach (byte b in unparsedBytes) writer.Write(b);
        }
        #endregion Pack Related
        #region Clone Related
        /// <summary>
        /// Strongly-typed clone.
        /// </summary>
        public OnuInfoTlvTelbezo CloneSpecific() {
            // The new instance gets its OUI from the constructor; the TELBEZO data and the unparsed
            // bytes are copied.
            OnuInfoTlvTelbezo result = new OnuInfoTlvTelbezo();
            result.TelbezoTlvData = (TelbezoTlvDataBase)TelbezoTlvData.Clone();
            result.unparsedBytes = unparsedBytes;
            return result;
        }
        #endregion Clone Related
        #region ByteLength Related
        /// <summary>
        /// Additional Length of Telbezo field(s).
        /// </summary>
        /// <returns>The length of represented data in bytes</returns>
        protected override int GetSpecificByteLength() {
            int length = 0;
            // The length is whatever the current TELBEZO data reports.
            length += telbezoTlvData.GetByteLength();
            return length;
        }
        #endregion ByteLength Related
        #region UnpackClassified
        /// <summary>
        /// Unpacks the classified fields from the supplied stream.
        /// </summary>
        /// <param name="reader">Stream to read from.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader) {
            try {
                // The static unpack picks the concrete TELBEZO data type; the setter then rejects a
                // null result.
                TelbezoTlvData = TelbezoTlvDataBase.StaticUnpack(reader);
            } catch (MessageUnpackException ex) {
                // The inner path is kept under "TelbezoTlvData" so the failing nested field is still
                // named.
                throw new MessageUnpackException("TelbezoTlvData", ex.FailurePath);
            }
            // Whatever is left in the stream is kept as unparsed bytes, so this assumes the stream
            // ends where this TLV ends.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #endregion UnpackClassified
        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone() {
            return this.CloneSpecific();
        }

        #endregion
    }
}
#pragma warning restore 1591
