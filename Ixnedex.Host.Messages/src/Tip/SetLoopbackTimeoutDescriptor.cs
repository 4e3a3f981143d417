/*
 * Registers message 3 with SetLoopbackTimeoutRequest and SetLoopbackTimeoutResponse under
 * NetworkParams, and links each to its Get counterpart. The set request carries a timeout and
 * converts to a GetLoopbackTimeoutResponse; the empty set response converts to a
 * GetLoopbackTimeoutRequest. Both conversions run through the static helpers, which call the
 * messages' own methods.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetLoopbackTimeoutDescriptor : MessageDescriptor
    {
        public SetLoopbackTimeoutDescriptor()
            : base(
                typeof(SetLoopbackTimeoutRequest),
                typeof(SetLoopbackTimeoutResponse),
                (ushort)3,
                "SetLoopbackTimeout",
                "Set Loopback Timeout",
                "This command gets and sets the loopback failsafe timeout value",
                Categories.NetworkParams)
        {}

        /// <summary>
        ///   Gets the converters needed in reference to the request.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
					new MessageConverter<SetLoopbackTimeoutRequest, GetLoopbackTimeoutResponse>(
                        "Get Loopback Timeout Response",
                        2,
                        ToGetResponse)
				};
            }
        }

        /// <summary>
        ///   Gets the converters needed in reference to the response.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
					new MessageConverter<SetLoopbackTimeoutResponse, GetLoopbackTimeoutRequest>(
                        "Get Loopback Timeout Request",
                        2,
                        ToGetRequest)
				};
            }
        }

        
		/// <summary>
		/// Calls the request's ToGetResponse, which copies Timeout into a new
		/// GetLoopbackTimeoutResponse.
		/// </summary>
		private static GetLoopbackTimeoutResponse ToGetResponse(SetLoopbackTimeoutRequest source)
		{
			return source.ToGetResponse();
		}
		
		private static GetLoopbackTimeoutRequest ToGetRequest(SetLoopbackTimeoutResponse source)
		{
			return source.ToGetRequest();
		}
		
		/// <summary>
		/// Both field lists reuse the Get response's Timeout field descriptor, the only field this
		/// exchange carries, and each call builds a new instance.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetLoopbackTimeout_Response_TimeoutFieldDescriptor()
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetLoopbackTimeout_Response_TimeoutFieldDescriptor()
			};
		}
    }
}
