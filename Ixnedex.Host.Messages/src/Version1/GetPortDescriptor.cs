/*
 * Describes the GetPort message to the message framework. The constructor hands the base class the
 * request and response types, the message code, display names, a description and a category. The
 * field descriptors map each named field to a property on GetPortRequest or GetPortResponse. The
 * request carries only the port, which is also the identifying field, and the response repeats
 * that port and adds speed, duplex, flow control, auto-negotiation, length-error discard, enabled,
 * link state and MDI mode. Both converter lists are empty, so GetPort offers no conversion to
 * another message type, and each field-list call builds new descriptor instances.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	// Get Port
	internal class GetPortDescriptor : MessageDescriptor
	{
		public GetPortDescriptor() : base(typeof(GetPortRequest),
										  typeof(GetPortResponse),
										  (ushort) Codes.GetPort,
										  "GetPort",
										  "Get Port",
										  "Manage OLT/ONU port parameters",
										  Categories.PortManagement)
		{
		}

		/// <summary>
		/// Returns an empty array on every read, so a consumer looking for converters from a
		/// GetPort request finds none.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[] {}; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] {}; }
		}

		/// <summary>
		/// Lists the same nine descriptors, in the same order, as GetResponseFields, because the
		/// only request field, the port, also appears in the response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new List<IFieldDescriptor>
			{
				new GetPort_IDField_PortFieldDescriptor(),
				new GetPort_Response_SpeedFieldDescriptor(),
				new GetPort_Response_DuplexFieldDescriptor(),
				new GetPort_Response_FlowControlFieldDescriptor(),
				new GetPort_Response_AutonegotiateFieldDescriptor(),
				new GetPort_Response_LengthErrorDiscardFieldDescriptor(),
				new GetPort_Response_EnabledFieldDescriptor(),
				new GetPort_Response_LinkedFieldDescriptor(),
				new GetPort_Response_MdiModeFieldDescriptor()
			};
		}

		/// <summary>
		/// The port is the only ID field, and it is the value that the request's SendResult
		/// compares between the request and the reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new List<IFieldDescriptor>{ new GetPort_IDField_PortFieldDescriptor() };
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new List<IFieldDescriptor>{ new GetPort_IDField_PortFieldDescriptor() };
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new List<IFieldDescriptor>{
				new GetPort_IDField_PortFieldDescriptor(),
				new GetPort_Response_SpeedFieldDescriptor(),
				new GetPort_Response_DuplexFieldDescriptor(),
				new GetPort_Response_FlowControlFieldDescriptor(),
				new GetPort_Response_AutonegotiateFieldDescriptor(),
				new GetPort_Response_LengthErrorDiscardFieldDescriptor(),
				new GetPort_Response_EnabledFieldDescriptor(),
				new GetPort_Response_LinkedFieldDescriptor(),
				new GetPort_Response_MdiModeFieldDescriptor()
			};
		}
	}

	/// <summary>
	/// Takes both message types as type arguments and overrides a getter and a setter for each, so
	/// one descriptor reads and writes Port on either side of the exchange.
	/// </summary>
	internal class GetPort_IDField_PortFieldDescriptor : FieldDescriptor<PortLabel, GetPortRequest, GetPortResponse>
	{
		public GetPort_IDField_PortFieldDescriptor() : base("Port", "Port", "OLT/ONU port to manage")
		{
		}

		public override PortLabel GetValue(GetPortRequest parent)
		{
			return parent.Port;
		}

		/// <summary>
		/// Assigns through the Port property setter, so a null value throws ArgumentNullException
		/// and an unchanged value raises no PropertyChanged.
		/// </summary>
		public override void SetValue(GetPortRequest parent, PortLabel value)
		{
			parent.Port = value;
		}

		public override PortLabel GetValue(GetPortResponse parent)
		{
			return parent.Port;
		}

		public override void SetValue(GetPortResponse parent, PortLabel value)
		{
			parent.Port = value;
		}
	}

	/// <summary>
	/// Response-only field: the single message type argument gives it accessors for GetPortResponse
	/// alone.
	/// </summary>
	internal class GetPort_Response_SpeedFieldDescriptor : FieldDescriptor<PortSpeed, GetPortResponse>
	{
		public GetPort_Response_SpeedFieldDescriptor() : base("Speed", "Speed", "Port speed")
		{
		}

		public override PortSpeed GetValue(GetPortResponse parent)
		{
			return parent.Speed;
		}

		public override void SetValue(GetPortResponse parent, PortSpeed value)
		{
			parent.Speed = value;
		}
	}

	/// <summary>
	/// The six boolean descriptors that follow share one shape, and their order matches the order
	/// in which GetPortResponse packs the flags, one byte each, after Speed.
	/// </summary>
	internal class GetPort_Response_DuplexFieldDescriptor : FieldDescriptor<bool, GetPortResponse>
	{
		public GetPort_Response_DuplexFieldDescriptor() : base("Duplex", "Duplex", "Is the port full-duplex?")
		{
		}

		public override bool GetValue(GetPortResponse parent)
		{
			return parent.Duplex;
		}

		public override void SetValue(GetPortResponse parent, bool value)
		{
			parent.Duplex = value;
		}
	}

	internal class GetPort_Response_FlowControlFieldDescriptor : FieldDescriptor<bool, GetPortResponse>
	{
		public GetPort_Response_FlowControlFieldDescriptor() : base("FlowControl", "Flow Control", "Is flow control enabled?")
		{
		}

		public override bool GetValue(GetPortResponse parent)
		{
			return parent.FlowControl;
		}

		public override void SetValue(GetPortResponse parent, bool value)
		{
			parent.FlowControl = value;
		}
	}

	internal class GetPort_Response_AutonegotiateFieldDescriptor : FieldDescriptor<bool, GetPortResponse>
	{
		public GetPort_Response_AutonegotiateFieldDescriptor() : base("Autonegotiate", "Autonegotiate", "Is auto-negotiation enabled?")
		{
		}

		public override bool GetValue(GetPortResponse parent)
		{
			return parent.Autonegotiate;
		}

		public override void SetValue(GetPortResponse parent, bool value)
		{
			parent.Autonegotiate = value;
		}
	}

	internal class GetPort_Response_LengthErrorDiscardFieldDescriptor : FieldDescriptor<bool, GetPortResponse>
	{
		public GetPort_Response_LengthErrorDiscardFieldDescriptor() : base("LengthErrorDiscard", "Length Error Discard", "Does the port discard frames with length errors?")
		{
		}

		public override bool GetValue(GetPortResponse parent)
		{
			return parent.LengthErrorDiscard;
		}

		public override void SetValue(GetPortResponse parent, bool value)
		{
			parent.LengthErrorDiscard = value;
		}
	}

	internal class GetPort_Response_EnabledFieldDescriptor : FieldDescriptor<bool, GetPortResponse>
	{
		public GetPort_Response_EnabledFieldDescriptor() : base("Enabled", "Enabled", "Is the port enabled?")
		{
		}

		public override bool GetValue(GetPortResponse parent)
		{
			return parent.Enabled;
		}

		public override void SetValue(GetPortResponse parent, bool value)
		{
			parent.Enabled = value;
		}
	}

	internal class GetPort_Response_LinkedFieldDescriptor : FieldDescriptor<bool, GetPortResponse>
	{
		public GetPort_Response_LinkedFieldDescriptor() : base("Linked", "Linked", "Is the link up?")
		{
		}

		public override bool GetValue(GetPortResponse parent)
		{
			return parent.Linked;
		}

		public override void SetValue(GetPortResponse parent, bool value)
		{
			parent.Linked = value;
		}
	}

	/// <summary>
	/// The only field marked optional; besides the value accessors it exposes HasMdiMode, which
	/// decides whether the trailing MDI mode byte is packed and counted in the response length.
	/// </summary>
	internal class GetPort_Response_MdiModeFieldDescriptor : FieldDescriptor<MdiMode, GetPortResponse>
	{
		public GetPort_Response_MdiModeFieldDescriptor() : base("MdiMode", "Mdi Mode", "MDI mode")
		{
		}

		/// <summary>
		/// Reported as Optional so that callers can treat the field as possibly absent rather than
		/// always present.
		/// </summary>
		public override FieldOptions Options
		{
			get { return FieldOptions.Optional; }
		}

		public override MdiMode GetValue(GetPortResponse parent)
		{
			return parent.MdiMode;
		}

		public override void SetValue(GetPortResponse parent, MdiMode value)
		{
			parent.MdiMode = value;
		}

		/// <summary>
		/// Reports presence through HasMdiMode, which Unpack sets according to whether any byte
		/// remains in the stream after the Linked flag.
		/// </summary>
		public override bool GetHasValue(GetPortResponse parent)
		{
			return parent.HasMdiMode;
		}

		/// <summary>
		/// Setting false here makes the next Pack leave out the MDI mode byte and drops
		/// GetByteLength from 16 to 15.
		/// </summary>
		public override void SetHasValue(GetPortResponse parent, bool hasValue)
		{
			parent.HasMdiMode = hasValue;
		}
	}
}
