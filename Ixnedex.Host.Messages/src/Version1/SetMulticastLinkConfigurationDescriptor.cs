/*
 * Registers message 0x0105 in the OltManagement category and maps it onto the get message 0x0104.
 * Link is the ID field: GetIDFields names it, and the response field list holds only Link, because
 * the set response's Clone and ToGetRequest copy nothing else. The request side lists Link, the
 * ReqQueueSizes count and ReqQueueSizes. After a successful send, the request's SendResult
 * compares the request and response Link and throws IDFieldMismatchException when they differ.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
    /// Definition for message 'SetMulticastLinkConfiguration'.
    /// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MessageCompiler", "$Revision$")]    internal class SetMulticastLinkConfigurationDescriptor
        : MessageDescriptor
    {
        /// <summary>
        /// The id 0x0105 must match the MessageID of both message classes, while the converters
        /// below target 0x0104.
        /// </summary>
        public SetMulticastLinkConfigurationDescriptor()
            : base(
              typeof ( global::Ixnedex.Host.Messages.Version1.SetMulticastLinkConfigurationRequest )
            , typeof ( global::Ixnedex.Host.Messages.Version1.SetMulticastLinkConfigurationResponse )
            , 0x0105
            , "SetMulticastLinkConfiguration"
            , "Set Multicast Link Configuration"
            , "Control the allocation of multicast links"
            , Categories.OltManagement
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
                // Each read builds a new converter that turns a set request into a
                // GetMulticastLinkConfigurationResponse.
                return new IMessageConverter[] 
                {
                      new MessageConverter<SetMulticastLinkConfigurationRequest, GetMulticastLinkConfigurationResponse>(
						           "Get Multicast Link Configuration Response" 
						          ,0x0104
                          ,new MessagePartConverter<SetMulticastLinkConfigurationRequest, GetMulticastLinkConfigurationResponse>(ToGetResponse)) };
            }
        }//prop RequestConverters



        private static 
GetMulticastLinkConfigurationResponse
        ToGetResponse(SetMulticastLinkConfigurationRequest source)
		{
			// The request's ToGetResponse clones both Link and ReqQueueSizes into the new get
			// response.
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
					  new MessageConverter<SetMulticastLinkConfigurationResponse, GetMulticastLinkConfigurationRequest>(
						   "Get Multicast Link Configuration Request" 
						  ,0x0104
						  ,new MessagePartConverter<SetMulticastLinkConfigurationResponse, GetMulticastLinkConfigurationRequest>(ToGetRequest))
				};
			}
		}//prop ResponseConverters

        private static 
GetMulticastLinkConfigurationRequest
        ToGetRequest(SetMulticastLinkConfigurationResponse source)
		{
			// Link is carried over as a clone, so the resulting get request names the same link
			// that the set response held.
			return source.ToGetRequest();
		}//fn ToGetRequest

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				  new GetMulticastLinkConfiguration_IDField_LinkFieldDescriptor()
				, new GetMulticastLinkConfiguration_Response_ReqQueueSizesCountFieldDescriptor()
				, new GetMulticastLinkConfiguration_Response_ReqQueueSizesFieldDescriptor()
			};
		}//fn GetAllFields

		/// <summary>
		/// Link is the only ID field, and SendResult's constructor checks that the response returns
		/// the same Link value.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				  new GetMulticastLinkConfiguration_IDField_LinkFieldDescriptor()
			};
		}//fn GetIDFields

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// This holds the same three descriptors in the same order as GetAllFields.
			return new IFieldDescriptor[] {
				  new GetMulticastLinkConfiguration_IDField_LinkFieldDescriptor()
				, new GetMulticastLinkConfiguration_Response_ReqQueueSizesCountFieldDescriptor()
				, new GetMulticastLinkConfiguration_Response_ReqQueueSizesFieldDescriptor()
			};
		}//fn GetRequestFields

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// Only Link comes back in the response, unlike the three fields that the request
			// carries.
			return new IFieldDescriptor[] {
				  new GetMulticastLinkConfiguration_IDField_LinkFieldDescriptor()
			};
		}//fn GetResponseFields

	}//class

}//ns
