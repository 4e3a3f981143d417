/*
 * Registers message 498, Set Domain Selectors, by tying SetDomainSelectorsRequest and
 * SetDomainSelectorsResponse to its number, names, description and the Domain category. It lists
 * converters from the Set request to a Get Domain Selectors response (497) and a Delete Domain
 * Selectors request (499), and from the Set response to the matching Get request and Delete
 * response. The field lists reuse Get Domain Selectors descriptors: the request carries DomainID,
 * a selector count and the selector values, while the response carries only DomainID.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal class SetDomainSelectorsDescriptor : MessageDescriptor
	{
		public SetDomainSelectorsDescriptor() : base(
			typeof(Host.Messages.Tip.SetDomainSelectorsRequest),
			typeof(Host.Messages.Tip.SetDomainSelectorsResponse),
			498,
			"SetDomainSelectors",
			"Set Domain Selectors",
			"Manage domain selector values independently",
			Categories.Domain)
		{
		}

		#region List of Message Converters

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Each read builds a new list holding two converters, one toward message 497 and
				// one toward 499.
				List<IMessageConverter> requestConverters = new List<IMessageConverter>();
				requestConverters.Add(new MessageConverter<Host.Messages.Tip.SetDomainSelectorsRequest, Host.Messages.Tip.GetDomainSelectorsResponse>("Get Domain Selectors Response", 497, ToGetResponse));
				requestConverters.Add(new MessageConverter<Host.Messages.Tip.SetDomainSelectorsRequest, Host.Messages.Tip.DeleteDomainSelectorsRequest>("Delete Domain Selectors Request", 499, ToDeleteRequest));
				return requestConverters;
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// The response converters mirror the request ones: a Set reply becomes a Get
				// request of 497 or a Delete response of 499, each keyed by DomainID.
				List<IMessageConverter> responseConverters = new List<IMessageConverter>();
				responseConverters.Add(new MessageConverter<Host.Messages.Tip.SetDomainSelectorsResponse, Host.Messages.Tip.GetDomainSelectorsRequest>("Get Domain Selectors Request", 497, ToGetRequest));
				responseConverters.Add(new MessageConverter<Host.Messages.Tip.SetDomainSelectorsResponse, Host.Messages.Tip.DeleteDomainSelectorsResponse>("Delete Domain Selectors Response", 499, ToDeleteResponse));
				return responseConverters;
			}
		}
		/// <summary>
		/// These static wrappers give MessageConverter a delegate, while the conversion itself
		/// lives on the message classes.
		/// </summary>
		private static Host.Messages.Tip.GetDomainSelectorsResponse ToGetResponse(Host.Messages.Tip.SetDomainSelectorsRequest source)
		{
			return source.ToGetResponse();
		}

		private static Host.Messages.Tip.DeleteDomainSelectorsRequest ToDeleteRequest(Host.Messages.Tip.SetDomainSelectorsRequest source)
		{
			return source.ToDeleteRequest();
		}

		private static Host.Messages.Tip.GetDomainSelectorsRequest ToGetRequest(Host.Messages.Tip.SetDomainSelectorsResponse source)
		{
			return source.ToGetRequest();
		}

		private static Host.Messages.Tip.DeleteDomainSelectorsResponse ToDeleteResponse(Host.Messages.Tip.SetDomainSelectorsResponse source)
		{
			return source.ToDeleteResponse();
		}

		#endregion

		#region List of Fields

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			List<IFieldDescriptor> fieldDescriptors = new List<IFieldDescriptor>();
			fieldDescriptors.Add(new GetDomainSelectors_IDField_DomainIDFieldDescriptor());
			fieldDescriptors.Add(new GetDomainSelectors_Response_SelectorValuesCountFieldDescriptor());
			fieldDescriptors.Add(new GetDomainSelectors_Response_SelectorValuesFieldDescriptor());
			return fieldDescriptors;
		}

		/// <summary>
		/// DomainID is the field a request and its reply must share; the request's SendResult
		/// compares it after a successful send.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			List<IFieldDescriptor> fieldDescriptors = new List<IFieldDescriptor>();
			fieldDescriptors.Add(new GetDomainSelectors_IDField_DomainIDFieldDescriptor());
			return fieldDescriptors;
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			List<IFieldDescriptor> fieldDescriptors = new List<IFieldDescriptor>();
			fieldDescriptors.Add(new GetDomainSelectors_IDField_DomainIDFieldDescriptor());
			fieldDescriptors.Add(new GetDomainSelectors_Response_SelectorValuesCountFieldDescriptor());
			fieldDescriptors.Add(new GetDomainSelectors_Response_SelectorValuesFieldDescriptor());
			return fieldDescriptors;
		}

		/// <summary>
		/// The reply holds only DomainID, so it is the sole descriptor here.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			List<IFieldDescriptor> fieldDescriptors = new List<IFieldDescriptor>();
			fieldDescriptors.Add(new GetDomainSelectors_IDField_DomainIDFieldDescriptor());
			return fieldDescriptors;
		}

		#endregion
	}
}
