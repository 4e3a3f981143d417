/*
 * Describes message 607 to the message framework. The descriptor ties
 * GetTelbezo21IadInformationRequest and GetTelbezo21IadInformationResponse to the message ID and
 * display texts, and lists field descriptors that read and write each property on those objects.
 * The field lists are split by role: the ID field TargetOnu is the only request field, and the
 * response list repeats it ahead of the reply fields. No converters are offered, so this message
 * cannot be turned into another message type. Each field descriptor is a thin getter/setter pair
 * over one property, and the two byte-list fields also report their fixed 32-entry size.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get TELBEZO 2.1 IAD Information
    /// </summary>
    /// <remarks>
    /// <para>
    /// Get TELBEZO 2.1 IAD Information
    /// </para>
    /// <para>
    /// Message ID: 607 (0x025f) - Request
    /// </para>
    /// <para>
    /// Message ID: 607 (0x025f) - Response
    /// </para>
    /// </remarks>
    internal class GetTelbezo21IadInformationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 607 passed here must stay equal to the MessageID that both message classes return,
        /// since the descriptor and the packed objects name the same message by it.
        /// </summary>
        public GetTelbezo21IadInformationDescriptor() :
            base(typeof(GetTelbezo21IadInformationRequest), typeof(GetTelbezo21IadInformationResponse), 607, "GetTelbezo21IadInformation", "Get TELBEZO 2.1 IAD Information", "Get TELBEZO 2.1 IAD Information", Categories.Telbezo)
        {}

        /// <summary>
        /// Returns an empty array, not null, so enumerating the converters yields nothing; unlike
        /// the group-number-max descriptor, there is no paired set message to convert to.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
			get { return new IMessageConverter[0]; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[0]; }
		}

        /// <summary>
        /// Builds new descriptor instances on every call, in the same order that the response's
        /// Pack writes its fields, with TargetOnu first and VoipUserCount last.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new GetTelbezo21IadInformation_IDField_TargetOnuFieldDescriptor(), new GetTelbezo21IadInformation_Response_IadMacFieldDescriptor(), new GetTelbezo21IadInformation_Response_ProtocolSupportFieldDescriptor(), new GetTelbezo21IadInformation_Response_IadSoftwareVerFieldDescriptor(), new GetTelbezo21IadInformation_Response_IadSoftwareTimeFieldDescriptor(), new GetTelbezo21IadInformation_Response_VoipUserCountFieldDescriptor() };
        }

        /// <summary>
        /// TargetOnu is the single ID field; the request's SendResult checks that the reply carries
        /// the same TargetOnu value as the request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new GetTelbezo21IadInformation_IDField_TargetOnuFieldDescriptor() };
        }

        /// <summary>
        /// A request packs only the six-byte TargetOnu, so it makes up the whole request field
        /// list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new GetTelbezo21IadInformation_IDField_TargetOnuFieldDescriptor() };
        }

        /// <summary>
        /// Same list as GetAllFields, since every field appears in the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new GetTelbezo21IadInformation_IDField_TargetOnuFieldDescriptor(), new GetTelbezo21IadInformation_Response_IadMacFieldDescriptor(), new GetTelbezo21IadInformation_Response_ProtocolSupportFieldDescriptor(), new GetTelbezo21IadInformation_Response_IadSoftwareVerFieldDescriptor(), new GetTelbezo21IadInformation_Response_IadSoftwareTimeFieldDescriptor(), new GetTelbezo21IadInformation_Response_VoipUserCountFieldDescriptor() };
        }
    }

    /// <summary>
    /// Get TELBEZO 2.1 IAD Information Request - Target ONU
    /// </summary>
    /// <remarks>
    /// Target ONU MAC address
    /// </remarks>
    internal class GetTelbezo21IadInformation_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezo21IadInformationRequest, GetTelbezo21IadInformationResponse>
    {
        /// <summary>
        /// Takes both a request type and a response type, so one descriptor reads and writes
        /// TargetOnu on either message through the overload pairs below.
        /// </summary>
        public GetTelbezo21IadInformation_IDField_TargetOnuFieldDescriptor() :
            base("TargetOnu", "Target ONU", "Target ONU MAC address")
        {}

        public override MacAddress GetValue(GetTelbezo21IadInformationRequest parent)
        {
            return parent.TargetOnu;
        }

        public override void SetValue(GetTelbezo21IadInformationRequest parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }
        
        public override MacAddress GetValue(GetTelbezo21IadInformationResponse parent)
        {
            return parent.TargetOnu;
        }

        public override void SetValue(GetTelbezo21IadInformationResponse parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }
    }
    
    /// <summary>
    /// Get TELBEZO 2.1 IAD Information Response - IAD MAC Address
    /// </summary>
    /// <remarks>
    /// IAD MAC Address
    /// </remarks>
    internal class GetTelbezo21IadInformation_Response_IadMacFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezo21IadInformationResponse>
    {
        /// <summary>
        /// Typed on the response alone, so it has no request accessor.
        /// </summary>
        public GetTelbezo21IadInformation_Response_IadMacFieldDescriptor() :
            base("IadMac", "IAD MAC Address", "IAD MAC Address")
        {}

        public override MacAddress GetValue(GetTelbezo21IadInformationResponse parent)
        {
            return parent.IadMac;
        }

        public override void SetValue(GetTelbezo21IadInformationResponse parent, MacAddress value)
        {
            parent.IadMac = value;
        }
    }
    
    /// <summary>
    /// Get TELBEZO 2.1 IAD Information Response - Protocol Support
    /// </summary>
    /// <remarks>
    /// Protocol Support
    /// </remarks>
    internal class GetTelbezo21IadInformation_Response_ProtocolSupportFieldDescriptor : FieldDescriptor<Telbezo21VoipProtocol, GetTelbezo21IadInformationResponse>
    {
        /// <summary>
        /// Maps the ProtocolSupport enum, which the response packs as a single byte.
        /// </summary>
        public GetTelbezo21IadInformation_Response_ProtocolSupportFieldDescriptor() :
            base("ProtocolSupport", "Protocol Support", "Protocol Support")
        {}

        public override Telbezo21VoipProtocol GetValue(GetTelbezo21IadInformationResponse parent)
        {
            return parent.ProtocolSupport;
        }

        public override void SetValue(GetTelbezo21IadInformationResponse parent, Telbezo21VoipProtocol value)
        {
            parent.ProtocolSupport = value;
        }
    }
    
    /// <summary>
    /// Get TELBEZO 2.1 IAD Information Response - IAD Software Version
    /// </summary>
    /// <remarks>
    /// IAD Software version
    /// </remarks>
    internal class GetTelbezo21IadInformation_Response_IadSoftwareVerFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetTelbezo21IadInformationResponse>
    {
        public GetTelbezo21IadInformation_Response_IadSoftwareVerFieldDescriptor() :
            base("IadSoftwareVer", "IAD Software Version", "IAD Software version")
        {}

        /// <summary>
        /// Reports 32 as both bounds, mirroring the BoundedList&lt;byte&gt;(32, 32) that the
        /// response constructor creates; the response setter rejects lists with other bounds.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return (IListFieldInfo)new ListFieldInfo<byte>(32, 32, null, null);
        }
        
        public override BoundedList<byte> GetValue(GetTelbezo21IadInformationResponse parent)
        {
            return parent.IadSoftwareVer;
        }

        public override void SetValue(GetTelbezo21IadInformationResponse parent, BoundedList<byte> value)
        {
            parent.IadSoftwareVer = value;
        }
    }
    
    /// <summary>
    /// Get TELBEZO 2.1 IAD Information Response - IAD Software Timestamp
    /// </summary>
    /// <remarks>
    /// IAD software time, version time format uses:YYYYMMDDHHMMSS
    /// </remarks>
    internal class GetTelbezo21IadInformation_Response_IadSoftwareTimeFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetTelbezo21IadInformationResponse>
    {
        public GetTelbezo21IadInformation_Response_IadSoftwareTimeFieldDescriptor() :
            base("IadSoftwareTime", "IAD Software Timestamp", "IAD software time, version time format uses:YYYYMMDDHHMMSS")
        {}

        /// <summary>
        /// Same fixed 32-entry layout as the software version; the value stays raw bytes, not a
        /// parsed date.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return (IListFieldInfo)new ListFieldInfo<byte>(32, 32, null, null);
        }
        
        public override BoundedList<byte> GetValue(GetTelbezo21IadInformationResponse parent)
        {
            return parent.IadSoftwareTime;
        }

        public override void SetValue(GetTelbezo21IadInformationResponse parent, BoundedList<byte> value)
        {
            parent.IadSoftwareTime = value;
        }
    }
}
