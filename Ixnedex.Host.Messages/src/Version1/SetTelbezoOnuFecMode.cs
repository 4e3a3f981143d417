/*
 * Describes message 290, which sets an ONU FEC mode. TargetOnu is exposed as the ID field on both
 * the request and the response base types, and Mode on the request only. Converters link this
 * message to the Get message 291: a set request can become a get response, and a set response can
 * become a get request. The mapping itself is delegated to the ToGetResponse and ToGetRequest
 * methods on the message classes. The field lists show the response carries only TargetOnu.
 */
namespace Ixnedex.Host.Messages.Version1
{
	using System.Collections.Generic;
	using Utilities;
	using Ixnedex.Host.MessageFramework;

	/// <summary>
	/// Field child for <see cref="SetTelbezoOnuFecModeDescriptor"/>.
	/// </summary>
	class SetTelbezoOnuFecMode_IDField_TargetOnuFieldDescriptor
		: FieldDescriptor<MacAddress, SetTelbezoOnuFecModeRequestBase, SetTelbezoOnuFecModeResponseBase>
	{
		public SetTelbezoOnuFecMode_IDField_TargetOnuFieldDescriptor()
			: base("TargetOnu", "Target ONU", @"Target ONU MAC address")
		{
		}

		public override MacAddress GetValue(SetTelbezoOnuFecModeRequestBase parent)
		{
			return parent.TargetOnu;
		}

		public override void SetValue(SetTelbezoOnuFecModeRequestBase parent, MacAddress value)
		{
			parent.TargetOnu = value;
		}

		public override MacAddress GetValue(SetTelbezoOnuFecModeResponseBase parent)
		{
			return parent.TargetOnu;
		}

		public override void SetValue(SetTelbezoOnuFecModeResponseBase parent, MacAddress value)
		{
			parent.TargetOnu = value;
		}
	}

	/// <summary>
	/// Field child for <see cref="SetTelbezoOnuFecModeDescriptor"/>.
	/// </summary>
	class SetTelbezoOnuFecMode_Request_ModeFieldDescriptor
		: FieldDescriptor<Structures.TelbezoOnuFecModeType, SetTelbezoOnuFecModeRequestBase>
	{
		public SetTelbezoOnuFecMode_Request_ModeFieldDescriptor()
			: base("Mode", "Mode", @"Current FEC mode")
		{
		}

		public override Structures.TelbezoOnuFecModeType GetValue(SetTelbezoOnuFecModeRequestBase parent)
		{
			return parent.Mode;
		}

		/// <summary>
		/// Assigns the enum as given; no range check happens here.
		/// </summary>
		public override void SetValue(SetTelbezoOnuFecModeRequestBase parent, Structures.TelbezoOnuFecModeType value)
		{
			parent.Mode = value;
		}
	}

	/// <summary>
	/// Descriptor for <see cref="SetTelbezoOnuFecModeRequest"/> and <see cref="SetTelbezoOnuFecModeResponse"/>.
	/// </summary>
	class SetTelbezoOnuFecModeDescriptor : MessageDescriptor
	{
		public SetTelbezoOnuFecModeDescriptor()
			: base(typeof(SetTelbezoOnuFecModeRequest), typeof(SetTelbezoOnuFecModeResponse), 290, @"SetTelbezoOnuFecMode", @"Set Telbezo ONU Fec Mode", @"Manage current ONU FEC status", Categories.Telbezo)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A set request already holds target and mode, both of which a get response
				// carries, so it can be presented as that response for ID 291.
				yield return new MessageConverter<SetTelbezoOnuFecModeRequest, GetTelbezoOnuFecModeResponse>(@"Get Telbezo ONU Fec Mode Response", 291, ToGetResponse);
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// A set response holds only the target, which is enough to build a get request for
				// ID 291.
				yield return new MessageConverter<SetTelbezoOnuFecModeResponse, GetTelbezoOnuFecModeRequest>(@"Get Telbezo ONU Fec Mode Request", 291, ToGetRequest);
			}
		}

		private static GetTelbezoOnuFecModeResponse ToGetResponse(SetTelbezoOnuFecModeRequest source)
		{
			return source.ToGetResponse();
		}

		private static GetTelbezoOnuFecModeRequest ToGetRequest(SetTelbezoOnuFecModeResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// TargetOnu comes first, then Mode, in the same order in which the Util class packs them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			yield return new SetTelbezoOnuFecMode_IDField_TargetOnuFieldDescriptor();
			yield return new SetTelbezoOnuFecMode_Request_ModeFieldDescriptor();
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			yield return new SetTelbezoOnuFecMode_IDField_TargetOnuFieldDescriptor();
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			yield return new SetTelbezoOnuFecMode_IDField_TargetOnuFieldDescriptor();
			yield return new SetTelbezoOnuFecMode_Request_ModeFieldDescriptor();
		}

		/// <summary>
		/// Only TargetOnu, matching a response that carries no mode.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			yield return new SetTelbezoOnuFecMode_IDField_TargetOnuFieldDescriptor();
		}
	}
}
