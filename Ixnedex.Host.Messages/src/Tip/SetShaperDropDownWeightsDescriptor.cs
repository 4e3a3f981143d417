/*
 * Registers the set-drop-down-weights exchange under message ID 351 in the SLA-control category,
 * naming its request and response types. The request converter maps a set request to a get
 * response, and the response converter maps a set response to a get request, both under ID 350.
 * Both go through the message classes' own conversion methods. The request fields are port plus
 * weights, the response field is the port alone, and the port is the only ID field.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	internal class SetShaperDropDownWeightsDescriptor : MessageDescriptor
	{
		public SetShaperDropDownWeightsDescriptor() : base(typeof(SetShaperDropDownWeightsRequest), typeof(SetShaperDropDownWeightsResponse),
			(UInt16)351, "SetShaperDropDownWeights", @"Set Shaper Drop-down Weights", @"Manage egress shaper drop-down weights", Categories.SlaControl)
		{
		}
		
		/// <summary>
		/// A set request shares its port-and-weights layout with the get response through
		/// GetShaperDropDownWeightsResponseBase, so converting means cloning the port and weights.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get {
			return new IMessageConverter[]
			{
				new MessageConverter<SetShaperDropDownWeightsRequest, GetShaperDropDownWeightsResponse>("Get Shaper Drop-down Weights Response", (UInt16)350,
					new MessagePartConverter<SetShaperDropDownWeightsRequest, GetShaperDropDownWeightsResponse>(ToGetResponse)
				),
			};
		} }
		
		public override IEnumerable<IMessageConverter> ResponseConverters { get {
			return new IMessageConverter[]
			{
				new MessageConverter<SetShaperDropDownWeightsResponse, GetShaperDropDownWeightsRequest>("Get Shaper Drop-down Weights Request", (UInt16)350,
					new MessagePartConverter<SetShaperDropDownWeightsResponse, GetShaperDropDownWeightsRequest>(ToGetRequest)
				),
			};
		} }
		
		private static GetShaperDropDownWeightsResponse ToGetResponse(SetShaperDropDownWeightsRequest source)
		{
			return source.ToGetResponse();
		}
		private static GetShaperDropDownWeightsRequest ToGetRequest(SetShaperDropDownWeightsResponse source)
		{
			return source.ToGetRequest();
		}
		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new GetShaperDropDownWeights_IDField_PortFieldDescriptor(),
				new GetShaperDropDownWeights_Response_WeightsFieldDescriptor(),
			};
		}
		
		/// <summary>
		/// SetShaperDropDownWeightsRequest.SendResult compares exactly this field between request
		/// and reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new GetShaperDropDownWeights_IDField_PortFieldDescriptor(),
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new GetShaperDropDownWeights_IDField_PortFieldDescriptor(),
				new GetShaperDropDownWeights_Response_WeightsFieldDescriptor(),
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new GetShaperDropDownWeights_IDField_PortFieldDescriptor(),
			};
		}
	}
}
