/*
 * Registers message 661 by tying SetDestinationV2Request and SetDestinationV2Response to that
 * number, its names and the Domain category, and lists the converters and field descriptors the
 * framework can use for it. The Set request reuses the field descriptors of the Get Destination V2
 * response. The Set response reuses only the Id descriptor, since the request carries the full
 * record and the response echoes just the Id.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal class SetDestinationV2Descriptor : MessageDescriptor
	{
		public SetDestinationV2Descriptor() : base(
			typeof(Host.Messages.Tip.SetDestinationV2Request),
			typeof(Host.Messages.Tip.SetDestinationV2Response),
			661,
			"SetDestinationV2",
			"Set Destination V2",
			"",
			Categories.Domain)
		{
		}

		#region List of Message Converters

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A new list is built on every read, so each caller gets its own collection.
				List<IMessageConverter> requestConverters = new List<IMessageConverter>();
				// Maps a Set request to a Get Destination V2 response, message 660, since both
				// carry the same Id, DomainId and Links.
				requestConverters.Add(new MessageConverter<Host.Messages.Tip.SetDestinationV2Request, Host.Messages.Tip.GetDestinationV2Response>("Get Destination V2 Response", 660, ToGetResponse));
				return requestConverters;
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				List<IMessageConverter> responseConverters = new List<IMessageConverter>();
				// Maps a Set response to a Get Destination V2 request, which likewise holds only
				// an Id.
				responseConverters.Add(new MessageConverter<Host.Messages.Tip.SetDestinationV2Response, Host.Messages.Tip.GetDestinationV2Request>("Get Destination V2 Request", 660, ToGetRequest));
				return responseConverters;
			}
		}
		private static Host.Messages.Tip.GetDestinationV2Response ToGetResponse(Host.Messages.Tip.SetDestinationV2Request source)
		{
			return source.ToGetResponse();
		}

		private static Host.Messages.Tip.GetDestinationV2Request ToGetRequest(Host.Messages.Tip.SetDestinationV2Response source)
		{
			return source.ToGetRequest();
		}

		#endregion

		#region List of Fields

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			List<IFieldDescriptor> fieldDescriptors = new List<IFieldDescriptor>();
			fieldDescriptors.Add(new GetDestinationV2_IDField_IdFieldDescriptor());
			fieldDescriptors.Add(new GetDestinationV2_Response_DomainIdFieldDescriptor());
			fieldDescriptors.Add(new GetDestinationV2_Response_LinksCountFieldDescriptor());
			fieldDescriptors.Add(new GetDestinationV2_Response_LinksFieldDescriptor());
			return fieldDescriptors;
		}

		/// <summary>
		/// Id is the field a request and its response must share; SendResult in the request class
		/// checks it after a successful send.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			List<IFieldDescriptor> fieldDescriptors = new List<IFieldDescriptor>();
			fieldDescriptors.Add(new GetDestinationV2_IDField_IdFieldDescriptor());
			return fieldDescriptors;
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			List<IFieldDescriptor> fieldDescriptors = new List<IFieldDescriptor>();
			fieldDescriptors.Add(new GetDestinationV2_IDField_IdFieldDescriptor());
			fieldDescriptors.Add(new GetDestinationV2_Response_DomainIdFieldDescriptor());
			fieldDescriptors.Add(new GetDestinationV2_Response_LinksCountFieldDescriptor());
			fieldDescriptors.Add(new GetDestinationV2_Response_LinksFieldDescriptor());
			return fieldDescriptors;
		}

		/// <summary>
		/// The response body is only the Id, so just that descriptor is listed.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			List<IFieldDescriptor> fieldDescriptors = new List<IFieldDescriptor>();
			fieldDescriptors.Add(new GetDestinationV2_IDField_IdFieldDescriptor());
			return fieldDescriptors;
		}

		#endregion
	}
}
