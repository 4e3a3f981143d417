/*
 * Registers the set-egress-shaping exchange under message ID 202 in the switch-provisioning
 * category, naming its request and response types. Its converters turn a set request into the
 * matching get response and a set response into the matching get request, both under ID 201. They
 * do this by calling the conversion methods on the message classes. The field lists describe the
 * request as target plus parameters and the response as target alone, with target as the only ID
 * field.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	internal class SetOnuPortEgressShapingDescriptor : MessageDescriptor
	{
		public SetOnuPortEgressShapingDescriptor() : base(typeof(SetOnuPortEgressShapingRequest), typeof(SetOnuPortEgressShapingResponse),
			(UInt16)202, "SetOnuPortEgressShaping", @"Set ONU Port Egress Shaping", @"Manage ONU (switch) port/link egress shaping", Categories.SwitchProvisioning)
		{
		}
		
		/// <summary>
		/// A set request shares its layout with the get response through
		/// GetOnuPortEgressShapingResponseBase, so the conversion only copies the target and
		/// parameters.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get {
			return new IMessageConverter[]
			{
				new MessageConverter<SetOnuPortEgressShapingRequest, GetOnuPortEgressShapingResponse>("Get ONU Port Egress Shaping Response", (UInt16)201,
					new MessagePartConverter<SetOnuPortEgressShapingRequest, GetOnuPortEgressShapingResponse>(ToGetResponse)
				),
			};
		} }
		
		public override IEnumerable<IMessageConverter> ResponseConverters { get {
			return new IMessageConverter[]
			{
				new MessageConverter<SetOnuPortEgressShapingResponse, GetOnuPortEgressShapingRequest>("Get ONU Port Egress Shaping Request", (UInt16)201,
					new MessagePartConverter<SetOnuPortEgressShapingResponse, GetOnuPortEgressShapingRequest>(ToGetRequest)
				),
			};
		} }
		
		private static GetOnuPortEgressShapingResponse ToGetResponse(SetOnuPortEgressShapingRequest source)
		{
			return source.ToGetResponse();
		}
		private static GetOnuPortEgressShapingRequest ToGetRequest(SetOnuPortEgressShapingResponse source)
		{
			return source.ToGetRequest();
		}
		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuPortEgressShaping_IDField_TargetFieldDescriptor(),
				new GetOnuPortEgressShaping_Response_ParamFieldDescriptor(),
			};
		}
		
		/// <summary>
		/// Only Target is listed as an ID field; it is the same field SendResult compares between
		/// the request and the reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuPortEgressShaping_IDField_TargetFieldDescriptor(),
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuPortEgressShaping_IDField_TargetFieldDescriptor(),
				new GetOnuPortEgressShaping_Response_ParamFieldDescriptor(),
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuPortEgressShaping_IDField_TargetFieldDescriptor(),
			};
		}
	}
}
