/*
 * Describes the get-shaper-drop-down-weights message for generic tools: the descriptor ties
 * request and response types to ID 350 and offers converters to the set messages with ID 351.
 * Field descriptors expose Port as the ID field on both request and response, and Weights, a
 * bounded list of UInt16, on the response only. Each getter and setter goes straight through to
 * the matching property on the parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
	internal class GetShaperDropDownWeightsDescriptor : MessageDescriptor
	{
		public GetShaperDropDownWeightsDescriptor()
			: base(typeof(GetShaperDropDownWeightsRequest),
			typeof(GetShaperDropDownWeightsResponse),
			350,
			"GetShaperDropDownWeights", "Get Shaper Drop-down Weights", "Manage egress shaper drop-down weights",
			Categories.SlaControl)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Each read builds a new array; the conversion itself is done by the request's
				// ToSetResponse.
				return new IMessageConverter[] {new MessageConverter<GetShaperDropDownWeightsRequest, SetShaperDropDownWeightsResponse>(
						"Set Shaper Drop-down Weights Response",
						351,
						ToSetResponse), 
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// Mirror of the request converter: a fetched response becomes a set request with
				// ID 351.
				return new IMessageConverter[] {new MessageConverter<GetShaperDropDownWeightsResponse, SetShaperDropDownWeightsRequest>(
						"Set Shaper Drop-down Weights Request",
						351,
						ToSetRequest), 
				};
			}
		}

		private static SetShaperDropDownWeightsResponse ToSetResponse(GetShaperDropDownWeightsRequest source)
		{
			return source.ToSetResponse();
		}
		private static SetShaperDropDownWeightsRequest ToSetRequest(GetShaperDropDownWeightsResponse source)
		{
			return source.ToSetRequest();
		}


		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {new GetShaperDropDownWeights_IDField_PortFieldDescriptor(), new GetShaperDropDownWeights_Response_WeightsFieldDescriptor()};
		}

		/// <summary>
		/// Port alone identifies the message and alone makes up the request; Weights is added only
		/// to the all-fields and response lists.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {new GetShaperDropDownWeights_IDField_PortFieldDescriptor()};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {new GetShaperDropDownWeights_IDField_PortFieldDescriptor()};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {new GetShaperDropDownWeights_IDField_PortFieldDescriptor(), new GetShaperDropDownWeights_Response_WeightsFieldDescriptor()};
		}
	}

	/// <summary>
	/// One descriptor handles Port on both the request base and the response base through paired
	/// GetValue and SetValue overloads.
	/// </summary>
	internal class GetShaperDropDownWeights_IDField_PortFieldDescriptor : FieldDescriptor<PortLabel, GetShaperDropDownWeightsRequestBase, GetShaperDropDownWeightsResponseBase>
	{
		public GetShaperDropDownWeights_IDField_PortFieldDescriptor()
			: base("Port",
			"Port", "OLT EPON/NNI port to control")
		{
		}



		public override PortLabel GetValue(GetShaperDropDownWeightsRequestBase parent)
		{
			return parent.Port;
		}
		public override void SetValue(GetShaperDropDownWeightsRequestBase parent,PortLabel value)
		{
			parent.Port = value;
		}
		public override PortLabel GetValue(GetShaperDropDownWeightsResponseBase parent)
		{
			return parent.Port;
		}
		public override void SetValue(GetShaperDropDownWeightsResponseBase parent,PortLabel value)
		{
			parent.Port = value;
		}
	}


	/// <summary>
	/// Bound only to the response base, since the request carries no weights.
	/// </summary>
	internal class GetShaperDropDownWeights_Response_WeightsFieldDescriptor : FieldDescriptor<BoundedList<UInt16>, GetShaperDropDownWeightsResponseBase>
	{
		public GetShaperDropDownWeights_Response_WeightsFieldDescriptor()
			: base("Weights",
			"Weights", "Drop-down weight for level [N] (one per level, starting at level 1)")
		{
		}



		public override IListFieldInfo GetListInfo()
		{
			// Passes 7 for both of its first two arguments, the same pair
			// ShaperDropDownWeightsUtil gives the BoundedList it builds for Weights.
			return new ListFieldInfo<UInt16>(7, 7, null, null);
		}

		public override BoundedList<UInt16> GetValue(GetShaperDropDownWeightsResponseBase parent)
		{
			return parent.Weights;
		}
		public override void SetValue(GetShaperDropDownWeightsResponseBase parent,BoundedList<UInt16> value)
		{
			parent.Weights = value;
		}
	}
}
