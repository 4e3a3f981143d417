/*
 * Describes message 169 (GetOnuLoadInformation) to the message framework. The descriptor ties the
 * request and response types to that ID, and a set of field descriptors reads and writes single
 * properties of those objects by name. The OnuMac descriptor is the ID field and works on both the
 * request and the response. The version and CRC descriptors touch only the response and ask for
 * hexadecimal display. Each list method builds new descriptor instances on every call, so no
 * descriptor object is shared between callers.
 */
using Ixnedex.Host.MessageFramework;
using System;
using System.Collections.Generic;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// MessageDescriptor for the GetOnuLoadInformation.
    /// </summary>
    internal class GetOnuLoadInformationDescriptor
        : MessageDescriptor
    {
        /// <summary>
        /// The ID 169 must match the MessageID returned by GetOnuLoadInformationRequest and
        /// GetOnuLoadInformationResponse, or this descriptor would be paired with the wrong
        /// message; the three strings are the key, display name and description, and the category
        /// places the message under ONU management.
        /// </summary>
        public GetOnuLoadInformationDescriptor()
            : base(
                typeof(GetOnuLoadInformationRequest),
                typeof(GetOnuLoadInformationResponse),
                169,
                "GetOnuLoadInformation",
                "Get ONU Load Information",
                "Gathers information about the firmware loads on the ONU",
                Categories.OnuManagement
            )
        {
        }

        /// <summary>
        /// Returns a new empty array each time, so the framework is handed no request converters
        /// for this message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] 
                {
                };
            }
        }

        /// <summary>
        /// Like RequestConverters, returns an empty array, so no response converters are supplied.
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
        /// Lists OnuMac once, then each load's Ver before its Crc, the same order in which the
        /// response's Pack writes them; OnuMac appears only once because its descriptor handles
        /// both the request and the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuLoadInformation_IDField_OnuMacFieldDescriptor(),
                new GetOnuLoadInformation_Response_BootVerFieldDescriptor(),
                new GetOnuLoadInformation_Response_BootCrcFieldDescriptor(),
                new GetOnuLoadInformation_Response_PersVerFieldDescriptor(),
                new GetOnuLoadInformation_Response_PersCrcFieldDescriptor(),
                new GetOnuLoadInformation_Response_App0VerFieldDescriptor(),
                new GetOnuLoadInformation_Response_App0CrcFieldDescriptor(),
                new GetOnuLoadInformation_Response_App1VerFieldDescriptor(),
                new GetOnuLoadInformation_Response_App1CrcFieldDescriptor(),
                new GetOnuLoadInformation_Response_DiagVerFieldDescriptor(),
                new GetOnuLoadInformation_Response_DiagCrcFieldDescriptor()
            };
        }

        /// <summary>
        /// OnuMac identifies which ONU is queried; the request's SendResult throws
        /// IDFieldMismatchException when a successful response carries a different OnuMac than the
        /// request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] 
            {
                new GetOnuLoadInformation_IDField_OnuMacFieldDescriptor()
            };
        }

        /// <summary>
        /// The request carries only OnuMac, matching its packed length of 6 bytes in GetByteLength.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
            { 
                new GetOnuLoadInformation_IDField_OnuMacFieldDescriptor()
            };
        }

        /// <summary>
        /// Same entries and order as GetAllFields, since every field appears in the response; the
        /// response packs to 6 + 5 × (2 + 4) = 36 bytes per its GetByteLength.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] 
            { 
                new GetOnuLoadInformation_IDField_OnuMacFieldDescriptor(),
                new GetOnuLoadInformation_Response_BootVerFieldDescriptor(),
                new GetOnuLoadInformation_Response_BootCrcFieldDescriptor(),
                new GetOnuLoadInformation_Response_PersVerFieldDescriptor(),
                new GetOnuLoadInformation_Response_PersCrcFieldDescriptor(),
                new GetOnuLoadInformation_Response_App0VerFieldDescriptor(),
                new GetOnuLoadInformation_Response_App0CrcFieldDescriptor(),
                new GetOnuLoadInformation_Response_App1VerFieldDescriptor(),
                new GetOnuLoadInformation_Response_App1CrcFieldDescriptor(),
                new GetOnuLoadInformation_Response_DiagVerFieldDescriptor(),
                new GetOnuLoadInformation_Response_DiagCrcFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// IDField descriptor for GetOnuLoadInformation.Request's OnuMac field.
    /// </summary>
    internal class GetOnuLoadInformation_IDField_OnuMacFieldDescriptor
        : FieldDescriptor<MacAddress, GetOnuLoadInformationRequest, GetOnuLoadInformationResponse>
    {
        /// <summary>
        /// The three-type generic base lets one descriptor get and set OnuMac on either the request
        /// or the response.
        /// </summary>
        public GetOnuLoadInformation_IDField_OnuMacFieldDescriptor()
            : base(
                "OnuMac", 
                "ONU MAC", 
                "ONU to gather information about"
            )
        {
        }

        public override MacAddress GetValue(GetOnuLoadInformationRequest parent)
        {
            return parent.OnuMac;
        }

        /// <summary>
        /// Goes through the request's setter, which returns early when value == OnuMac, throws
        /// ArgumentNullException on null and raises PropertyChanged only when the value is stored.
        /// </summary>
        public override void SetValue(GetOnuLoadInformationRequest parent, MacAddress value)
        {
            parent.OnuMac = value;
        }

        /// <summary>
        /// Reads the OnuMac that the response echoes back, the value SendResult checks against the
        /// request's.
        /// </summary>
        public override MacAddress GetValue(GetOnuLoadInformationResponse parent)
        {
            return parent.OnuMac;
        }

        /// <summary>
        /// The response's setter applies the same null and no-change rules as the request's.
        /// </summary>
        public override void SetValue(GetOnuLoadInformationResponse parent, MacAddress value)
        {
            parent.OnuMac = value;
        }
    }
    
    /// <summary>
    /// RegField descriptor for GetOnuLoadInformation.Response's BootVer field.
    /// </summary>
    internal class GetOnuLoadInformation_Response_BootVerFieldDescriptor
        : FieldDescriptor<ushort, GetOnuLoadInformationResponse>
    {
        /// <summary>
        /// BootVer is a ushort, written as 2 bytes by the response's Pack.
        /// </summary>
        public GetOnuLoadInformation_Response_BootVerFieldDescriptor()
            : base(
                "BootVer", 
                "Boot Ver", 
                "Version number of the boot load"
            )
        {
        }

        /// <summary>
        /// Asks the framework to show the value in hexadecimal instead of decimal; every version
        /// and CRC descriptor shown here does the same.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
                }
        }

        /// <summary>
        /// Returns the stored number unchanged; the hex mode affects only how it is shown, not the
        /// value.
        /// </summary>
        public override ushort GetValue(GetOnuLoadInformationResponse parent)
        {
            return parent.BootVer;
        }

        /// <summary>
        /// The response setter ignores a value equal to the current one, so PropertyChanged fires
        /// only on a real change.
        /// </summary>
        public override void SetValue(GetOnuLoadInformationResponse parent, ushort value)
        {
            parent.BootVer = value;
        }
    }
    
    /// <summary>
    /// RegField descriptor for GetOnuLoadInformation.Response's BootCrc field.
    /// </summary>
    internal class GetOnuLoadInformation_Response_BootCrcFieldDescriptor
        : FieldDescriptor<uint, GetOnuLoadInformationResponse>
    {
        /// <summary>
        /// CRCs are uint, 4 bytes each in the packed response, twice the width of the matching
        /// version field.
        /// </summary>
        public GetOnuLoadInformation_Response_BootCrcFieldDescriptor()
            : base(
                "BootCrc", 
                "Boot Crc", 
                "CRC of the boot load"
            )
        {
        }

        /// <summary>
        /// Hex display, as for BootVer.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
                }
        }

        /// <summary>
        /// Reads the response's BootCrc unchanged.
        /// </summary>
        public override uint GetValue(GetOnuLoadInformationResponse parent)
        {
            return parent.BootCrc;
        }

        /// <summary>
        /// Stores through the response setter, raising PropertyChanged only when BootCrc changes.
        /// </summary>
        public override void SetValue(GetOnuLoadInformationResponse parent, uint value)
        {
            parent.BootCrc = value;
        }
    }
    
    /// <summary>
    /// RegField descriptor for GetOnuLoadInformation.Response's PersVer field.
    /// </summary>
    internal class GetOnuLoadInformation_Response_PersVerFieldDescriptor
        : FieldDescriptor<ushort, GetOnuLoadInformationResponse>
    {
        /// <summary>
        /// Personality load version; it has the same ushort, 2-byte shape as BootVer and sits right
        /// after BootCrc in the packed response.
        /// </summary>
        public GetOnuLoadInformation_Response_PersVerFieldDescriptor()
            : base(
                "PersVer", 
                "Pers Ver", 
                "Version number of the personality load"
            )
        {
        }

        /// <summary>
        /// Hex display, like the other load fields.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
                }
        }

        /// <summary>
        /// Reads the response's PersVer unchanged.
        /// </summary>
        public override ushort GetValue(GetOnuLoadInformationResponse parent)
        {
            return parent.PersVer;
        }

        /// <summary>
        /// Stores through the response setter, raising PropertyChanged only on change.
        /// </summary>
        public override void SetValue(GetOnuLoadInformationResponse parent, ushort value)
        {
            parent.PersVer = value;
        }
    }
    
    /// <summary>
    /// RegField descriptor for GetOnuLoadInformation.Response's PersCrc field.
    /// </summary>
    internal class GetOnuLoadInformation_Response_PersCrcFieldDescriptor
        : FieldDescriptor<uint, GetOnuLoadInformationResponse>
    {
        /// <summary>
        /// Personality load CRC, a 4-byte uint that follows PersVer in the packed response.
        /// </summary>
        public GetOnuLoadInformation_Response_PersCrcFieldDescriptor()
            : base(
                "PersCrc", 
                "Pers Crc", 
                "CRC of the personality load"
            )
        {
        }

        /// <summary>
        /// Hex display, as for the other CRCs.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
                }
        }

        /// <summary>
        /// Reads the response's PersCrc unchanged.
        /// </summary>
        public override uint GetValue(GetOnuLoadInformationResponse parent)
        {
            return parent.PersCrc;
        }

        /// <summary>
        /// Stores through the response setter, raising PropertyChanged only on change.
        /// </summary>
        public override void SetValue(GetOnuLoadInformationResponse parent, uint value)
        {
            parent.PersCrc = value;
        }
    }
    
    /// <summary>
    /// RegField descriptor for GetOnuLoadInformation.Response's App0Ver field.
    /// </summary>
    internal class GetOnuLoadInformation_Response_App0VerFieldDescriptor
        : FieldDescriptor<ushort, GetOnuLoadInformationResponse>
    {
        /// <summary>
        /// First app load version; App0 precedes App1 both in the field lists and in the packed
        /// response.
        /// </summary>
        public GetOnuLoadInformation_Response_App0VerFieldDescriptor()
            : base(
                "App0Ver", 
                "App0 Ver", 
                "Version number of the first app load"
            )
        {
        }

        /// <summary>
        /// Hex display, like the other load fields.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
                }
        }

        /// <summary>
        /// Reads the response's App0Ver unchanged.
        /// </summary>
        public override ushort GetValue(GetOnuLoadInformationResponse parent)
        {
            return parent.App0Ver;
        }

        /// <summary>
        /// Stores through the response setter, raising PropertyChanged only on change.
        /// </summary>
        public override void SetValue(GetOnuLoadInformationResponse parent, ushort value)
        {
            parent.App0Ver = value;
        }
    }
    
    /// <summary>
    /// RegField descriptor for GetOnuLoadInformation.Response's App0Crc field.
    /// </summary>
    internal class GetOnuLoadInformation_Response_App0CrcFieldDescriptor
        : FieldDescriptor<uint, GetOnuLoadInformationResponse>
    {
        /// <summary>
        /// First app load CRC, a 4-byte uint that follows App0Ver.
        /// </summary>
        public GetOnuLoadInformation_Response_App0CrcFieldDescriptor()
            : base(
                "App0Crc", 
                "App0 Crc", 
                "CRC of the first app load"
            )
        {
        }

        /// <summary>
        /// Hex display, as for the other CRCs.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
                }
        }

        /// <summary>
        /// Reads the response's App0Crc unchanged.
        /// </summary>
        public override uint GetValue(GetOnuLoadInformationResponse parent)
        {
            return parent.App0Crc;
        }

        /// <summary>
        /// Stores through the response setter, raising PropertyChanged only on change.
        /// </summary>
        public override void SetValue(GetOnuLoadInformationResponse parent, uint value)
        {
            parent.App0Crc = value;
        }
    }
    
    /// <summary>
    /// RegField descriptor for GetOnuLoadInformation.Response's App1Ver field.
    /// </summary>
    internal class GetOnuLoadInformation_Response_App1VerFieldDescriptor
        : FieldDescriptor<ushort, GetOnuLoadInformationResponse>
    {
        /// <summary>
        /// Second app load version, a 2-byte ushort packed after App0Crc.
        /// </summary>
        public GetOnuLoadInformation_Response_App1VerFieldDescriptor()
            : base(
                "App1Ver", 
                "App1 Ver", 
                "Version number of the second app load"
            )
        {
        }

        /// <summary>
        /// Hex display, like the other load fields.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
                }
        }

        /// <summary>
        /// Reads the response's App1Ver unchanged.
        /// </summary>
        public override ushort GetValue(GetOnuLoadInformationResponse parent)
        {
            return parent.App1Ver;
        }

        /// <summary>
        /// Stores through the response setter, raising PropertyChanged only on change.
        /// </summary>
        public override void SetValue(GetOnuLoadInformationResponse parent, ushort value)
        {
            parent.App1Ver = value;
        }
    }
}
