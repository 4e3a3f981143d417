/*
 * Describes message 0x00AB to the message framework. It pairs the set request and response types
 * with their names and the SlaControl category. Its converters map a set request onto the get
 * message 0x00AA's response by cloning Rates, and map a set response onto an empty get request.
 * Both field lists reuse the get response's Rates descriptor, because the set request is built on
 * GetDbaPollingRateHighResolutionResponseBase.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
    /// Definition for message 'SetDbaPollingRateHighResolution'.
    /// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MessageCompiler", "$Revision$")]    internal class SetDbaPollingRateHighResolutionDescriptor
        : MessageDescriptor
    {
        /// <summary>
        /// The id 0x00AB here matches the MessageID returned by both the request and response
        /// classes, so all three must change together.
        /// </summary>
        public SetDbaPollingRateHighResolutionDescriptor()
            : base(
              typeof ( global::Ixnedex.Host.Messages.Version1.SetDbaPollingRateHighResolutionRequest )
            , typeof ( global::Ixnedex.Host.Messages.Version1.SetDbaPollingRateHighResolutionResponse )
            , 0x00AB
            , "SetDbaPollingRateHighResolution"
            , "Set DBA Polling Rate, High Resolution"
            , "Manage DBA polling rate (high-resolution us)"
            , Categories.SlaControl
			)
        {
        }//ctor


		/// <summary>
        /// Gets the request converters.
        /// </summary>
        /// <value>The request converters.</value>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array and converter are built on every read of this property.
                return new IMessageConverter[] 
                {
                      new MessageConverter<SetDbaPollingRateHighResolutionRequest, GetDbaPollingRateHighResolutionResponse>(
						           "Get DBA Polling Rate, High Resolution Response" 
						          ,0x00AA
                          ,new MessagePartConverter<SetDbaPollingRateHighResolutionRequest, GetDbaPollingRateHighResolutionResponse>(ToGetResponse)) };
            }
        }//prop RequestConverters



        private static 
GetDbaPollingRateHighResolutionResponse
        ToGetResponse(SetDbaPollingRateHighResolutionRequest source)
		{
			// The request's ToGetResponse assigns Rates.Clone() rather than the request's own
			// Rates object.
			return source.ToGetResponse();
		}//fn ToGetResponse

		/// <summary>
		/// Gets the Reponse converters.
		/// </summary>
		/// <value>The Reponse converters.</value>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] 
				{
					  new MessageConverter<SetDbaPollingRateHighResolutionResponse, GetDbaPollingRateHighResolutionRequest>(
						   "Get DBA Polling Rate, High Resolution Request" 
						  ,0x00AA
						  ,new MessagePartConverter<SetDbaPollingRateHighResolutionResponse, GetDbaPollingRateHighResolutionRequest>(ToGetRequest))
				};
			}
		}//prop ResponseConverters

        private static 
GetDbaPollingRateHighResolutionRequest
        ToGetRequest(SetDbaPollingRateHighResolutionResponse source)
		{
			// ToGetRequest only constructs a new GetDbaPollingRateHighResolutionRequest, so no
			// value from the set response is carried over.
			return source.ToGetRequest();
		}//fn ToGetRequest

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				  new GetDbaPollingRateHighResolution_Response_RatesFieldDescriptor()
			};
		}//fn GetAllFields

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// This is the same single Rates descriptor as GetAllFields, since the set request's
			// Clone and ToGetResponse copy only Rates.
			return new IFieldDescriptor[] {
				  new GetDbaPollingRateHighResolution_Response_RatesFieldDescriptor()
			};
		}//fn GetRequestFields

	}//class

}//ns
