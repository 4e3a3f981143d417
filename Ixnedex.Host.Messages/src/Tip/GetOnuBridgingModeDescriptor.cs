/*
 * Describes message 48 to the message framework: which request and response types carry it, which
 * fields each side exposes, and how each side converts into the matching message 49. Each field
 * descriptor reads or writes one property through the request or response base class, so generic
 * code can get and set values without knowing the concrete types. Port is the only field on both
 * sides and the only ID field. The other four fields exist only on the response, and MinLearnLimit
 * is optional with a separate has-value flag.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip
{
	class GetOnuBridgingModeDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Passes the two message types, message ID 48, three text labels and the category to the
		/// base descriptor.
		/// </summary>
		public GetOnuBridgingModeDescriptor()
			: base(typeof(GetOnuBridgingModeRequest), typeof(GetOnuBridgingModeResponse), (ushort)48, "GetOnuBridgingMode", "Get ONU Bridging Mode", "Onu bridging mode", Categories.Classification)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
		get {
			// Builds a new one-element array on every read, holding a converter from this Get
			// request to a Set response with ID 49 that delegates to
			// GetOnuBridgingModeRequest.ToSetResponse.
			IMessageConverter[] array = new IMessageConverter[1];
			array[0] = new MessageConverter<GetOnuBridgingModeRequest, SetOnuBridgingModeResponse>("Set ONU Bridging Mode Response", 49, ToSetResponse);
			return array;
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
		get {
			// Mirror of RequestConverters: a Get response becomes a Set request with ID 49 through
			// GetOnuBridgingModeResponse.ToSetRequest.
			IMessageConverter[] array = new IMessageConverter[1];
			array[0] = new MessageConverter<GetOnuBridgingModeResponse, SetOnuBridgingModeRequest>("Set ONU Bridging Mode Request", 49, ToSetRequest);
			return array;
			}
		}

		static SetOnuBridgingModeResponse ToSetResponse(GetOnuBridgingModeRequest source)
		{
			return source.ToSetResponse();
		}

		static SetOnuBridgingModeRequest ToSetRequest(GetOnuBridgingModeResponse source)
		{
			return source.ToSetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Port comes first, then the four response values. GetResponseFields returns the same
			// five in the same order, and every call creates fresh descriptor instances.
			IFieldDescriptor[] array = new IFieldDescriptor[5];
			array[0] = new GetOnuBridgingMode_IDField_PortFieldDescriptor();
			array[1] = new GetOnuBridgingMode_Response_LearnLimitFieldDescriptor();
			array[2] = new GetOnuBridgingMode_Response_AgeLimitFieldDescriptor();
			array[3] = new GetOnuBridgingMode_Response_FwModeFieldDescriptor();
			array[4] = new GetOnuBridgingMode_Response_MinLearnLimitFieldDescriptor();
			
			return array;
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
		// Port alone identifies the message, and the request's SendResult compares this field
		// between request and response.
		IFieldDescriptor[] array = new IFieldDescriptor[1];
		array[0] = new GetOnuBridgingMode_IDField_PortFieldDescriptor();
		return array;
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
		// A request carries only Port, so this list equals the ID field list.
		IFieldDescriptor[] array = new IFieldDescriptor[1];
		array[0] = new GetOnuBridgingMode_IDField_PortFieldDescriptor();
		return array;
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
		IFieldDescriptor[] array = new IFieldDescriptor[5];
		array[0] = new GetOnuBridgingMode_IDField_PortFieldDescriptor();
		array[1] = new GetOnuBridgingMode_Response_LearnLimitFieldDescriptor();
		array[2] = new GetOnuBridgingMode_Response_AgeLimitFieldDescriptor();
		array[3] = new GetOnuBridgingMode_Response_FwModeFieldDescriptor();
		array[4] = new GetOnuBridgingMode_Response_MinLearnLimitFieldDescriptor();
		return array;
		}
	}
	/// <summary>
	/// Takes both base types as type arguments and overrides GetValue/SetValue for each, because
	/// Port is the one field present on request and response alike.
	/// </summary>
	class GetOnuBridgingMode_IDField_PortFieldDescriptor : FieldDescriptor < Utilities.PortLabel, GetOnuBridgingModeRequestBase, GetOnuBridgingModeResponseBase>
	{
		public GetOnuBridgingMode_IDField_PortFieldDescriptor()
			: base("Port", "Port", "ONU port to set bridging mode on")
		{
		}


		public override Utilities.PortLabel GetValue(GetOnuBridgingModeRequestBase parent)
		{
			return parent.Port;
		}

		public override void SetValue(GetOnuBridgingModeRequestBase parent, Utilities.PortLabel value)
		{
			parent.Port = value;
		}

		public override Utilities.PortLabel GetValue(GetOnuBridgingModeResponseBase parent)
		{
			return parent.Port;
		}

		public override void SetValue(GetOnuBridgingModeResponseBase parent, Utilities.PortLabel value)
		{
			parent.Port = value;
		}

	}

	/// <summary>
	/// Response-only fields use the two-argument FieldDescriptor form, with the response base as
	/// the only parent.
	/// </summary>
	class GetOnuBridgingMode_Response_LearnLimitFieldDescriptor : FieldDescriptor<UInt16, GetOnuBridgingModeResponseBase >
	{
		public GetOnuBridgingMode_Response_LearnLimitFieldDescriptor()
			: base("LearnLimit", "Learn Limit", "Learned entry limit")
		{
		}



		public override UInt16 GetValue(GetOnuBridgingModeResponseBase parent)
		{
			return parent.LearnLimit;
		}

		public override void SetValue(GetOnuBridgingModeResponseBase parent, UInt16 value)
		{
			parent.LearnLimit = value;
		}

	}

	class GetOnuBridgingMode_Response_AgeLimitFieldDescriptor : FieldDescriptor<UInt16, GetOnuBridgingModeResponseBase >
	{
		public GetOnuBridgingMode_Response_AgeLimitFieldDescriptor()
			: base("AgeLimit", "Age Limit", "Age limit, units of (TK3721: 8.75ms, TK3723: 10ms)")
		{
		}



		public override UInt16 GetValue(GetOnuBridgingModeResponseBase parent)
		{
			return parent.AgeLimit;
		}

		public override void SetValue(GetOnuBridgingModeResponseBase parent, UInt16 value)
		{
			parent.AgeLimit = value;
		}

	}

	class GetOnuBridgingMode_Response_FwModeFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OnuForwardMode, GetOnuBridgingModeResponseBase >
	{
		public GetOnuBridgingMode_Response_FwModeFieldDescriptor()
			: base("FwMode", "Fw Mode", "Forwarding mode")
		{
		}



		public override Ixnedex.Host.Messages.Tip.Structures.OnuForwardMode GetValue(GetOnuBridgingModeResponseBase parent)
		{
			return parent.FwMode;
		}

		public override void SetValue(GetOnuBridgingModeResponseBase parent, Ixnedex.Host.Messages.Tip.Structures.OnuForwardMode value)
		{
			parent.FwMode = value;
		}

	}

	class GetOnuBridgingMode_Response_MinLearnLimitFieldDescriptor : FieldDescriptor<UInt16, GetOnuBridgingModeResponseBase >
	{
		public GetOnuBridgingMode_Response_MinLearnLimitFieldDescriptor()
			: base("MinLearnLimit", "Min Learn Limit", "Minimum guaranteed learning entries per port")
		{
		}

		/// <summary>
		/// Marks the field optional. GetHasValue and SetHasValue below read and write
		/// HasMinLearnLimit, so a response can report the value as absent.
		/// </summary>
		public override FieldOptions Options { get { return FieldOptions.Optional; } }

		public override UInt16 GetValue(GetOnuBridgingModeResponseBase parent)
		{
			return parent.MinLearnLimit;
		}

		public override void SetValue(GetOnuBridgingModeResponseBase parent, UInt16 value)
		{
			parent.MinLearnLimit = value;
		}
		public override bool GetHasValue(GetOnuBridgingModeResponseBase parent)
		{
			return parent.HasMinLearnLimit;
		}

		public override void SetHasValue(GetOnuBridgingModeResponseBase parent, bool hasValue)
		{
			parent.HasMinLearnLimit = hasValue;
		}

	}
}
