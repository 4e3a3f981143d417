/*
 * Registers the SetVlanStuffingOption message with the framework by passing the request and
 * response types, ID 357, names, a description and a category to the base constructor. Its
 * converters let the framework turn a set request into a get response and a set response into a
 * get request; each converter carries the get message's name and 356. The field lists expose the
 * flag and the reserved value through the get-response field descriptors.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Generated MessageDescriptor subclass for SetVlanStuffingOption
	/// </summary>
	internal class SetVlanStuffingOptionDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Construct the MessageDescriptor for SetVlanStuffingOption
		/// </summary>
		public SetVlanStuffingOptionDescriptor()
			: base(
			typeof(SetVlanStuffingOptionRequest)
			, typeof(SetVlanStuffingOptionResponse)
			, 357
			, "SetVlanStuffingOption"
			, "Set VLAN Stuffing Option"
			, "Manage OLT VLAN stuffing"
			, Categories.Classification)
		{
		}

        /// 
        /// [Internal]
        ///
		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A new one-element array and a new converter are built on every access to the
				// property.
				return new IMessageConverter[]
				{
					new MessageConverter<
						SetVlanStuffingOptionRequest
						,GetVlanStuffingOptionResponse>(
							GetVlanStuffingOptionResponse.ResponseName
							,356
							,ToGetResponse)
				};
			}
		}

        /// 
        /// [Internal]
        ///
		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetVlanStuffingOptionResponse,GetVlanStuffingOptionRequest>(
						GetVlanStuffingOptionRequest.RequestName
						,356
						,ToGetRequest)
				};
			}
		}

        /// 
        /// [Internal]
        ///
		private static GetVlanStuffingOptionResponse ToGetResponse(SetVlanStuffingOptionRequest source)
		{
			// Delegates to the request's ToGetResponse, which copies StuffTags and Reserved into a
			// new get response.
			return source.ToGetResponse();
		}

        /// 
        /// [Internal]
        ///
		private static GetVlanStuffingOptionRequest ToGetRequest(SetVlanStuffingOptionResponse source)
		{
			// The set response carries no fields, so this yields a new, empty get request.
			return source.ToGetRequest();
		}

        /// 
        /// [Internal]
        ///
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The flag comes first and Reserved second, the same order Pack writes them on the
			// wire.
			var retVal = new IFieldDescriptor[2];
			retVal[0] = new GetVlanStuffingOption_Response_StuffTagsFieldDescriptor();
			retVal[1] = new GetVlanStuffingOption_Response_ReservedFieldDescriptor();
			return retVal;
		}

        /// 
        /// [Internal]
        ///
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			var retVal = new IFieldDescriptor[2];
			retVal[0] = new GetVlanStuffingOption_Response_StuffTagsFieldDescriptor();
			retVal[1] = new GetVlanStuffingOption_Response_ReservedFieldDescriptor();
			return retVal;
		}
	}
}
