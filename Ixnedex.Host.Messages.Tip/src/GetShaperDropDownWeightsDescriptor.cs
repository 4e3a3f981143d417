/*
 * Describes message 350, the read side of the shaper drop-down weights pair, to the message
 * framework. It names the request and response types and says which fields each side carries. It
 * also offers converters that turn a get message into the matching message 351 set message. The
 * nested field descriptors read and write Port and Weights by testing the parent object against
 * the four message classes of the pair, so one descriptor serves get and set messages alike.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class GetShaperDropDownWeightsDescriptor : MessageDescriptor
	{
		public override Type RequestType { get { return typeof(GetShaperDropDownWeightsRequest); } }
		public override Type ResponseType { get { return typeof(GetShaperDropDownWeightsResponse); } }
		public override ushort MessageID { get { return 350; } }
		
		public override string ShortName { get { return "GetShaperDropDownWeights"; } }
		public override string LongName { get { return "Get Shaper Drop-down Weights"; } }
		public override string Description { get { return "Manage egress shaper drop-down weights"; } }
		public override ICategory Category { get { return Categories.SlaControl; } }
		
		/// <summary>
		/// A new array is built on every read. The converter turns a get request into a set
		/// response for the same Port, and 351 is the SetShaperDropDownWeights message ID.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] {
			new MessageConverter<GetShaperDropDownWeightsRequest, SetShaperDropDownWeightsResponse>("To Set Shaper Drop-down Weights Response", 351, ToSetResponse	),
		}; } }
		private static SetShaperDropDownWeightsResponse ToSetResponse(GetShaperDropDownWeightsRequest source) {
			return source.ToSetResponse();
		}
		/// <summary>
		/// Lets a get response be turned into a set request, built by
		/// GetShaperDropDownWeightsResponse.ToSetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] {
			new MessageConverter<GetShaperDropDownWeightsResponse, SetShaperDropDownWeightsRequest>("To Set Shaper Drop-down Weights Request", 351, ToSetRequest	),
		}; } }
		private static SetShaperDropDownWeightsRequest ToSetRequest(GetShaperDropDownWeightsResponse source) {
			return source.ToSetRequest();
		}
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			yield return new PortIDFieldDescriptor();
			yield return new WeightsResponseFieldDescriptor();
		}
		
		/// <summary>
		/// Port is the only ID field: SetShaperDropDownWeightsRequest.SendResult throws
		/// IDFieldMismatchException when a successful response carries a different Port.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			yield return new PortIDFieldDescriptor();
		}
		
		/// <summary>
		/// The get request carries only Port, and Weights come back in the response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			yield return new PortIDFieldDescriptor();
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			yield return new PortIDFieldDescriptor();
			yield return new WeightsResponseFieldDescriptor();
		}
		private class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
		{
			public override string ShortName { get { return "Port"; } }
			public override string LongName { get { return "Port"; } }
			public override string Description { get { return "OLT EPON/NNI port to control"; } }
			public override PortLabel GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				// Type checks run in order and the first match wins; any object outside the four
				// classes falls through to ArgumentException.
				if (parent is GetShaperDropDownWeightsRequest) return ((GetShaperDropDownWeightsRequest)parent).Port;
				if (parent is GetShaperDropDownWeightsResponse) return ((GetShaperDropDownWeightsResponse)parent).Port;
				if (parent is SetShaperDropDownWeightsRequest) return ((SetShaperDropDownWeightsRequest)parent).Port;
				if (parent is SetShaperDropDownWeightsResponse) return ((SetShaperDropDownWeightsResponse)parent).Port;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// A null value is not checked here; for the Set classes the Port setter throws
			/// ArgumentNullException.
			/// </summary>
			public override void SetValue(object parent, PortLabel value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetShaperDropDownWeightsRequest) {
					((GetShaperDropDownWeightsRequest)parent).Port = value;
					return;
				}
				if (parent is GetShaperDropDownWeightsResponse) {
					((GetShaperDropDownWeightsResponse)parent).Port = value;
					return;
				}
				if (parent is SetShaperDropDownWeightsRequest) {
					((SetShaperDropDownWeightsRequest)parent).Port = value;
					return;
				}
				if (parent is SetShaperDropDownWeightsResponse) {
					((SetShaperDropDownWeightsResponse)parent).Port = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		private class WeightsResponseFieldDescriptor : FieldDescriptor<BoundedList<ushort>>
		{
			public override string ShortName { get { return "Weights"; } }
			public override string LongName { get { return "Weights"; } }
			public override string Description { get { return "Drop-down weight for level [N] (one per level, starting at level 1)"; } }
			public override IListFieldInfo GetListInfo() {
				// Minimum and maximum are both 8-1 = 7, the same bounds
				// SetShaperDropDownWeightsRequest gives its Weights list, so exactly seven
				// entries, for levels 1 to 7.
				return new ListFieldInfo<ushort>(8-1, 8-1, null, null);
			}
			public override BoundedList<ushort> GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				// Only these two messages carry Weights; the set response holds just Port, so it
				// throws ArgumentException here.
				if (parent is GetShaperDropDownWeightsResponse) return ((GetShaperDropDownWeightsResponse)parent).Weights;
				if (parent is SetShaperDropDownWeightsRequest) return ((SetShaperDropDownWeightsRequest)parent).Weights;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// For SetShaperDropDownWeightsRequest the setter throws ArgumentNullException on null,
			/// and ArgumentException unless the new list's MinimumEntries and MaximumEntries match
			/// the current ones, so a replacement must also be bounded 7 to 7.
			/// </summary>
			public override void SetValue(object parent, BoundedList<ushort> value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetShaperDropDownWeightsResponse) {
					((GetShaperDropDownWeightsResponse)parent).Weights = value;
					return;
				}
				if (parent is SetShaperDropDownWeightsRequest) {
					((SetShaperDropDownWeightsRequest)parent).Weights = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
