/*
 * Describes the GetLaserInformation message to the host's message framework: a request that names
 * a target OLT EPON port, and a response that carries that target plus the identification data
 * read from the laser module attached there. GetLaserInformationDescriptor binds the request and
 * response types to their code, names and category, and hands out lists of field descriptors for
 * the ID, request and response views. Each field descriptor is a small stateless class that reads
 * or writes one property on a message object and names it three ways: an identifier, a display
 * label and a description. The Target descriptor is the only one that works on both message types;
 * every other descriptor here binds to the response alone. No step converts, scales or checks a
 * value, so units given in the descriptions are left to whoever consumes the fields.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Central descriptor for the message. It holds no state, and each member builds a new array of
    /// new descriptor objects on every call, so a caller can keep or change a returned sequence
    /// without affecting later calls.
    /// </summary>
    internal class GetLaserInformationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Passes the request type, the response type, the numeric code 528, an identifier, a
        /// display name, a description and the OltLowLevel category up to MessageDescriptor. The
        /// cast makes the code literal a ushort instead of an int.
        /// </summary>
        public GetLaserInformationDescriptor() :
            base(typeof(GetLaserInformationRequest), typeof(GetLaserInformationResponse), (ushort)528, "GetLaserInformation", "Get Laser Information", "Get information about a laser attached to an OLT for optical monitoring.", Categories.OltLowLevel)
        {
        }

        /// <summary>
        /// No request converters are registered. The getter returns a new empty array, so code that
        /// loops over it does nothing for this message and never meets null.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A fresh empty array on each access rather than a shared one; with no elements,
                // nothing can be changed through it.
                return new IMessageConverter[]
                {
                };
            }
        }

        /// <summary>
        /// Same as RequestConverters: the response side has no converters, and the result is empty,
        /// never null.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        /// <summary>
        /// Lists every field of the message: Target first, then the response fields. Because the
        /// request adds no field that the response lacks, its entries and order are the same as
        /// GetResponseFields, and a field added to one list needs to be added to the other to keep
        /// them in step.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Target appears only once even though it belongs to both messages, because its single
            // descriptor class serves the request and the response.
            return new IFieldDescriptor[]
            {
                new GetLaserInformation_IDField_TargetFieldDescriptor(),
                new GetLaserInformation_Response_TransceiverTypeFieldDescriptor(),
                new GetLaserInformation_Response_ExtTransceiverTypeFieldDescriptor(),
                new GetLaserInformation_Response_ConnectorTypeFieldDescriptor(),
                new GetLaserInformation_Response_CompatibilityFieldDescriptor(),
                new GetLaserInformation_Response_EncodingFieldDescriptor(),
                new GetLaserInformation_Response_NominalSignallingRateFieldDescriptor(),
                new GetLaserInformation_Response_RateIdentifierFieldDescriptor(),
                new GetLaserInformation_Response_LinkLenSingleModeKMFieldDescriptor(),
                new GetLaserInformation_Response_LinkLenSingleMode100MFieldDescriptor(),
                new GetLaserInformation_Response_LinkLenOM2FieldDescriptor(),
                new GetLaserInformation_Response_LinkLenOM1FieldDescriptor(),
                new GetLaserInformation_Response_LinkLenCopperFieldDescriptor(),
                new GetLaserInformation_Response_LinkLenOM3FieldDescriptor(),
                new GetLaserInformation_Response_VendorNameFieldDescriptor(),
                new GetLaserInformation_Response_Reserved1FieldDescriptor(),
                new GetLaserInformation_Response_VendorOuiFieldDescriptor(),
                new GetLaserInformation_Response_VendorPartNumberFieldDescriptor(),
                new GetLaserInformation_Response_VendorRevisionFieldDescriptor(),
                new GetLaserInformation_Response_WavelengthFieldDescriptor(),
                new GetLaserInformation_Response_Reserved2FieldDescriptor(),
                new GetLaserInformation_Response_CheckCodeBaseIDFieldDescriptor(),
                new GetLaserInformation_Response_OptionsFieldDescriptor(),
                new GetLaserInformation_Response_UpperBitRateMarginFieldDescriptor(),
                new GetLaserInformation_Response_LowerBitRateMarginFieldDescriptor(),
                new GetLaserInformation_Response_VendorSerialNumberFieldDescriptor(),
                new GetLaserInformation_Response_VendorDateCodeFieldDescriptor(),
                new GetLaserInformation_Response_DiagMonitoringTypeFieldDescriptor(),
                new GetLaserInformation_Response_EnhancedOptionsFieldDescriptor(),
                new GetLaserInformation_Response_Sff8472ComplianceFieldDescriptor(),
                new GetLaserInformation_Response_CheckCodeExtIDFieldDescriptor(),
                new GetLaserInformation_Response_VendorSpecificFieldDescriptor(),
                new GetLaserInformation_Response_ReservedSff8079FieldDescriptor()
            };
        }

        /// <summary>
        /// Target is the only ID field. The same descriptor class also appears in the request and
        /// response lists, so a value read from one message can be written into the other through
        /// one descriptor type.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetLaserInformation_IDField_TargetFieldDescriptor()
            };
        }

        /// <summary>
        /// A request carries nothing but the target port, so this list has a single entry, read and
        /// written through the request overloads of the Target descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetLaserInformation_IDField_TargetFieldDescriptor()
            };
        }

        /// <summary>
        /// The response repeats Target ahead of the laser data. Every entry after it binds only to
        /// GetLaserInformationResponse and has no overload that accepts a request object.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetLaserInformation_IDField_TargetFieldDescriptor(),
                new GetLaserInformation_Response_TransceiverTypeFieldDescriptor(),
                new GetLaserInformation_Response_ExtTransceiverTypeFieldDescriptor(),
                new GetLaserInformation_Response_ConnectorTypeFieldDescriptor(),
                new GetLaserInformation_Response_CompatibilityFieldDescriptor(),
                new GetLaserInformation_Response_EncodingFieldDescriptor(),
                new GetLaserInformation_Response_NominalSignallingRateFieldDescriptor(),
                new GetLaserInformation_Response_RateIdentifierFieldDescriptor(),
                new GetLaserInformation_Response_LinkLenSingleModeKMFieldDescriptor(),
                new GetLaserInformation_Response_LinkLenSingleMode100MFieldDescriptor(),
                new GetLaserInformation_Response_LinkLenOM2FieldDescriptor(),
                new GetLaserInformation_Response_LinkLenOM1FieldDescriptor(),
                new GetLaserInformation_Response_LinkLenCopperFieldDescriptor(),
                new GetLaserInformation_Response_LinkLenOM3FieldDescriptor(),
                new GetLaserInformation_Response_VendorNameFieldDescriptor(),
                new GetLaserInformation_Response_Reserved1FieldDescriptor(),
                new GetLaserInformation_Response_VendorOuiFieldDescriptor(),
                new GetLaserInformation_Response_VendorPartNumberFieldDescriptor(),
                new GetLaserInformation_Response_VendorRevisionFieldDescriptor(),
                new GetLaserInformation_Response_WavelengthFieldDescriptor(),
                new GetLaserInformation_Response_Reserved2FieldDescriptor(),
                new GetLaserInformation_Response_CheckCodeBaseIDFieldDescriptor(),
                new GetLaserInformation_Response_OptionsFieldDescriptor(),
                new GetLaserInformation_Response_UpperBitRateMarginFieldDescriptor(),
                new GetLaserInformation_Response_LowerBitRateMarginFieldDescriptor(),
                new GetLaserInformation_Response_VendorSerialNumberFieldDescriptor(),
                new GetLaserInformation_Response_VendorDateCodeFieldDescriptor(),
                new GetLaserInformation_Response_DiagMonitoringTypeFieldDescriptor(),
                new GetLaserInformation_Response_EnhancedOptionsFieldDescriptor(),
                new GetLaserInformation_Response_Sff8472ComplianceFieldDescriptor(),
                new GetLaserInformation_Response_CheckCodeExtIDFieldDescriptor(),
                new GetLaserInformation_Response_VendorSpecificFieldDescriptor(),
                new GetLaserInformation_Response_ReservedSff8079FieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Binds the Target property of both messages. The base type names both message types, and the
    /// two pairs of GetValue and SetValue overloads below each handle one of them. The static type
    /// of the parent argument decides which pair runs.
    /// </summary>
    internal class GetLaserInformation_IDField_TargetFieldDescriptor : FieldDescriptor<TaggedLabelBase, GetLaserInformationRequest, GetLaserInformationResponse>
    {
        /// <summary>
        /// The identifier and display label are both "Target". The description is the only place
        /// that says the value names an OLT EPON port.
        /// </summary>
        public GetLaserInformation_IDField_TargetFieldDescriptor() :
            base("Target", "Target", "Target OLT EPON port")
        {
        }

        /// <summary>
        /// Returns the request's Target as held. There is no check here, so whatever the property
        /// holds, including null, passes straight through.
        /// </summary>
        public override TaggedLabelBase GetValue(GetLaserInformationRequest parent)
        {
            return parent.Target;
        }

        /// <summary>
        /// Replaces the request's Target with the given value. Nothing here validates it, so any
        /// rule on what a valid target is must live in the property or the caller.
        /// </summary>
        public override void SetValue(GetLaserInformationRequest parent, TaggedLabelBase value)
        {
            parent.Target = value;
        }

        /// <summary>
        /// Response counterpart of the request getter. It reads the same-named property on the
        /// response and also passes its value through unchecked.
        /// </summary>
        public override TaggedLabelBase GetValue(GetLaserInformationResponse parent)
        {
            return parent.Target;
        }

        /// <summary>
        /// Writes the response's Target. Setting it here leaves any request object untouched,
        /// because the two messages hold separate Target properties.
        /// </summary>
        public override void SetValue(GetLaserInformationResponse parent, TaggedLabelBase value)
        {
            parent.Target = value;
        }
    }

    /// <summary>
    /// Binds the response's TransceiverType, a LaserInfoTransceiverType value. Like every
    /// descriptor below, it takes only a response parent.
    /// </summary>
    internal class GetLaserInformation_Response_TransceiverTypeFieldDescriptor : FieldDescriptor<LaserInfoTransceiverType, GetLaserInformationResponse>
    {
        /// <summary>
        /// The three strings are the identifier, display label and description. The identifier
        /// matches the response property name, a pattern every descriptor in this set follows.
        /// </summary>
        public GetLaserInformation_Response_TransceiverTypeFieldDescriptor() :
            base("TransceiverType", "Transceiver Type", "Type of transceiver")
        {
        }

        public override LaserInfoTransceiverType GetValue(GetLaserInformationResponse parent)
        {
            return parent.TransceiverType;
        }

        public override void SetValue(GetLaserInformationResponse parent, LaserInfoTransceiverType value)
        {
            parent.TransceiverType = value;
        }
    }

    /// <summary>
    /// Binds the extended transceiver identifier. It is held in its own LaserInfoExtTransceiverType
    /// property, separate from TransceiverType, and the two are read and written independently.
    /// </summary>
    internal class GetLaserInformation_Response_ExtTransceiverTypeFieldDescriptor : FieldDescriptor<LaserInfoExtTransceiverType, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_ExtTransceiverTypeFieldDescriptor() :
            base("ExtTransceiverType", "Ext Transceiver Type", "Extended identifier of type of transceiver")
        {
        }

        public override LaserInfoExtTransceiverType GetValue(GetLaserInformationResponse parent)
        {
            return parent.ExtTransceiverType;
        }

        public override void SetValue(GetLaserInformationResponse parent, LaserInfoExtTransceiverType value)
        {
            parent.ExtTransceiverType = value;
        }
    }

    /// <summary>
    /// Binds the code for the module's connector type, held in the response as a LaserInfoConnector
    /// value.
    /// </summary>
    internal class GetLaserInformation_Response_ConnectorTypeFieldDescriptor : FieldDescriptor<LaserInfoConnector, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_ConnectorTypeFieldDescriptor() :
            base("ConnectorType", "Connector Type", "Code for connector type")
        {
        }

        public override LaserInfoConnector GetValue(GetLaserInformationResponse parent)
        {
            return parent.ConnectorType;
        }

        public override void SetValue(GetLaserInformationResponse parent, LaserInfoConnector value)
        {
            parent.ConnectorType = value;
        }
    }

    /// <summary>
    /// Binds the electronic or optical compatibility code, held as one LaserInfoCompatibility value
    /// on the response.
    /// </summary>
    internal class GetLaserInformation_Response_CompatibilityFieldDescriptor : FieldDescriptor<LaserInfoCompatibility, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_CompatibilityFieldDescriptor() :
            base("Compatibility", "Compatibility", "Code for electronic compatibility or optical compatibility")
        {
        }

        public override LaserInfoCompatibility GetValue(GetLaserInformationResponse parent)
        {
            return parent.Compatibility;
        }

        public override void SetValue(GetLaserInformationResponse parent, LaserInfoCompatibility value)
        {
            parent.Compatibility = value;
        }
    }

    /// <summary>
    /// Binds the code for the high-speed serial encoding, held as a LaserInfoSerialEncoding value.
    /// </summary>
    internal class GetLaserInformation_Response_EncodingFieldDescriptor : FieldDescriptor<LaserInfoSerialEncoding, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_EncodingFieldDescriptor() :
            base("Encoding", "Encoding", "Code for high speed serial encoding algorithm")
        {
        }

        public override LaserInfoSerialEncoding GetValue(GetLaserInformationResponse parent)
        {
            return parent.Encoding;
        }

        public override void SetValue(GetLaserInformationResponse parent, LaserInfoSerialEncoding value)
        {
            parent.Encoding = value;
        }
    }

    /// <summary>
    /// The nominal signalling rate is a raw byte in units of 100 MBd, per its description. A stored
    /// 13 therefore stands for 13 × 100 = 1300 MBd, and the largest byte, 255, stands for 25500
    /// MBd. The descriptor does no scaling itself.
    /// </summary>
    internal class GetLaserInformation_Response_NominalSignallingRateFieldDescriptor : FieldDescriptor<byte, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_NominalSignallingRateFieldDescriptor() :
            base("NominalSignallingRate", "Nominal Signalling Rate", "Nominal signalling rate, units of 100MBd")
        {
        }

        /// <summary>
        /// Returns the unscaled byte. Any conversion to MBd is left to the consumer.
        /// </summary>
        public override byte GetValue(GetLaserInformationResponse parent)
        {
            return parent.NominalSignallingRate;
        }

        public override void SetValue(GetLaserInformationResponse parent, byte value)
        {
            parent.NominalSignallingRate = value;
        }
    }

    /// <summary>
    /// Binds the code for the module's rate select behaviour, held as a LaserInfoRateIdentifier
    /// value.
    /// </summary>
    internal class GetLaserInformation_Response_RateIdentifierFieldDescriptor : FieldDescriptor<LaserInfoRateIdentifier, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_RateIdentifierFieldDescriptor() :
            base("RateIdentifier", "Rate Identifier", "Type of rate select functionality")
        {
        }

        public override LaserInfoRateIdentifier GetValue(GetLaserInformationResponse parent)
        {
            return parent.RateIdentifier;
        }

        public override void SetValue(GetLaserInformationResponse parent, LaserInfoRateIdentifier value)
        {
            parent.RateIdentifier = value;
        }
    }

    /// <summary>
    /// Single-mode reach in whole kilometres, held as a byte, so 0 to 255 km can be expressed; a
    /// stored 20 means 20 km.
    /// </summary>
    internal class GetLaserInformation_Response_LinkLenSingleModeKMFieldDescriptor : FieldDescriptor<byte, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_LinkLenSingleModeKMFieldDescriptor() :
            base("LinkLenSingleModeKM", "Link Len Single Mode K M", "Link length supported for single mode fiber, units of km")
        {
        }

        public override byte GetValue(GetLaserInformationResponse parent)
        {
            return parent.LinkLenSingleModeKM;
        }

        public override void SetValue(GetLaserInformationResponse parent, byte value)
        {
            parent.LinkLenSingleModeKM = value;
        }
    }

    /// <summary>
    /// Single-mode reach again, in 100 m steps. A stored 200 gives 200 × 100 m = 20 km, and the
    /// byte tops out at 255 × 100 m = 25.5 km, so longer reaches can only be read from
    /// LinkLenSingleModeKM.
    /// </summary>
    internal class GetLaserInformation_Response_LinkLenSingleMode100MFieldDescriptor : FieldDescriptor<byte, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_LinkLenSingleMode100MFieldDescriptor() :
            base("LinkLenSingleMode100M", "Link Len Single Mode100 M", "Link length supported for single mode fiber, units of 100m")
        {
        }

        public override byte GetValue(GetLaserInformationResponse parent)
        {
            return parent.LinkLenSingleMode100M;
        }

        public override void SetValue(GetLaserInformationResponse parent, byte value)
        {
            parent.LinkLenSingleMode100M = value;
        }
    }

    /// <summary>
    /// Reach over 50 um OM2 fibre in 10 m units. A stored 30 means 300 m, and 255 gives the largest
    /// value that can be expressed, 2550 m.
    /// </summary>
    internal class GetLaserInformation_Response_LinkLenOM2FieldDescriptor : FieldDescriptor<byte, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_LinkLenOM2FieldDescriptor() :
            base("LinkLenOM2", "Link Len O M2", "Link length supported for 50um OM2 fiber, units of 10m")
        {
        }

        public override byte GetValue(GetLaserInformationResponse parent)
        {
            return parent.LinkLenOM2;
        }

        public override void SetValue(GetLaserInformationResponse parent, byte value)
        {
            parent.LinkLenOM2 = value;
        }
    }

    /// <summary>
    /// Reach over 62.5 um OM1 fibre, also in 10 m units; a stored 8 means 80 m. Note that this
    /// field is listed after OM2, and the lists keep that order.
    /// </summary>
    internal class GetLaserInformation_Response_LinkLenOM1FieldDescriptor : FieldDescriptor<byte, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_LinkLenOM1FieldDescriptor() :
            base("LinkLenOM1", "Link Len O M1", "Link length supported for 62.5um OM1 fiber, units of 10m")
        {
        }

        public override byte GetValue(GetLaserInformationResponse parent)
        {
            return parent.LinkLenOM1;
        }

        public override void SetValue(GetLaserInformationResponse parent, byte value)
        {
            parent.LinkLenOM1 = value;
        }
    }

    /// <summary>
    /// Copper reach in plain metres, so the byte covers 0 to 255 m with no scale factor.
    /// </summary>
    internal class GetLaserInformation_Response_LinkLenCopperFieldDescriptor : FieldDescriptor<byte, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_LinkLenCopperFieldDescriptor() :
            base("LinkLenCopper", "Link Len Copper", "Link length supported for copper, units of meters")
        {
        }

        public override byte GetValue(GetLaserInformationResponse parent)
        {
            return parent.LinkLenCopper;
        }

        public override void SetValue(GetLaserInformationResponse parent, byte value)
        {
            parent.LinkLenCopper = value;
        }
    }

    /// <summary>
    /// Reach over 50 um OM3 fibre in 10 m units, placed after the copper field in the lists. A
    /// stored 10 means 100 m.
    /// </summary>
    internal class GetLaserInformation_Response_LinkLenOM3FieldDescriptor : FieldDescriptor<byte, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_LinkLenOM3FieldDescriptor() :
            base("LinkLenOM3", "Link Len O M3", "Link length supported for 50um OM3 fiber, units of 10m")
        {
        }

        public override byte GetValue(GetLaserInformationResponse parent)
        {
            return parent.LinkLenOM3;
        }

        public override void SetValue(GetLaserInformationResponse parent, byte value)
        {
            parent.LinkLenOM3 = value;
        }
    }

    /// <summary>
    /// Binds the vendor name as a BoundedList of bytes rather than a string. Its description marks
    /// the content as ASCII, but turning the bytes into text is left to the consumer.
    /// </summary>
    internal class GetLaserInformation_Response_VendorNameFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_VendorNameFieldDescriptor() :
            base("VendorName", "Vendor Name", "SFP vendor name (ASCII)")
        {
        }

        /// <summary>
        /// Both size arguments are 16, describing a list whose length is fixed at 16 bytes. A new
        /// ListFieldInfo is built on every call.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(16, 16, null, null);
        }

        public override BoundedList<byte> GetValue(GetLaserInformationResponse parent)
        {
            return parent.VendorName;
        }

        public override void SetValue(GetLaserInformationResponse parent, BoundedList<byte> value)
        {
            parent.VendorName = value;
        }
    }

    /// <summary>
    /// Exposes an unallocated byte like any other field, so it is read and can be set even though
    /// its description gives it no meaning.
    /// </summary>
    internal class GetLaserInformation_Response_Reserved1FieldDescriptor : FieldDescriptor<byte, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_Reserved1FieldDescriptor() :
            base("Reserved1", "Reserved1", "Unallocated")
        {
        }

        public override byte GetValue(GetLaserInformationResponse parent)
        {
            return parent.Reserved1;
        }

        public override void SetValue(GetLaserInformationResponse parent, byte value)
        {
            parent.Reserved1 = value;
        }
    }

    /// <summary>
    /// Binds the vendor's IEEE company identifier as an Oui value. This descriptor does not look at
    /// the value's content.
    /// </summary>
    internal class GetLaserInformation_Response_VendorOuiFieldDescriptor : FieldDescriptor<Oui, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_VendorOuiFieldDescriptor() :
            base("VendorOui", "Vendor OUI", "SFP vendor IEEE company ID")
        {
        }

        public override Oui GetValue(GetLaserInformationResponse parent)
        {
            return parent.VendorOui;
        }

        public override void SetValue(GetLaserInformationResponse parent, Oui value)
        {
            parent.VendorOui = value;
        }
    }

    /// <summary>
    /// Binds the vendor part number as raw bytes, described as ASCII, in the same way as
    /// VendorName.
    /// </summary>
    internal class GetLaserInformation_Response_VendorPartNumberFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_VendorPartNumberFieldDescriptor() :
            base("VendorPartNumber", "Vendor Part Number", "Part number provided by SFP vendor (ASCII)")
        {
        }

        /// <summary>
        /// Same 16-and-16 bounds as the vendor name, so the part number is also a fixed 16-byte
        /// field.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(16, 16, null, null);
        }

        public override BoundedList<byte> GetValue(GetLaserInformationResponse parent)
        {
            return parent.VendorPartNumber;
        }

        public override void SetValue(GetLaserInformationResponse parent, BoundedList<byte> value)
        {
            parent.VendorPartNumber = value;
        }
    }

    /// <summary>
    /// Binds the revision level of the part number, another ASCII byte list.
    /// </summary>
    internal class GetLaserInformation_Response_VendorRevisionFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_VendorRevisionFieldDescriptor() :
            base("VendorRevision", "Vendor Revision", "Revision level for part number provided by vendor (ASCII)")
        {
        }

        /// <summary>
        /// Both bounds are 4, a quarter of the width used for the name, part number and serial
        /// number.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(4, 4, null, null);
        }

        public override BoundedList<byte> GetValue(GetLaserInformationResponse parent)
        {
            return parent.VendorRevision;
        }

        public override void SetValue(GetLaserInformationResponse parent, BoundedList<byte> value)
        {
            parent.VendorRevision = value;
        }
    }

    /// <summary>
    /// The only 16-bit numeric field in the response. Values run from 0 to 65535, and because the
    /// description names no unit, the value is passed through exactly as stored.
    /// </summary>
    internal class GetLaserInformation_Response_WavelengthFieldDescriptor : FieldDescriptor<ushort, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_WavelengthFieldDescriptor() :
            base("Wavelength", "Wavelength", "Laser wavelength")
        {
        }

        public override ushort GetValue(GetLaserInformationResponse parent)
        {
            return parent.Wavelength;
        }

        public override void SetValue(GetLaserInformationResponse parent, ushort value)
        {
            parent.Wavelength = value;
        }
    }

    /// <summary>
    /// A second unallocated byte, exposed and settable like Reserved1.
    /// </summary>
    internal class GetLaserInformation_Response_Reserved2FieldDescriptor : FieldDescriptor<byte, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_Reserved2FieldDescriptor() :
            base("Reserved2", "Reserved2", "Unallocated")
        {
        }

        public override byte GetValue(GetLaserInformationResponse parent)
        {
            return parent.Reserved2;
        }

        public override void SetValue(GetLaserInformationResponse parent, byte value)
        {
            parent.Reserved2 = value;
        }
    }

    /// <summary>
    /// Stores the check code for the base ID fields exactly as received. Nothing in this descriptor
    /// computes it or compares it with those fields.
    /// </summary>
    internal class GetLaserInformation_Response_CheckCodeBaseIDFieldDescriptor : FieldDescriptor<byte, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_CheckCodeBaseIDFieldDescriptor() :
            base("CheckCodeBaseID", "Check Code Base I D", "Check code for base ID fields")
        {
        }

        public override byte GetValue(GetLaserInformationResponse parent)
        {
            return parent.CheckCodeBaseID;
        }

        public override void SetValue(GetLaserInformationResponse parent, byte value)
        {
            parent.CheckCodeBaseID = value;
        }
    }

    /// <summary>
    /// Binds the set of optional transceiver signals the module implements, held as one
    /// LaserInfoOptions value.
    /// </summary>
    internal class GetLaserInformation_Response_OptionsFieldDescriptor : FieldDescriptor<LaserInfoOptions, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_OptionsFieldDescriptor() :
            base("Options", "Options", "Indicates which optional transceiver signals are implemented")
        {
        }

        public override LaserInfoOptions GetValue(GetLaserInformationResponse parent)
        {
            return parent.Options;
        }

        public override void SetValue(GetLaserInformationResponse parent, LaserInfoOptions value)
        {
            parent.Options = value;
        }
    }

    /// <summary>
    /// Upper bit rate margin as a raw percentage byte; a stored 5 means 5 %.
    /// </summary>
    internal class GetLaserInformation_Response_UpperBitRateMarginFieldDescriptor : FieldDescriptor<byte, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_UpperBitRateMarginFieldDescriptor() :
            base("UpperBitRateMargin", "Upper Bit Rate Margin", "Upper bit rate margin, units of %")
        {
        }

        public override byte GetValue(GetLaserInformationResponse parent)
        {
            return parent.UpperBitRateMargin;
        }

        public override void SetValue(GetLaserInformationResponse parent, byte value)
        {
            parent.UpperBitRateMargin = value;
        }
    }

    /// <summary>
    /// Lower bit rate margin, in the same percentage units as the upper margin. The two are
    /// separate fields and are not checked against each other here.
    /// </summary>
    internal class GetLaserInformation_Response_LowerBitRateMarginFieldDescriptor : FieldDescriptor<byte, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_LowerBitRateMarginFieldDescriptor() :
            base("LowerBitRateMargin", "Lower Bit Rate Margin", "Lower bit rate margin, units of %")
        {
        }

        public override byte GetValue(GetLaserInformationResponse parent)
        {
            return parent.LowerBitRateMargin;
        }

        public override void SetValue(GetLaserInformationResponse parent, byte value)
        {
            parent.LowerBitRateMargin = value;
        }
    }

    /// <summary>
    /// Binds the vendor serial number, an ASCII byte list like the part number.
    /// </summary>
    internal class GetLaserInformation_Response_VendorSerialNumberFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_VendorSerialNumberFieldDescriptor() :
            base("VendorSerialNumber", "Vendor Serial Number", "Serial number provided by vendor (ASCII)")
        {
        }

        /// <summary>
        /// Bounds of 16 and 16 again, giving the serial number the same fixed width as the name and
        /// part number.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(16, 16, null, null);
        }

        public override BoundedList<byte> GetValue(GetLaserInformationResponse parent)
        {
            return parent.VendorSerialNumber;
        }

        public override void SetValue(GetLaserInformationResponse parent, BoundedList<byte> value)
        {
            parent.VendorSerialNumber = value;
        }
    }

    /// <summary>
    /// Binds the vendor's manufacturing date code as raw bytes. No date parsing happens here.
    /// </summary>
    internal class GetLaserInformation_Response_VendorDateCodeFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_VendorDateCodeFieldDescriptor() :
            base("VendorDateCode", "Vendor Date Code", "Vendor's manufacturing date code")
        {
        }

        /// <summary>
        /// Both bounds are 8, so the date code is treated as exactly eight bytes.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(8, 8, null, null);
        }

        public override BoundedList<byte> GetValue(GetLaserInformationResponse parent)
        {
            return parent.VendorDateCode;
        }

        public override void SetValue(GetLaserInformationResponse parent, BoundedList<byte> value)
        {
            parent.VendorDateCode = value;
        }
    }

    /// <summary>
    /// Binds the value that tells which kind of diagnostic monitoring the transceiver has, if any,
    /// held as a LaserInfoDiagMonitoringType.
    /// </summary>
    internal class GetLaserInformation_Response_DiagMonitoringTypeFieldDescriptor : FieldDescriptor<LaserInfoDiagMonitoringType, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_DiagMonitoringTypeFieldDescriptor() :
            base("DiagMonitoringType", "Diag Monitoring Type", "Indicates which type of diagnostic monitoring is implemented (if any) in the transceiver")
        {
        }

        public override LaserInfoDiagMonitoringType GetValue(GetLaserInformationResponse parent)
        {
            return parent.DiagMonitoringType;
        }

        public override void SetValue(GetLaserInformationResponse parent, LaserInfoDiagMonitoringType value)
        {
            parent.DiagMonitoringType = value;
        }
    }

    /// <summary>
    /// Binds the value for the optional enhanced features the transceiver implements, if any, held
    /// as a LaserInfoEnhancedOptions.
    /// </summary>
    internal class GetLaserInformation_Response_EnhancedOptionsFieldDescriptor : FieldDescriptor<LaserInfoEnhancedOptions, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_EnhancedOptionsFieldDescriptor() :
            base("EnhancedOptions", "Enhanced Options", "Indicates which optional enhanced features are implemented (if any) in the transceiver")
        {
        }

        public override LaserInfoEnhancedOptions GetValue(GetLaserInformationResponse parent)
        {
            return parent.EnhancedOptions;
        }

        public override void SetValue(GetLaserInformationResponse parent, LaserInfoEnhancedOptions value)
        {
            parent.EnhancedOptions = value;
        }
    }

    /// <summary>
    /// Binds the value naming the SFF-8472 revision the transceiver complies with, held as a
    /// LaserInfoSff8472Compliance.
    /// </summary>
    internal class GetLaserInformation_Response_Sff8472ComplianceFieldDescriptor : FieldDescriptor<LaserInfoSff8472Compliance, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_Sff8472ComplianceFieldDescriptor() :
            base("Sff8472Compliance", "Sff8472 Compliance", "Indicates which revision of SFF-8472 the transceiver complies with")
        {
        }

        public override LaserInfoSff8472Compliance GetValue(GetLaserInformationResponse parent)
        {
            return parent.Sff8472Compliance;
        }

        public override void SetValue(GetLaserInformationResponse parent, LaserInfoSff8472Compliance value)
        {
            parent.Sff8472Compliance = value;
        }
    }

    /// <summary>
    /// Check code for the extended ID fields, kept apart from CheckCodeBaseID. Like that field, it
    /// is stored as received and never recalculated here.
    /// </summary>
    internal class GetLaserInformation_Response_CheckCodeExtIDFieldDescriptor : FieldDescriptor<byte, GetLaserInformationResponse>
    {
        public GetLaserInformation_Response_CheckCodeExtIDFieldDescriptor() :
            base("CheckCodeExtID", "Check Code Ext I D", "Check code for the extended ID fields")
        {
        }

        public override byte GetValue(GetLaserInformationResponse parent)
        {
            return parent.CheckCodeExtID;
        }

        public override void SetValue(GetLaserInformationResponse parent, byte value)
        {
            parent.CheckCodeExtID = value;
        }
    }

}
