/*
 * Registers the Set OLT message option message under ID 0x02b3 in the OltManagement category, with
 * an empty description. It pairs the Set request and response types. Converters map the Set
 * request to the Get response for ID 0x02b2 and the Set response to the Get request. The field
 * lists reuse the Get response's number-of-entries and message-option-group descriptors.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	class SetOltMessageOptionDescriptor : MessageDescriptor
	{
		public SetOltMessageOptionDescriptor()
			: base(typeof(SetOltMessageOptionRequest),
				   typeof(SetOltMessageOptionResponse),
				   0x02b3,
				   "SetOltMessageOption",
				   "Set OLT Message Option",
				   "",
				   Categories.OltManagement)
		{
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Reshapes the Set request as the Get response (0x02b2) that would report the same
				// options, using the request's ToGetResponse.
				return new IMessageConverter[]
				{
				    new MessageConverter<SetOltMessageOptionRequest, GetOltMessageOptionResponse>(
							"Get OLT Message Option Response",
							0x02b2,
							new MessagePartConverter<SetOltMessageOptionRequest, GetOltMessageOptionResponse>(ToGetResponse))
				};
			}
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// Maps the Set response to a Get request through the response's ToGetRequest.
				return new IMessageConverter[]
				{
				    new MessageConverter<SetOltMessageOptionResponse, GetOltMessageOptionRequest>(
							"Get OLT Message Option Request",
							0x02b2,
							new MessagePartConverter<SetOltMessageOptionResponse, GetOltMessageOptionRequest>(ToGetRequest))
				};
			}
		}

		private static GetOltMessageOptionResponse ToGetResponse(SetOltMessageOptionRequest arg)
		{
		    return arg.ToGetResponse();
		}

		private static GetOltMessageOptionRequest ToGetRequest(SetOltMessageOptionResponse arg)
		{
		    return arg.ToGetRequest();
		}

		/// <summary>
		/// Two fields: the entry count, then the option group, both taken from the Get response.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltMessageOption_Response_NumberOfEntriesFieldDescriptor(),
				new GetOltMessageOption_Response_MessageOptionGroupFieldDescriptor()
			};
		}
		/// <summary>
		/// Identical to all fields, since the Set request carries the same content as the Get
		/// response.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltMessageOption_Response_NumberOfEntriesFieldDescriptor(),
				new GetOltMessageOption_Response_MessageOptionGroupFieldDescriptor()
			};
		}
	}
}
