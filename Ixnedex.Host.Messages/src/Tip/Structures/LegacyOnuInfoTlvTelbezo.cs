using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// TELBEZO ONU Information TLV (Legacy).
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Dependent Classes")]
    public class LegacyOnuInfoTlvTelbezo : LegacyOnuInfoTlv, IEquatable<LegacyOnuInfoTlvTelbezo>
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="LegacyOnuInfoTlvTelbezo"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1137:ElementsShouldHaveTheSameIndentation", Justification = "Auto")]
        public LegacyOnuInfoTlvTelbezo()
        {
            // The data starts as an unknown-type placeholder, so Pack and GetSpecificByteLength
            // always have an object to work with.
            this.telbezoTlvData = new TelbezoTlvDataUnknown();


            // Default the Classified Field Value
            base.VendorOui = WellKnownOui.Telbezo;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LegacyOnuInfoTlvTelbezo"/> class with the given value.
        /// </summary>
        /// <param name="telbezoTlvData">TELBEZO Attribute</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Out of Our Control")]
        public LegacyOnuInfoTlvTelbezo(TelbezoTlvDataBase telbezoTlvData) : this()
        {
            // This goes through the property, so a null argument throws ArgumentNullException
            // after the default has been set.
            this.TelbezoTlvData = telbezoTlvData;
        }

        #endregion Construction

        #region Attributes

        private TelbezoTlvDataBase telbezoTlvData;

        #endregion Attributes

        #region Public Properties

        /// <summary>
        /// Gets or sets the `TelbezoTlvData` attribute.
        /// </summary>
        public TelbezoTlvDataBase TelbezoTlvData
        {
            get
            {
                return this.telbezoTlvData;
            }

            set
            {
                // Setting the same reference again returns early without raising PropertyChanged.
                if (value == this.TelbezoTlvData)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.telbezoTlvData = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TelbezoTlvData"));
            }
        }

        /// <inheritdoc/>
        [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1137:ElementsShouldHaveTheSameIndentation", Justification = "Auto")]
        public override WellKnownOui VendorOui
        {
            get
            {
                return base.VendorOui;
            }

            set
            {
                // The OUI is fixed for this subclass. Setting Telbezo is accepted and does nothing;
                // any other value throws.
                if (value != WellKnownOui.Telbezo)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Telbezo");
                }
            }
        }

        #endregion Public Properties

        #region >> IEquatable<LegacyOnuInfoTlvTelbezo> <<

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type, by comparing
        /// all the properties of the object.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>True if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.</returns>
        public bool Equals(LegacyOnuInfoTlvTelbezo other)
        {
            if (other == null)
            {
                return false;
            }

            // The base fields are compared first, then the TELBEZO payload.
            return base.Equals(other) && this.TelbezoTlvData.Equals(other.TelbezoTlvData);
        }

        #endregion IEquatable<LegacyOnuInfoTlvTelbezo> Members

        #region IEquatable<LegacyOnuInfoTlv> Members
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type, by comparing
        /// all the properties of the object.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>True if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.</returns>
        public override bool Equals(LegacyOnuInfoTlv other)
        {
            // A subclass of this type counts as comparable. Any other LegacyOnuInfoTlv subtype is
            // never equal to this one.
            return other != null && typeof(LegacyOnuInfoTlvTelbezo).IsAssignableFrom(other.GetType()) && this.Equals((LegacyOnuInfoTlvTelbezo)other);
        }
        #endregion IEquatable<LegacyOnuInfoTlv> Members

        #region Packable Members

        /// <inheritdoc/>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1005:SingleLineCommentsMustBeginWithSingleSpace", Justification = "Ignore")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1315:CSharpNamingRules", Justification = "Ignore")]
        public override void Pack(BinaryWriter writer)
        {
            // The base header is written first; the TELBEZO payload has to follow it so the layout
            // matches the unpack order.
            base.Pack(writer);

            // -- start auto generated code ----
            this.telbezoTlvData.Pack(writer);                 // Exclusive field.
            // -- end auto generated code ----

            if (unparsedBytes != null)
            {
                writer.Write(unparsedBytes.ToArray());
            }
        }

        #endregion Packable Members

        #region ICloneable<LegacyOnuInfoTlvTelbezo> Members

        /// <summary>
        /// Creates a new object that is a field-for-field copy this instance. 
        /// </summary>
        /// <returns>An copy of this instance.</returns>
        public LegacyOnuInfoTlvTelbezo CloneSpecific()
        {
            var clone = new LegacyOnuInfoTlvTelbezo();

            // The cast is needed because Clone returns object. The payload is copied in depth, so
            // the clone has its own copy.
            clone.TelbezoTlvData = (TelbezoTlvDataBase)this.TelbezoTlvData.Clone();
            clone.unparsedBytes = this.unparsedBytes;


            // The OUI is fixed by the constructor, so it needs no copy.
            return clone;
        }
        #endregion >> ICloneable<LegacyOnuInfoTlvTelbezo> <<

        #region IHasByteLength Members

        /// <summary>
        /// Gets the "undecorated" byte length of the object (properties only).
        /// </summary>
        /// <returns>The byte count.</returns>
        protected override int GetSpecificByteLength()
        {
            // This counts only the TELBEZO payload. The base class adds its own header length.
            var count = 0;

            // counting IHasByteLength fields.
            count += this.telbezoTlvData.GetByteLength();


            return count;
        }
        #endregion >> IHasByteLength <<

        #region >> UnpackableClassified<LegacyOnuInfoTlv> <<

        /// <inheritdoc />
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // StaticUnpack chooses the concrete payload type from the stream, so this replaces
                // the placeholder object rather than filling it in.
                this.TelbezoTlvData = TelbezoTlvDataBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TelbezoTlvData", ex.FailurePath);
            }

            // Every byte left in the stream after the payload is kept as unparsed bytes. This
            // needs a seekable stream that holds only this TLV; trailing bytes from a larger
            // message would be swallowed.
            unparsedBytes = new List<byte>(reader.ReadBytes((Int32)(reader.BaseStream.Length - reader.BaseStream.Position))).AsReadOnly();
        }
        #endregion // >> UnpackableClassified<LegacyOnuInfoTlv> <<

        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = "Abstract Base Property Override")]        
        public override Object Clone()
        {
            // ICloneable hands off to the typed copy, so both paths give the same result.
            return CloneSpecific();
        }
        #endregion >> ICloneable Members <
    }

    /// <summary>
    /// Describes the "LegacyOnuInfoTlvTelbezo" structure.
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1133:DoNotCombineAttributes", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1008:OpeningParenthesisMustBeSpacedCorrectly", Justification = "Ignore")]
    internal class LegacyOnuInfoTlvTelbezoDescriptor : StructureDescriptor<LegacyOnuInfoTlvTelbezo>
    {
        public LegacyOnuInfoTlvTelbezoDescriptor()
            : base(
                "LegacyOnuInfoTlvTelbezo",
                "Legacy ONU Info Tlv Telbezo",
                "Parameters for TELBEZO ONU information TLVs",
                Categories.OnuManagement,
                null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // TelbezoTlvData is the only field described here. The base-class fields are not listed.
            return new IFieldDescriptor[]
            {
                // -- start auto generated code ----
                new LegacyOnuInfoTlvTelbezo_TelbezoTlvDataFieldDescriptor()
                // -- end auto generated code ----
            };
        }
    }

    #region Field value Descriptors for Structure LegacyOnuInfoTlvTelbezo
    /// <summary>
    /// "TelbezoTlvData" field descriptor.
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1302:InterfaceNamesMustBeginWithI", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1001:CommasMustBeSpacedCorrectly", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Ignore")]
    internal class LegacyOnuInfoTlvTelbezo_TelbezoTlvDataFieldDescriptor : FieldDescriptor<TelbezoTlvDataBase, LegacyOnuInfoTlvTelbezo>
    {
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1003:SymbolsMustBeSpacedCorrectly", Justification = "Ignore")]
        public LegacyOnuInfoTlvTelbezo_TelbezoTlvDataFieldDescriptor()
            : base(
                "TelbezoTlvData", 
                "Telbezo Tlv Data", 
                "TELBEZO ONU Attribute")
        {
        }

        /// <inheritdoc/>
        public override TelbezoTlvDataBase GetValue(LegacyOnuInfoTlvTelbezo parent)
        {
            return parent.TelbezoTlvData;
        }

        /// <inheritdoc/>
        public override void SetValue(LegacyOnuInfoTlvTelbezo parent, TelbezoTlvDataBase value)
        {
            // This goes through the property setter, so null is rejected.
            parent.TelbezoTlvData = value;
        }
    }
    #endregion
}
