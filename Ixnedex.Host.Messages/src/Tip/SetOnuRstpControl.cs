/*
 * Provides the response and descriptor for message 195, which sets ONU RSTP control. The response
 * reuses GetOnuRstpControlRequestBase, so the reply holds only Target, and its converter turns it
 * into a get request for that target. The descriptor pairs SetOnuRstpControlRequest with this
 * response under 195, supplies converters to and from the get message 194, and lists the fields:
 * the request carries Target plus the bridge and port settings, while the response carries only
 * Target.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class SetOnuRstpControlResponse : GetOnuRstpControlRequestBase, IMessageResponse
	{
		/// <summary>
		/// Adds no state, so a new instance is the base's default Target.
		/// </summary>
		public SetOnuRstpControlResponse() : base() {}

		#region Packing/Unpacking/Length

		/// <summary>
		/// Same 195 that the descriptor registers for the pair.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 195; } }

		#region IEquatable<T> implementation

		/// <summary>
		/// Equality is the base comparison; the object cast keeps the null test a reference test.
		/// </summary>
		public bool Equals(SetOnuRstpControlResponse other) {
			if((object)other == null) return false;

			return base.Equals(other);
		}

		#endregion

		/// <summary>
		/// Pack, Unpack and GetByteLength only delegate, so the reply's bytes are the base Target
		/// layout.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			base.Pack(writer);
		}

		public override void Unpack(System.IO.BinaryReader reader) {
			base.Unpack(reader);
		}

		public override int GetByteLength() {
			int byteLength = base.GetByteLength();
			return byteLength;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Copies only Target, cloned so the copy shares no object with the original.
		/// </summary>
		public new SetOnuRstpControlResponse Clone() {
			SetOnuRstpControlResponse other = new SetOnuRstpControlResponse();
			other.Target = this.Target.Clone();
			return other;
		}

		#region ICloneable Members

		object ICloneable.Clone() {
			return this.Clone();
		}

		#endregion

		#endregion

		#region Conversion

		/// <summary>
		/// Builds a get request for the same Target, letting a set reply be followed by a read of
		/// the settings.
		/// </summary>
		public GetOnuRstpControlRequest ToGetRequest() {
			var messageRequest = new GetOnuRstpControlRequest();
			messageRequest.Target = this.Target.Clone();
			return messageRequest;
		}

		#endregion
	}

	/// <summary>
	/// Registers the set request and response under 195 in the Rstp category, with display name and
	/// description.
	/// </summary>
	internal class SetOnuRstpControlDescriptor : MessageDescriptor
	{
		public SetOnuRstpControlDescriptor()
			: base(typeof(SetOnuRstpControlRequest), typeof(SetOnuRstpControlResponse), 195,
			"SetOnuRstpControl",
			"Set ONU RSTP Control",
			"ONU RSTP control",
			Categories.Rstp) {}

		#region Conversions

		/// <summary>
		/// Each access returns a new array holding one converter, from the set request to the get
		/// response, message 194.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				return new IMessageConverter[] {
					new MessageConverter<SetOnuRstpControlRequest, GetOnuRstpControlResponse>("Get ONU RSTP Control Response", 194,
						ToGetResponse),
				};
			}
		}

		/// <summary>
		/// Converts the set response into a get request for 194 through the response's own
		/// ToGetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[] {
					new MessageConverter<SetOnuRstpControlResponse, GetOnuRstpControlRequest>("Get ONU RSTP Control Request", 194,
						ToGetRequest),
				};
			}
		}

		/// <summary>
		/// Static wrappers hand the conversion to the message's own method.
		/// </summary>
		private static GetOnuRstpControlResponse ToGetResponse(SetOnuRstpControlRequest source) {
			return source.ToGetResponse();
		}

		private static GetOnuRstpControlRequest ToGetRequest(SetOnuRstpControlResponse source) {
			return source.ToGetRequest();
		}
		#endregion

		#region Fields

		/// <summary>
		/// Target first, then the bridge and port fields, in the order given here.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			return new IFieldDescriptor[] {
				new GetOnuRstpControl_IDField_TargetFieldDescriptor(),
				new GetOnuRstpControl_Response_BridgePriFieldDescriptor(),
				new GetOnuRstpControl_Response_BridgeModeFieldDescriptor(),
				new GetOnuRstpControl_Response_ReservedFieldDescriptor(),
				new GetOnuRstpControl_Response_MaxAgeWhenRootFieldDescriptor(),
				new GetOnuRstpControl_Response_HelloTimeWhenRootFieldDescriptor(),
				new GetOnuRstpControl_Response_ForwardDelayWhenRootFieldDescriptor(),
				new GetOnuRstpControl_Response_PortsCountFieldDescriptor(),
				new GetOnuRstpControl_Response_PortsFieldDescriptor(),
			};
		}

		/// <summary>
		/// Target alone identifies the ONU the message addresses.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			return new IFieldDescriptor[] {
				new GetOnuRstpControl_IDField_TargetFieldDescriptor(),
			};
		}

		/// <summary>
		/// Same list as GetAllFields, since the request carries every setting.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			return new IFieldDescriptor[] {
				new GetOnuRstpControl_IDField_TargetFieldDescriptor(),
				new GetOnuRstpControl_Response_BridgePriFieldDescriptor(),
				new GetOnuRstpControl_Response_BridgeModeFieldDescriptor(),
				new GetOnuRstpControl_Response_ReservedFieldDescriptor(),
				new GetOnuRstpControl_Response_MaxAgeWhenRootFieldDescriptor(),
				new GetOnuRstpControl_Response_HelloTimeWhenRootFieldDescriptor(),
				new GetOnuRstpControl_Response_ForwardDelayWhenRootFieldDescriptor(),
				new GetOnuRstpControl_Response_PortsCountFieldDescriptor(),
				new GetOnuRstpControl_Response_PortsFieldDescriptor(),
			};
		}

		/// <summary>
		/// The response carries only Target, so it is the one field listed.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			return new IFieldDescriptor[] {
				new GetOnuRstpControl_IDField_TargetFieldDescriptor(),
			};
		}
		#endregion

	}
}
