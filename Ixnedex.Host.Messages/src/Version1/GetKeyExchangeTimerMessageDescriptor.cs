/*
 * Describes the Get Key Exchange Timer message to the message framework. It pairs the request and
 * response classes under number 66 with display texts and a category, and lists which field
 * descriptors apply to the request, to the response and to the ID. Its converters turn a Get
 * request into a Set response and a Get response into a Set request, using the messages' own
 * ToSetResponse and ToSetRequest methods. The Link descriptor reads and writes the same Link
 * property on both the request and response bases, so one descriptor type serves either side.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;

    class GetKeyExchangeTimerDescriptor : MessageDescriptor
    {
        public GetKeyExchangeTimerDescriptor()
            : base(
                typeof(GetKeyExchangeTimerRequest),
                typeof(GetKeyExchangeTimerResponse),
                66,
                "GetKeyExchangeTimer", 
                "Get Key Exchange Timer", 
                "Manages OLT encryption key exchange time", 
                Categories.Security) { }

        /// <summary>
        /// Each read builds a new converter array. The static ToSetResponse below does the
        /// conversion, and only Link reaches the Set response.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    new MessageConverter<GetKeyExchangeTimerRequest, SetKeyExchangeTimerResponse>("Set Key Exchange Timer Response", 67, new MessagePartConverter<GetKeyExchangeTimerRequest, SetKeyExchangeTimerResponse>(ToSetResponse))
                };
            }
        }
        /// <summary>
        /// This is the reverse direction: a Get response becomes a Set request that carries the
        /// same Link and ExchangeFrequency.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    new MessageConverter<GetKeyExchangeTimerResponse, SetKeyExchangeTimerRequest>("Set Key Exchange Timer Request", 67, new MessagePartConverter<GetKeyExchangeTimerResponse, SetKeyExchangeTimerRequest>(ToSetRequest))
                };
            }
        }

        private static SetKeyExchangeTimerResponse ToSetResponse(GetKeyExchangeTimerRequest source)
        {
            return source.ToSetResponse();
        }
        private static SetKeyExchangeTimerRequest ToSetRequest(GetKeyExchangeTimerResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Every call returns fresh descriptor instances. Link appears in all four lists because it
        /// is the ID field. Requests list only Link, while responses list Link and
        /// ExchangeFrequency.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { 
                new GetKeyExchangeTimer_IDField_LinkFieldDescriptor(),
                new GetKeyExchangeTimer_Response_ExchangeFrequencyFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { 
                new GetKeyExchangeTimer_IDField_LinkFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetKeyExchangeTimer_IDField_LinkFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetKeyExchangeTimer_IDField_LinkFieldDescriptor(),
                new GetKeyExchangeTimer_Response_ExchangeFrequencyFieldDescriptor()
            };
        }
    }
    #region IDField Class
    
    /// <summary>
    /// Bound to both GetKeyExchangeTimerRequestBase and GetKeyExchangeTimerResponseBase, so one
    /// descriptor can read the ID from the request and read or set it on the response. Both
    /// overload pairs pass Link straight through, without Clone.
    /// </summary>
    class GetKeyExchangeTimer_IDField_LinkFieldDescriptor : FieldDescriptor<LogLink, GetKeyExchangeTimerRequestBase, GetKeyExchangeTimerResponseBase>
    {
        public GetKeyExchangeTimer_IDField_LinkFieldDescriptor() : base("Link", "Link", "Link to set key exchange time for") { }
        #region Request Methods
        #region Value Access Methods
        public override LogLink GetValue(GetKeyExchangeTimerRequestBase parent)
        {
            return parent.Link;
        }
        public override void SetValue(GetKeyExchangeTimerRequestBase parent, LogLink value)
        {
            parent.Link = value;
        }

        #endregion
        #endregion Request Methods
        #region Response Methods
        #region Value Access Methods
        public override LogLink GetValue(GetKeyExchangeTimerResponseBase parent)
        {
            return parent.Link;
        }
        public override void SetValue(GetKeyExchangeTimerResponseBase parent, LogLink value)
        {
            parent.Link = value;
        }

        #endregion
        #endregion Response Methods

    }
    #endregion IDField Class
}
