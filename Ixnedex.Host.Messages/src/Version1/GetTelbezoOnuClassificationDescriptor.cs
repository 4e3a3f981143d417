/*
 * Describes the Telbezo ONU classification read message, binding
 * GetTelbezoOnuClassificationRequest and GetTelbezoOnuClassificationResponse under number 284.
 * TargetPort is registered as the identifying field shared by request and response, while
 * RulesCount and Rules appear only on the response side. Converters map the Get request to Add and
 * Delete responses and the Get response to Add and Delete requests, so a fetched response can be
 * reissued as an Add or Delete request.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	internal class GetTelbezoOnuClassificationDescriptor : MessageDescriptor
	{
		public GetTelbezoOnuClassificationDescriptor() :
			base(typeof(GetTelbezoOnuClassificationRequest),
				 typeof(GetTelbezoOnuClassificationResponse),
				 284,
				 "GetTelbezoOnuClassification",
				 "Get Telbezo ONU Classification",
				 "Manage ONU TELBEZO classification per port",
				 Categories.Telbezo){ }

		/// <summary>
		/// Each read returns a new array holding two converters, one per target message, each
		/// pairing a display name and a number with one of the static wrappers below.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetTelbezoOnuClassificationRequest, Messages.Version1.AddTelbezoOnuClassificationResponse> ("Add Telbezo ONU Classification Response",
						  285,
						  (MessagePartConverter<GetTelbezoOnuClassificationRequest, Messages.Version1.AddTelbezoOnuClassificationResponse>)ToAddResponse),
					new MessageConverter<GetTelbezoOnuClassificationRequest, Messages.Version1.DeleteTelbezoOnuClassificationResponse> ("Delete Telbezo ONU Classification Response",
						  311,
						  (MessagePartConverter<GetTelbezoOnuClassificationRequest, Messages.Version1.DeleteTelbezoOnuClassificationResponse>)ToDeleteResponse),
				};
			}
		}

		/// <summary>
		/// Mirrors RequestConverters in the other direction, with the same names and numbers but
		/// converting from a response to a request.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetTelbezoOnuClassificationResponse, Messages.Version1.AddTelbezoOnuClassificationRequest> ("Add Telbezo ONU Classification Request",
						  285,
						  (MessagePartConverter<GetTelbezoOnuClassificationResponse, Messages.Version1.AddTelbezoOnuClassificationRequest>)ToAddRequest),
					new MessageConverter<GetTelbezoOnuClassificationResponse, Messages.Version1.DeleteTelbezoOnuClassificationRequest> ("Delete Telbezo ONU Classification Request",
						  311,
						  (MessagePartConverter<GetTelbezoOnuClassificationResponse, Messages.Version1.DeleteTelbezoOnuClassificationRequest>)ToDeleteRequest),
				};
			}
		}

		/// <summary>
		/// These four wrappers exist so each conversion can be cast to the MessagePartConverter
		/// delegate type that MessageConverter takes. The copying itself is done by the ToAdd and
		/// ToDelete methods on the request and response classes.
		/// </summary>
		private static AddTelbezoOnuClassificationResponse ToAddResponse(GetTelbezoOnuClassificationRequest source)
		{
			return source.ToAddResponse();
		}
		private static DeleteTelbezoOnuClassificationResponse ToDeleteResponse(GetTelbezoOnuClassificationRequest source)
		{
			return source.ToDeleteResponse();
		}
		private static AddTelbezoOnuClassificationRequest ToAddRequest(GetTelbezoOnuClassificationResponse source)
		{
			return source.ToAddRequest();
		}
		private static DeleteTelbezoOnuClassificationRequest ToDeleteRequest(GetTelbezoOnuClassificationResponse source)
		{
			return source.ToDeleteRequest();
		}

		/// <summary>
		/// RulesCount is listed ahead of Rules, whose list info points at a RulesCount descriptor
		/// for its length.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezoOnuClassification_IDField_TargetPortFieldDescriptor(),
				new GetTelbezoOnuClassification_Response_RulesCountFieldDescriptor(),
				new GetTelbezoOnuClassification_Response_RulesFieldDescriptor(),
			};
		}

		/// <summary>
		/// TargetPort is the only identifying field, and it is also the only field the request
		/// carries.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
		    {
		      new GetTelbezoOnuClassification_IDField_TargetPortFieldDescriptor(),
		    };
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
		    {
		      new GetTelbezoOnuClassification_IDField_TargetPortFieldDescriptor(),
		    };
		}

		/// <summary>
		/// The response repeats TargetPort alongside the rule data, which is why one descriptor
		/// type overloads access for both sides.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
		    {
		      new GetTelbezoOnuClassification_IDField_TargetPortFieldDescriptor(),
		      new GetTelbezoOnuClassification_Response_RulesCountFieldDescriptor(),
		      new GetTelbezoOnuClassification_Response_RulesFieldDescriptor(),
		    };
		}
	}
}
