/*
 * Registers the Set OLT queue configuration message with the framework: its request and response
 * types, message ID, names, description and OltManagement category. Its converters turn a Set
 * request into the matching Get response and a Set response into a Get request, delegating to
 * methods on those message classes. The field descriptors list the three queue parts in the order
 * the response base packs them.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    class SetOltQueueConfigurationDescriptor : MessageDescriptor
    {
        public SetOltQueueConfigurationDescriptor()
            : base(typeof(SetOltQueueConfigurationRequest),
                typeof(SetOltQueueConfigurationResponse),
                (ushort)MessageIDs.SetOltQueueConfigurationRequest, 
                "SetOltQueueConfiguration", "Set OLT Queue Configuration", 
                "Control OLT queue configuration",
                Categories.OltManagement)
        {
        }


        #region IMessageDescriptor

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A single converter that presents the request's values as a Get response, through
                // SetOltQueueConfigurationRequest.ToGetResponse.
                yield return new MessageConverter<SetOltQueueConfigurationRequest,
                                                   GetOltQueueConfigurationResponse>
                    ("Get OLT Queue Configuration Response",
                     (ushort)MessageIDs.GetOltQueueConfigurationResponse,
                     ToGetResponse);
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Maps the Set response, which has no payload, onto a Get request that also has
                // none, through ToGetRequest.
                yield return new MessageConverter<SetOltQueueConfigurationResponse,
                                                    GetOltQueueConfigurationRequest>
                    ("Get OLT Queue Configuration Request",
                     (ushort)MessageIDs.GetOltQueueConfigurationResponse,
                     ToGetRequest);
            }
        }


        static GetOltQueueConfigurationResponse ToGetResponse(SetOltQueueConfigurationRequest source)
        {
            return source.ToGetResponse();
        }

        static GetOltQueueConfigurationRequest ToGetRequest(SetOltQueueConfigurationResponse source)
        {
            return source.ToGetRequest();
        }


        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
			// Builds a new array on each call; the order UpUni, DnUni, DnMulti follows the packing
			// order in GetOltQueueConfigurationResponseBase.
			return new IFieldDescriptor[]
					{
/*0*/                   new GetOltQueueConfiguration_Response_UpUniFieldDescriptor(),
/*1*/                   new GetOltQueueConfiguration_Response_DnUniFieldDescriptor(),
/*2*/                   new GetOltQueueConfiguration_Response_DnMultiFieldDescriptor()
					};
        }



        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
			// The request carries all three parts, so the request field list is the same as the
			// full list.
			return new IFieldDescriptor[]
					{
/*0*/                   new GetOltQueueConfiguration_Response_UpUniFieldDescriptor(),
/*1*/                   new GetOltQueueConfiguration_Response_DnUniFieldDescriptor(),
/*2*/                   new GetOltQueueConfiguration_Response_DnMultiFieldDescriptor()
					};
        }

        #endregion
    }
}
