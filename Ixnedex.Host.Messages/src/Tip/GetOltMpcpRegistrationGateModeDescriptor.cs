/*
 * Describes the Get OLT MPCP Registration Gate Mode message to the message framework: its request
 * and response types, message ID 0x0186, display names and category, plus converters and per-field
 * accessors. The request converter turns a Get request into a Set response, and the response
 * converter turns a Get response into a Set request. Both converters are labelled with ID 0x0187
 * and delegate to the ToSetResponse and ToSetRequest methods on the message classes. Field
 * descriptors expose each property by name. Port is the only ID field and the only request field,
 * while GateMode, LastDelayUs, GatesCount and Gates appear only among the response fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal class GetOltMpcpRegistrationGateModeDescriptor : MessageDescriptor
	{
		public GetOltMpcpRegistrationGateModeDescriptor()
		 : base(
			typeof(GetOltMpcpRegistrationGateModeRequest),
			typeof(GetOltMpcpRegistrationGateModeResponse),
			0x0186,
			"GetOltMpcpRegistrationGateMode",
			"Get OLT MPCP Registration Gate Mode",
			"Manage OLT MPCP registration gate timing",
			Categories.OltManagement)
		{ }

		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				// Because the getter is an iterator, it builds a new converter on every
				// enumeration rather than caching one.
				yield return new MessageConverter<GetOltMpcpRegistrationGateModeRequest, SetOltMpcpRegistrationGateModeResponse>(
					"Set OLT MPCP Registration Gate Mode Response",
					0x0187,
					ToSetResponse);
			}
		}
		/// <summary>
		/// Thin static adapter so a method group can be passed to MessageConverter; the request's
		/// ToSetResponse copies only a clone of Port.
		/// </summary>
		static SetOltMpcpRegistrationGateModeResponse ToSetResponse(GetOltMpcpRegistrationGateModeRequest source) {
			var ret = source.ToSetResponse();
			return ret;
		}

		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				yield return new MessageConverter<GetOltMpcpRegistrationGateModeResponse, SetOltMpcpRegistrationGateModeRequest>(
					"Set OLT MPCP Registration Gate Mode Request",
					0x0187,
					ToSetRequest);
			}
		}
		/// <summary>
		/// The response's ToSetRequest copies Port and Gates through their Clone methods and copies
		/// GateMode and LastDelayUs by value.
		/// </summary>
		static SetOltMpcpRegistrationGateModeRequest ToSetRequest(GetOltMpcpRegistrationGateModeResponse source) {
			var ret = source.ToSetRequest();
			return ret;
		}

		/// <summary>
		/// Lists Port once, although both request and response carry it, followed by the four
		/// response fields in the same order as GetResponseFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			yield return new GetOltMpcpRegistrationGateMode_IDField_PortFieldDescriptor();
			yield return new GetOltMpcpRegistrationGateMode_Response_GateModeFieldDescriptor();
			yield return new GetOltMpcpRegistrationGateMode_Response_LastDelayUsFieldDescriptor();
			yield return new GetOltMpcpRegistrationGateMode_Response_GatesCountFieldDescriptor();
			yield return new GetOltMpcpRegistrationGateMode_Response_GatesFieldDescriptor();
		}
		
		/// <summary>
		/// Port alone identifies the target; the request's SendResult checks that this same field
		/// is echoed back.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			yield return new GetOltMpcpRegistrationGateMode_IDField_PortFieldDescriptor();
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			yield return new GetOltMpcpRegistrationGateMode_IDField_PortFieldDescriptor();
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			yield return new GetOltMpcpRegistrationGateMode_IDField_PortFieldDescriptor();
			yield return new GetOltMpcpRegistrationGateMode_Response_GateModeFieldDescriptor();
			yield return new GetOltMpcpRegistrationGateMode_Response_LastDelayUsFieldDescriptor();
			yield return new GetOltMpcpRegistrationGateMode_Response_GatesCountFieldDescriptor();
			yield return new GetOltMpcpRegistrationGateMode_Response_GatesFieldDescriptor();
		}
	}


	#region Fields

	#region GetOltMpcpRegistrationGateMode_IDField_PortFieldDescriptor
	/// <summary>
	/// Takes both the request and the response base types, so one descriptor reads and writes Port
	/// on either side of the exchange.
	/// </summary>
	internal class GetOltMpcpRegistrationGateMode_IDField_PortFieldDescriptor : FieldDescriptor<Utilities.PortLabel, GetOltMpcpRegistrationGateModeRequestBase, GetOltMpcpRegistrationGateModeResponseBase>
	{

		public GetOltMpcpRegistrationGateMode_IDField_PortFieldDescriptor()
		: base(
			"Port",
			"Port",
			"OLT EPON port to control"
		) {}

		public override Utilities.PortLabel GetValue(GetOltMpcpRegistrationGateModeRequestBase parent) { return parent.Port; }

		public override void SetValue(GetOltMpcpRegistrationGateModeRequestBase parent, Utilities.PortLabel value) {
			parent.Port = value;
		}

		public override Utilities.PortLabel GetValue(GetOltMpcpRegistrationGateModeResponseBase parent) { return parent.Port; }

		public override void SetValue(GetOltMpcpRegistrationGateModeResponseBase parent, Utilities.PortLabel value) {
			parent.Port = value;
		}
	}
	#endregion GetOltMpcpRegistrationGateMode_IDField_PortFieldDescriptor

	#region GetOltMpcpRegistrationGateMode_Response_GateModeFieldDescriptor
	/// <summary>
	/// Only a response-side parent type is given, so GateMode is not reachable on a request through
	/// this descriptor.
	/// </summary>
	internal class GetOltMpcpRegistrationGateMode_Response_GateModeFieldDescriptor : FieldDescriptor<Structures.MpcpRegGateMode, GetOltMpcpRegistrationGateModeResponseBase>
	{

		public GetOltMpcpRegistrationGateMode_Response_GateModeFieldDescriptor()
		: base(
			"GateMode",
			"Gate Mode",
			"Gate mode to use"
		) {}

		public override Structures.MpcpRegGateMode GetValue(GetOltMpcpRegistrationGateModeResponseBase parent) { return parent.GateMode; }

		public override void SetValue(GetOltMpcpRegistrationGateModeResponseBase parent, Structures.MpcpRegGateMode value) {
			parent.GateMode = value;
		}
	}
	#endregion GetOltMpcpRegistrationGateMode_Response_GateModeFieldDescriptor

	#region GetOltMpcpRegistrationGateMode_Response_LastDelayUsFieldDescriptor
	/// <summary>
	/// Response-only descriptor for the unsigned 32-bit LastDelayUs value; no range is imposed
	/// here.
	/// </summary>
	internal class GetOltMpcpRegistrationGateMode_Response_LastDelayUsFieldDescriptor : FieldDescriptor<uint, GetOltMpcpRegistrationGateModeResponseBase>
	{

		public GetOltMpcpRegistrationGateMode_Response_LastDelayUsFieldDescriptor()
		: base(
			"LastDelayUs",
			"Last Delay Us",
			"Time to give the ONU to respond with Reg ACK after last gate"
		) {}

		public override uint GetValue(GetOltMpcpRegistrationGateModeResponseBase parent) { return parent.LastDelayUs; }

		public override void SetValue(GetOltMpcpRegistrationGateModeResponseBase parent, uint value) {
			parent.LastDelayUs = value;
		}
	}
	#endregion GetOltMpcpRegistrationGateMode_Response_LastDelayUsFieldDescriptor

	#region GetOltMpcpRegistrationGateMode_Response_GatesCountFieldDescriptor
	internal class GetOltMpcpRegistrationGateMode_Response_GatesCountFieldDescriptor : FieldDescriptor<ushort, GetOltMpcpRegistrationGateModeResponseBase>
	{

		public GetOltMpcpRegistrationGateMode_Response_GatesCountFieldDescriptor()
		: base(
			"GatesCount",
			"Gates Count",
			"Number of elements in Gates"
		) {}

		/// <summary>
		/// CanSetValue is false and SetValue is not overridden, so the count can be read but not
		/// written through this descriptor.
		/// </summary>
		public override bool CanSetValue { get { return false; } }
		public override ushort GetValue(GetOltMpcpRegistrationGateModeResponseBase parent) { return parent.GatesCount; }

	}
	#endregion GetOltMpcpRegistrationGateMode_Response_GatesCountFieldDescriptor

	#region GetOltMpcpRegistrationGateMode_Response_GatesFieldDescriptor
	internal class GetOltMpcpRegistrationGateMode_Response_GatesFieldDescriptor : FieldDescriptor<BoundedList<Structures.MpcpGateInfo>, GetOltMpcpRegistrationGateModeResponseBase>
	{

		public GetOltMpcpRegistrationGateMode_Response_GatesFieldDescriptor()
		: base(
			"Gates",
			"Gates",
			"Gate sequence description"
		) {}

		public override IListFieldInfo GetListInfo() {
			// Supplies a fresh GatesCount descriptor as the list's count field; the other three
			// arguments are left null.
			return new ListFieldInfo<Structures.MpcpGateInfo>(null, null, new GetOltMpcpRegistrationGateMode_Response_GatesCountFieldDescriptor(), null);
		}

		public override BoundedList<Structures.MpcpGateInfo> GetValue(GetOltMpcpRegistrationGateModeResponseBase parent) { return parent.Gates; }

		public override void SetValue(GetOltMpcpRegistrationGateModeResponseBase parent, BoundedList<Structures.MpcpGateInfo> value) {
			// Replaces the parent's whole list reference rather than copying entries into the
			// existing list.
			parent.Gates = value;
		}
	}
	#endregion GetOltMpcpRegistrationGateMode_Response_GatesFieldDescriptor
	#endregion Fields
}
