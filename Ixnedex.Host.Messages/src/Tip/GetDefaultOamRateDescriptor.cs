/*
 * Registers the get-default-OAM-rate message with the message framework. The base call ties the
 * request and response types to a number, a name, display text and a category. Two converters turn
 * a get message into its set counterpart: the request side yields a set response, and the response
 * side yields a set request that carries the three rate values. Both field lists hold the same
 * three byte fields of the response, built fresh on each call.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetDefaultOamRateDescriptor : MessageDescriptor
    {
        public GetDefaultOamRateDescriptor()
            : base(typeof(GetDefaultOamRateRequest), typeof(GetDefaultOamRateResponse), 0, "GetDefaultOamRate", "Get Default OAM Rate", "Sets OLT default OAM rates for ONUs", Categories.NetworkParams)
        {
            
        }

        /// <summary>
        /// Each read of this property builds a new array; the converter hands off to ToSetResponse
        /// below, which calls the request's own conversion.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters => new IMessageConverter[]
        {
                        new MessageConverter<GetDefaultOamRateRequest, SetDefaultOamRateResponse>("Set Default OAM Rate Response", 1, ToSetResponse),
                                };

        /// <summary>
        /// Turns a get response into a set request, so the values held in a get response can be fed
        /// straight into a set.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters => new IMessageConverter[]
        {
                        new MessageConverter<GetDefaultOamRateResponse, SetDefaultOamRateRequest>("Set Default OAM Rate Request", 1, ToSetRequest),
                                };

                private static SetDefaultOamRateResponse ToSetResponse(GetDefaultOamRateRequest source)
        {
            return source.ToSetResponse();
        }
        
        private static SetDefaultOamRateRequest ToSetRequest(GetDefaultOamRateResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Both lists hold the same three response field descriptors in MinRate, MaxRate,
        /// OamTimeout order; no request field appears in either.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                       {
                           new GetDefaultOamRate_Response_MinRateFieldDescriptor (),new GetDefaultOamRate_Response_MaxRateFieldDescriptor (),new GetDefaultOamRate_Response_OamTimeoutFieldDescriptor ()
                       };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                       {
                           new GetDefaultOamRate_Response_MinRateFieldDescriptor (),new GetDefaultOamRate_Response_MaxRateFieldDescriptor (),new GetDefaultOamRate_Response_OamTimeoutFieldDescriptor ()
                       };
        }
    }
}
