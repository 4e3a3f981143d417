/*
 * Registers message 91 with the framework by giving its request and response types, its ID, its
 * name, title and description, and the OnuLowLevel category. It also offers converters to message
 * 92. A Get request can become a SetOnuGpioModeResponse, and a Get response can become a
 * SetOnuGpioModeRequest, which lets a value that was read be written back. The field descriptors
 * show that Onu is shared by both directions and acts as the ID field, while Alerts belongs only
 * to the response.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.Collections.Generic;

    using Utilities;
    using Ixnedex.Host.MessageFramework;

    internal class GetOnuGpioModeDescriptor : MessageDescriptor
    {
        public GetOnuGpioModeDescriptor()
            : base(typeof(GetOnuGpioModeRequest), typeof(GetOnuGpioModeResponse), 91,
                   "GetOnuGpioMode", "Get ONU GPIO Mode", "ONU GPIO mode",
                   Categories.OnuLowLevel)
        { }
        
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The request converter targets message 92 and delegates to
                // GetOnuGpioModeRequest.ToSetResponse, which carries over only the Onu.
                return new List<IMessageConverter>{ 
                    new MessageConverter<GetOnuGpioModeRequest, SetOnuGpioModeResponse>("Set ONU GPIO Mode Response", 92,
                        new MessagePartConverter<GetOnuGpioModeRequest, SetOnuGpioModeResponse>(ToSetResponse))
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The response converter delegates to GetOnuGpioModeResponse.ToSetRequest, so the
                // new Set request receives both Onu and Alerts.
                return new List<IMessageConverter>{ 
                    new MessageConverter<GetOnuGpioModeResponse, SetOnuGpioModeRequest>("Set ONU GPIO Mode Request", 92,
                        new MessagePartConverter<GetOnuGpioModeResponse, SetOnuGpioModeRequest>(ToSetRequest))
                };
            }
        }

        /// <summary>
        /// Static wrappers let each converter take a plain method reference.
        /// </summary>
        private static SetOnuGpioModeResponse ToSetResponse(GetOnuGpioModeRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOnuGpioModeRequest ToSetRequest(GetOnuGpioModeResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// The full field list holds Onu and Alerts; each call builds new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new List<IFieldDescriptor>{ 
                new GetOnuGpioMode_IDField_OnuFieldDescriptor(),
                new GetOnuGpioMode_Response_AlertsFieldDescriptor()
            };
        }

        /// <summary>
        /// Onu is the only ID field, which matches the echo check in
        /// GetOnuGpioModeRequest.SendResult.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new List<IFieldDescriptor>{ 
                new GetOnuGpioMode_IDField_OnuFieldDescriptor()
            };
        }

        /// <summary>
        /// The request carries only Onu; Alerts appears only in the response fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new List<IFieldDescriptor>{ 
                new GetOnuGpioMode_IDField_OnuFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new List<IFieldDescriptor>{ 
                new GetOnuGpioMode_IDField_OnuFieldDescriptor(),
                new GetOnuGpioMode_Response_AlertsFieldDescriptor()
            };
        }
    }

    #region IDFields

    /// <summary>
    /// One descriptor holds Get/Set pairs for both the request and the response base types, so a
    /// single Onu field serves both directions.
    /// </summary>
    internal class GetOnuGpioMode_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, GetOnuGpioModeRequestBase, GetOnuGpioModeResponseBase>
    {
        public GetOnuGpioMode_IDField_OnuFieldDescriptor()
            : base("Onu", "ONU", "ONU")
        { }

        public override MacAddress GetValue(GetOnuGpioModeRequestBase parent)
        {
            return parent.Onu;
        }
                
        public override void SetValue(GetOnuGpioModeRequestBase parent, MacAddress value)
        {
            parent.Onu = value;
        }

        public override MacAddress GetValue(GetOnuGpioModeResponseBase parent)
        {
            return parent.Onu;
        }
                
        public override void SetValue(GetOnuGpioModeResponseBase parent, MacAddress value)
        {
            parent.Onu = value;
        }
    }

    #endregion
    #region Fields

    /// <summary>
    /// Bound only to the response base type, since the request carries no Alerts value.
    /// </summary>
    internal class GetOnuGpioMode_Response_AlertsFieldDescriptor : FieldDescriptor<UInt32, GetOnuGpioModeResponseBase>
    {
        public GetOnuGpioMode_Response_AlertsFieldDescriptor()
            : base("Alerts", "Alerts", "Ports to generate alert on. ")
        { }

        public override UInt32 GetValue(GetOnuGpioModeResponseBase parent)
        {
            return parent.Alerts;
        }
                
        public override void SetValue(GetOnuGpioModeResponseBase parent, UInt32 value)
        {
            parent.Alerts = value;
        }
    }

    #endregion
}
