/*
 * Registers message 233 with the message framework as a request/response pair in the Telbezo
 * category and lists which fields each side carries. OnuMac is the ID field, shared by request and
 * response through one descriptor that has getters and setters for both types, while Param appears
 * only in the response. No converters to other messages are offered, and each field list is built
 * new on every call.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.Collections.Generic;
    using MessageFramework;

    internal class GetTelbezoOnuFirmwareVersionDescriptor : MessageDescriptor
    {
        
        public GetTelbezoOnuFirmwareVersionDescriptor()
            : base(typeof(GetTelbezoOnuFirmwareVersionRequest), typeof(GetTelbezoOnuFirmwareVersionResponse), 233, "GetTelbezoOnuFirmwareVersion", "Get Telbezo ONU Firmware Version", "Get ONU TELBEZO firmware version", Categories.Telbezo)
        {
        }
        
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Both converter lists are empty, so this message cannot be converted to any other
                // message in either direction.
                return new IMessageConverter[] {};
            }
        }
        
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {};
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezoOnuFirmwareVersion_IDField_OnuMacFieldDescriptor(),
                new GetTelbezoOnuFirmwareVersion_Response_ParamFieldDescriptor()};
        }
        
        /// <summary>
        /// OnuMac identifies the exchange; it is the value that SendResult compares between the
        /// request and the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezoOnuFirmwareVersion_IDField_OnuMacFieldDescriptor()};
        }

        /// <summary>
        /// The request carries only the ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezoOnuFirmwareVersion_IDField_OnuMacFieldDescriptor()};
        }
        
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezoOnuFirmwareVersion_IDField_OnuMacFieldDescriptor(),
                new GetTelbezoOnuFirmwareVersion_Response_ParamFieldDescriptor()};
        }
    }
    
    /// <summary>
    /// The base with three type arguments binds one field to both the request and the response, so
    /// each type gets its own GetValue and SetValue pair.
    /// </summary>
    internal class GetTelbezoOnuFirmwareVersion_IDField_OnuMacFieldDescriptor : 
            FieldDescriptor<Utilities.MacAddress, GetTelbezoOnuFirmwareVersionRequest, GetTelbezoOnuFirmwareVersionResponse>
    {
        
        public GetTelbezoOnuFirmwareVersion_IDField_OnuMacFieldDescriptor()
            : base("OnuMac", "ONU MAC", "Target ONU MAC address")
        {
        }
        
        public override Utilities.MacAddress GetValue(GetTelbezoOnuFirmwareVersionRequest parent)
        {
            return parent.OnuMac;
        }
        
        /// <summary>
        /// Goes through the request's setter, so a null value throws ArgumentNullException and an
        /// equal value raises no event.
        /// </summary>
        public override void SetValue(GetTelbezoOnuFirmwareVersionRequest parent, Utilities.MacAddress value)
        {
            parent.OnuMac = value;
        }
        
        public override Utilities.MacAddress GetValue(GetTelbezoOnuFirmwareVersionResponse parent)
        {
            return parent.OnuMac;
        }
        
        public override void SetValue(GetTelbezoOnuFirmwareVersionResponse parent, Utilities.MacAddress value)
        {
            parent.OnuMac = value;
        }
    }
    
    internal class GetTelbezoOnuFirmwareVersion_Response_ParamFieldDescriptor :
            FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuFirmwareVersionParams, GetTelbezoOnuFirmwareVersionResponse>
    {
        
        public GetTelbezoOnuFirmwareVersion_Response_ParamFieldDescriptor()
            : base("Param", "Param", "Firmware version parameters")
        {
        }
        
        public override Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuFirmwareVersionParams GetValue(GetTelbezoOnuFirmwareVersionResponse parent)
        {
            return parent.Param;
        }
        
        /// <summary>
        /// Assigns the given instance itself, and the response's setter rejects null.
        /// </summary>
        public override void SetValue(GetTelbezoOnuFirmwareVersionResponse parent, Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuFirmwareVersionParams value)
        {
            parent.Param = value;
        }
    }
}
