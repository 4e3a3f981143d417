/*
 * Describes the OAM rate query: it ties GetOamRateRequest and GetOamRateResponse to message ID
 * 0x0000, offers converters to the matching set messages under ID 0x0001, and lists the three
 * response fields MinRate, MaxRate and OamTimeout.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetOamRateDescriptor : MessageDescriptor
    {
        public GetOamRateDescriptor() : base(typeof(GetOamRateRequest),
            typeof(GetOamRateResponse), 0x0000,
            "GetOamRate",
            "Get OAM Rate",
            "Sets OLT default OAM rates for ONUs",
            Categories.NetworkParams) { }

        /// <summary>
        /// Maps a get request to a set response; the conversion itself is done by the request's
        /// ToSetResponse method.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    new MessageConverter<GetOamRateRequest, SetOamRateResponse>(
                        "Set OAM Rate Response", 0x0001, ToSetResponse)
                };
            }
        }

        /// <summary>
        /// Maps a received get response to a set request through the response's ToSetRequest
        /// method, so values that were read can be sent back as a set.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    new MessageConverter<GetOamRateResponse, SetOamRateRequest>(
                        "Set OAM Rate Request", 0x0001, ToSetRequest) 
                };
            }
        }

        private static SetOamRateResponse ToSetResponse(GetOamRateRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOamRateRequest ToSetRequest(GetOamRateResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// GetAllFields and GetResponseFields return the same three descriptors in the same order,
        /// so every listed field belongs to the response; each call builds new instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetOamRate_Response_MinRateFieldDescriptor(), 
                new GetOamRate_Response_MaxRateFieldDescriptor(), 
                new GetOamRate_Response_OamTimeoutFieldDescriptor(), 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetOamRate_Response_MinRateFieldDescriptor(), 
                new GetOamRate_Response_MaxRateFieldDescriptor(), 
                new GetOamRate_Response_OamTimeoutFieldDescriptor(), 
            };
        }
    }
}
