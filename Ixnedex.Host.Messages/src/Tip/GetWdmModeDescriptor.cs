/*
 * Registers the WDM-mode query with the message framework: request and response types under ID
 * 413, display text, and the OltManagement category. Converters turn a Get request into a Set
 * response and a Get response into a Set request. A single field descriptor exposes the response's
 * WdmModeEnabled flag.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetWdmModeDescriptor : MessageDescriptor
    {
        public GetWdmModeDescriptor() : base(
            typeof(GetWdmModeRequest),typeof(GetWdmModeResponse),
            413,
            "GetWdmMode",
            "Get WDM Mode",
            "Changes the OLT WDM Mode setting",
            Categories.OltManagement)
        {
        }

        /// <summary>
        /// The converter carries ID 414 and a display name. The resulting Set response is empty,
        /// because GetWdmModeRequest.ToSetResponse copies nothing into it.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
            new MessageConverter<GetWdmModeRequest,SetWdmModeResponse>("Set WDM Mode Response",414,ToSetResponse),
                };
            }
        }

        /// <summary>
        /// Turns a read response into a Set request with the same WdmModeEnabled value, via
        /// GetWdmModeResponse.ToSetRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
            new MessageConverter<GetWdmModeResponse,SetWdmModeRequest>("Set WDM Mode Request",414,ToSetRequest),
                };
            }
        }
        static SetWdmModeResponse ToSetResponse(GetWdmModeRequest source) { return source.ToSetResponse(); }
        static SetWdmModeRequest ToSetRequest(GetWdmModeResponse source) { return source.ToSetRequest(); }

        /// <summary>
        /// Only the response flag appears here. The ID and request field lists aren't overridden,
        /// and the request copies no fields in Clone or ToSetResponse.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                
                    new GetWdmMode_Response_WdmModeEnabledFieldDescriptor(),

            };
        }


        

        

        

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                
                    new GetWdmMode_Response_WdmModeEnabledFieldDescriptor(),

            };
        }

        


    }

    /// <summary>
    /// Reads and writes WdmModeEnabled on the response base. Setting the value it already holds
    /// raises no change notification, because of the check in the base setter.
    /// </summary>
    internal class GetWdmMode_Response_WdmModeEnabledFieldDescriptor : FieldDescriptor<Boolean, GetWdmModeResponseBase>
    {
        public GetWdmMode_Response_WdmModeEnabledFieldDescriptor() : base("WdmModeEnabled", "Wdm Mode Enabled", "Whether or not to enable OLT WDM Mode") { }

        public override Boolean GetValue(GetWdmModeResponseBase parent)
        {
            
                return parent.WdmModeEnabled;
        }
        public override void SetValue(GetWdmModeResponseBase parent, Boolean value)
        {
            
                parent.WdmModeEnabled = value;
        }
        

    }
}
