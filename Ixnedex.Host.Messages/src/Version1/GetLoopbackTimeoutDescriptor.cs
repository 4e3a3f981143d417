/*
 * Describes the loopback-timeout query for the message framework: it ties
 * GetLoopbackTimeoutRequest and GetLoopbackTimeoutResponse to message ID 0x0002, offers converters
 * that turn each side into its set counterpart under ID 0x0003, and lists the single Timeout field
 * carried by the response.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetLoopbackTimeoutDescriptor : MessageDescriptor
    {
        public GetLoopbackTimeoutDescriptor() : base(typeof(GetLoopbackTimeoutRequest),
            typeof(GetLoopbackTimeoutResponse), 0x0002,
            "GetLoopbackTimeout",
            "Get Loopback Timeout",
            "This command gets and sets the loopback failsafe timeout value",
            Categories.NetworkParams) { }

        /// <summary>
        /// A get request carries no fields, so the set response built by
        /// GetLoopbackTimeoutRequest.ToSetResponse starts empty; each read of this property returns
        /// a new array.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    new MessageConverter<GetLoopbackTimeoutRequest, SetLoopbackTimeoutResponse>(
                        "Set Loopback Timeout Response", 0x0003, ToSetResponse)
                };
            }
        }

        /// <summary>
        /// Converting a received response into a set request copies its Timeout, so a value read
        /// from the device can be sent back unchanged.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    new MessageConverter<GetLoopbackTimeoutResponse, SetLoopbackTimeoutRequest>(
                        "Set Loopback Timeout Request", 0x0003, ToSetRequest) 
                };
            }
        }

        private static SetLoopbackTimeoutResponse ToSetResponse(GetLoopbackTimeoutRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetLoopbackTimeoutRequest ToSetRequest(GetLoopbackTimeoutResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// The request has no fields, so this full list and the response list hold the same single
        /// Timeout descriptor; each call builds new instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetLoopbackTimeout_Response_TimeoutFieldDescriptor(), 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetLoopbackTimeout_Response_TimeoutFieldDescriptor(), 
            };
        }
    }
}
