/*
 * Describes message 351, which writes shaper drop-down weights for one port. The field roles are
 * the reverse of message 350: the request carries Port and Weights, and the response echoes only
 * Port. Converters map a set request to a get response and a set response to a get request, both
 * tagged with message ID 350. The nested descriptors dispatch on the parent's runtime type, so
 * they work across the get and set messages of the pair.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class SetShaperDropDownWeightsDescriptor : MessageDescriptor
	{
		public override Type RequestType { get { return typeof(SetShaperDropDownWeightsRequest); } }
		public override Type ResponseType { get { return typeof(SetShaperDropDownWeightsResponse); } }
		public override ushort MessageID { get { return 351; } }
		
		public override string ShortName { get { return "SetShaperDropDownWeights"; } }
		public override string LongName { get { return "Set Shaper Drop-down Weights"; } }
		public override string Description { get { return "Manage egress shaper drop-down weights"; } }
		public override ICategory Category { get { return Categories.SlaControl; } }
		
		/// <summary>
		/// The array is rebuilt on every read. SetShaperDropDownWeightsRequest.ToGetResponse clones
		/// both Port and Weights, so the get response holds its own copies.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] {
			new MessageConverter<SetShaperDropDownWeightsRequest, GetShaperDropDownWeightsResponse>("To Get Shaper Drop-down Weights Response", 350, ToGetResponse	),
		}; } }
		private static GetShaperDropDownWeightsResponse ToGetResponse(SetShaperDropDownWeightsRequest source) {
			return source.ToGetResponse();
		}
		/// <summary>
		/// SetShaperDropDownWeightsResponse.ToGetRequest copies only a clone of Port, which is the
		/// one field a get request needs.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] {
			new MessageConverter<SetShaperDropDownWeightsResponse, GetShaperDropDownWeightsRequest>("To Get Shaper Drop-down Weights Request", 350, ToGetRequest	),
		}; } }
		private static GetShaperDropDownWeightsRequest ToGetRequest(SetShaperDropDownWeightsResponse source) {
			return source.ToGetRequest();
		}
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			yield return new PortIDFieldDescriptor();
			yield return new WeightsResponseFieldDescriptor();
		}
		
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			yield return new PortIDFieldDescriptor();
		}
		
		/// <summary>
		/// The set request carries Weights, and its Pack writes them after Port as one unsigned
		/// 16-bit value each, in list order.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			yield return new PortIDFieldDescriptor();
			yield return new WeightsResponseFieldDescriptor();
		}
		
		/// <summary>
		/// The response only echoes Port, which SendResult compares with the request's Port.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			yield return new PortIDFieldDescriptor();
		}
		private class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
		{
			public override string ShortName { get { return "Port"; } }
			public override string LongName { get { return "Port"; } }
			public override string Description { get { return "OLT EPON/NNI port to control"; } }
			/// <summary>
			/// The four classes are checked in order, and anything else throws ArgumentException.
			/// </summary>
			public override PortLabel GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetShaperDropDownWeightsRequest) return ((GetShaperDropDownWeightsRequest)parent).Port;
				if (parent is GetShaperDropDownWeightsResponse) return ((GetShaperDropDownWeightsResponse)parent).Port;
				if (parent is SetShaperDropDownWeightsRequest) return ((SetShaperDropDownWeightsRequest)parent).Port;
				if (parent is SetShaperDropDownWeightsResponse) return ((SetShaperDropDownWeightsResponse)parent).Port;
				throw new ArgumentException("parent was not of correct type for this field");
			}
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
				// Both bounds are 7, so SetShaperDropDownWeightsRequest.GetByteLength adds 2*7 =
				// 14 bytes after the Port bytes.
				return new ListFieldInfo<ushort>(8-1, 8-1, null, null);
			}
			/// <summary>
			/// SetShaperDropDownWeightsResponse holds no weights, so passing one throws
			/// ArgumentException.
			/// </summary>
			public override BoundedList<ushort> GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetShaperDropDownWeightsResponse) return ((GetShaperDropDownWeightsResponse)parent).Weights;
				if (parent is SetShaperDropDownWeightsRequest) return ((SetShaperDropDownWeightsRequest)parent).Weights;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// In SetShaperDropDownWeightsRequest the setter stores the list reference itself, so
			/// later edits to value show in the message. It also rejects null and any list whose
			/// bounds differ.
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
