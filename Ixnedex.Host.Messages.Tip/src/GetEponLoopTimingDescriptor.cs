/*
 * Describes message 358, which reads the loop-timing settings of one OLT EPON port, to the message
 * framework: its request and response types, names, category, field lists and converters. The
 * nested field descriptors each read and write one property on whatever message object is passed
 * in, so the same descriptor serves both the Get and Set loop-timing messages. The field lists
 * decide what a caller sees: the request has only Port, while the response has Port plus four
 * timing values. The two converters turn Get messages into Set messages tagged with message ID
 * 359.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	sealed class GetEponLoopTimingDescriptor : MessageDescriptor
	{
		#region Aliases

		/// <summary>
		/// Reads and writes Port on all four loop-timing types, the request and response of both
		/// Get and Set, so it can act as the ID field for each. A null parent throws
		/// ArgumentNullException, any other type throws ArgumentException, and the first type check
		/// that matches wins.
		/// </summary>
		private class PortIDFieldDescriptor : FieldDescriptor<Structures.PortLabel>
		{
			public override String ShortName { get { return "Port"; } }
			public override String LongName { get { return "Port"; } }
			public override String Description { get { return "OLT EPON port to control"; } }
			public override Structures.PortLabel GetValue(Object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetEponLoopTimingRequest) return ((GetEponLoopTimingRequest)parent).Port;
				if (parent is GetEponLoopTimingResponse) return ((GetEponLoopTimingResponse)parent).Port;
				if (parent is SetEponLoopTimingRequest) return ((SetEponLoopTimingRequest)parent).Port;
				if (parent is SetEponLoopTimingResponse) return ((SetEponLoopTimingResponse)parent).Port;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Stores the given PortLabel reference rather than a copy; on the two Set types, a
			/// null value throws from their own Port setter.
			/// </summary>
			public override void SetValue(Object parent, Structures.PortLabel value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetEponLoopTimingRequest) { ((GetEponLoopTimingRequest)parent).Port = value; return; }
				if (parent is GetEponLoopTimingResponse) { ((GetEponLoopTimingResponse)parent).Port = value; return; }
				if (parent is SetEponLoopTimingRequest) { ((SetEponLoopTimingRequest)parent).Port = value; return; }
				if (parent is SetEponLoopTimingResponse) { ((SetEponLoopTimingResponse)parent).Port = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Unlike Port, the timing fields exist only on GetEponLoopTimingResponse and
		/// SetEponLoopTimingRequest, the two messages that carry the values. Passing a
		/// GetEponLoopTimingRequest or a SetEponLoopTimingResponse throws ArgumentException.
		/// </summary>
		private class MinPropDelayResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override String ShortName { get { return "MinPropDelay"; } }
			public override String LongName { get { return "Min Prop Delay"; } }
			public override String Description { get { return "Minimum propagation delay"; } }
			public override UInt16 GetValue(Object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetEponLoopTimingResponse) return ((GetEponLoopTimingResponse)parent).MinPropDelay;
				if (parent is SetEponLoopTimingRequest) return ((SetEponLoopTimingRequest)parent).MinPropDelay;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(Object parent, UInt16 value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetEponLoopTimingResponse) { ((GetEponLoopTimingResponse)parent).MinPropDelay = value; return; }
				if (parent is SetEponLoopTimingRequest) { ((SetEponLoopTimingRequest)parent).MinPropDelay = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Works on the same two types as MinPropDelay and stores the value as given, with no
		/// comparison against the minimum.
		/// </summary>
		private class MaxPropDelayResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override String ShortName { get { return "MaxPropDelay"; } }
			public override String LongName { get { return "Max Prop Delay"; } }
			public override String Description { get { return "Maximum propagation delay"; } }
			public override UInt16 GetValue(Object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetEponLoopTimingResponse) return ((GetEponLoopTimingResponse)parent).MaxPropDelay;
				if (parent is SetEponLoopTimingRequest) return ((SetEponLoopTimingRequest)parent).MaxPropDelay;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(Object parent, UInt16 value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetEponLoopTimingResponse) { ((GetEponLoopTimingResponse)parent).MaxPropDelay = value; return; }
				if (parent is SetEponLoopTimingRequest) { ((SetEponLoopTimingRequest)parent).MaxPropDelay = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Works on the same two types and holds an unsigned 16-bit value, from 0 to 65535.
		/// </summary>
		private class OnuDelayResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override String ShortName { get { return "OnuDelay"; } }
			public override String LongName { get { return "ONU Delay"; } }
			public override String Description { get { return "ONU Delay"; } }
			public override UInt16 GetValue(Object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetEponLoopTimingResponse) return ((GetEponLoopTimingResponse)parent).OnuDelay;
				if (parent is SetEponLoopTimingRequest) return ((SetEponLoopTimingRequest)parent).OnuDelay;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(Object parent, UInt16 value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetEponLoopTimingResponse) { ((GetEponLoopTimingResponse)parent).OnuDelay = value; return; }
				if (parent is SetEponLoopTimingRequest) { ((SetEponLoopTimingRequest)parent).OnuDelay = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// This is the only signed timing field: Int16 allows negative offsets from -32768 to
		/// 32767, and Unpack reads it with ReadInt16 so the sign is kept.
		/// </summary>
		private class OltUpDnDelayOffsetResponseFieldDescriptor : FieldDescriptor<Int16>
		{
			public override String ShortName { get { return "OltUpDnDelayOffset"; } }
			public override String LongName { get { return "OLT Up Dn Delay Offset"; } }
			public override String Description { get { return "OLT up/dn delay offset"; } }
			public override Int16 GetValue(Object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetEponLoopTimingResponse) return ((GetEponLoopTimingResponse)parent).OltUpDnDelayOffset;
				if (parent is SetEponLoopTimingRequest) return ((SetEponLoopTimingRequest)parent).OltUpDnDelayOffset;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(Object parent, Int16 value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetEponLoopTimingResponse) { ((GetEponLoopTimingResponse)parent).OltUpDnDelayOffset = value; return; }
				if (parent is SetEponLoopTimingRequest) { ((SetEponLoopTimingRequest)parent).OltUpDnDelayOffset = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		#endregion
		#region IMessageDescriptor Members

		/// <summary>
		/// RequestType and ResponseType tie this descriptor to the Get pair, while the converters
		/// below produce the Set types.
		/// </summary>
		public override Type RequestType {
			get { return typeof(GetEponLoopTimingRequest); }
		}
		public override Type ResponseType {
			get { return typeof(GetEponLoopTimingResponse); }
		}

		/// <summary>
		/// 358 is the Get ID. The Set messages report 359 through IMessagePart.MessageID, and the
		/// converters carry that same ID.
		/// </summary>
		public override UInt16 MessageID { get { return 358; } }
		public override String ShortName { get { return "GetEponLoopTiming"; } }
		public override String LongName { get { return "Get EPON Loop Timing"; } }
		public override String Description { get { return "Controls EPON Loop timing"; } }
		public override ICategory Category { get { return Categories.NetworkParams; } }

		/// <summary>
		/// Turns a Get request into a Set response. The Set response likewise holds only Port,
		/// which matches the Port-only request field list.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				yield return new MessageConverter<GetEponLoopTimingRequest, SetEponLoopTimingResponse >("To Set EPON Loop Timing Response", (UInt16)359, ToSetResponse);
			}
		}

		/// <summary>
		/// Turns a Get response into a Set request, which has the same Port and four timing fields
		/// the response exposes; the conversion itself is done by the response's ToSetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get
			{
				yield return new MessageConverter<GetEponLoopTimingResponse, SetEponLoopTimingRequest>("To Set EPON Loop Timing Request", (UInt16)359, ToSetRequest);
			}	
		}
		/// <summary>
		/// Method-group adapters for the MessageConverter constructors; each one forwards to the
		/// conversion method on the source message.
		/// </summary>
		private static SetEponLoopTimingResponse ToSetResponse(GetEponLoopTimingRequest source)
		{
			return source.ToSetResponse();
		}
		private static SetEponLoopTimingRequest ToSetRequest(GetEponLoopTimingResponse source)
		{
			return source.ToSetRequest();
		}
		/// <summary>
		/// Lists every field in the same order that SetEponLoopTimingRequest.Pack writes them.
		/// Because this is an iterator, each enumeration creates fresh descriptor instances, and
		/// these hold no state.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			yield return new PortIDFieldDescriptor();
			yield return new MinPropDelayResponseFieldDescriptor();
			yield return new MaxPropDelayResponseFieldDescriptor();
			yield return new OnuDelayResponseFieldDescriptor();
			yield return new OltUpDnDelayOffsetResponseFieldDescriptor();
		}
		/// <summary>
		/// Port is the only ID field. SendResult compares it between request and reply and throws
		/// IDFieldMismatchException when the two differ.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			yield return new GetEponLoopTimingDescriptor.PortIDFieldDescriptor();
		}

		/// <summary>
		/// The Get request exposes only Port, so choosing the port is all a caller supplies.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			yield return new GetEponLoopTimingDescriptor.PortIDFieldDescriptor();
		}

		/// <summary>
		/// Same five fields, in the same order, as GetAllFields. The timing descriptors accept the
		/// Get response here, but using them on a Get request throws ArgumentException.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			yield return new GetEponLoopTimingDescriptor.PortIDFieldDescriptor();
			yield return new MinPropDelayResponseFieldDescriptor();
			yield return new MaxPropDelayResponseFieldDescriptor();
			yield return new OnuDelayResponseFieldDescriptor();
			yield return new OltUpDnDelayOffsetResponseFieldDescriptor();
		}


		#endregion IMessageDescriptor Members
	}
}
