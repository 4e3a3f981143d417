/*
 * Describes message 0x30 to the message framework by pairing its request and response types and
 * listing field descriptors that read and write each value on the request and response base
 * classes. Converters turn a Get request into a Set response and a Get response into a Set
 * request, both with ID 0x31. Port is the only ID and request field. The response adds four
 * bridging values, and only MinLearnLimit is marked optional, with its own presence flag. Each
 * field-list call builds new descriptor instances.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1 {
	class GetOnuBridgingModeDescriptor : MessageDescriptor {
		/// <summary>
		/// The base receives the request type, the response type, message ID 0x30 (the same ID both
		/// message classes return from IMessagePart.MessageID), a name, a display name, a
		/// description and a category.
		/// </summary>
		public GetOnuBridgingModeDescriptor()
			: base(typeof(GetOnuBridgingModeRequest), typeof(GetOnuBridgingModeResponse), 0x30, "GetOnuBridgingMode", "Get ONU Bridging Mode",
			       "Onu bridging mode", Categories.Classification)
		{ }

		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				// A Get request holds only Port, so the Set response it becomes (ID 0x31) carries
				// only that Port.
				return new IMessageConverter[] { new MessageConverter<GetOnuBridgingModeRequest, SetOnuBridgingModeResponse>("Set ONU Bridging Mode Response", 0x31, ToSetResponse) };
			}
		}
		
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				// This lets bridging values read from an ONU be sent back as a Set request with ID
				// 0x31. The Set request gets Port and the four bridging values, but the
				// HasMinLearnLimit flag is not assigned.
				return new IMessageConverter[] { new MessageConverter<GetOnuBridgingModeResponse, SetOnuBridgingModeRequest>("Set ONU Bridging Mode Request", 0x31, ToSetRequest) };
			}
		}
		
		/// <summary>
		/// Static forwarders give each converter a delegate that calls the instance conversion on
		/// the source message.
		/// </summary>
		static SetOnuBridgingModeResponse ToSetResponse(GetOnuBridgingModeRequest source) { return source.ToSetResponse(); }
		
		static SetOnuBridgingModeRequest ToSetRequest(GetOnuBridgingModeResponse source) { return source.ToSetRequest(); }

		/// <summary>
		/// Port is listed once and then the four response values, in the same order as
		/// GetResponseFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
                new GetOnuBridgingMode_IDField_PortFieldDescriptor(),
						new GetOnuBridgingMode_Response_LearnLimitFieldDescriptor()
						, new GetOnuBridgingMode_Response_AgeLimitFieldDescriptor()
						, new GetOnuBridgingMode_Response_FwModeFieldDescriptor()
						, new GetOnuBridgingMode_Response_MinLearnLimitFieldDescriptor()
            };
		}
		
		/// <summary>
		/// Port identifies which ONU port the exchange concerns. The request's SendResult compares
		/// the reply's Port with the request's Port.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] {
					new GetOnuBridgingMode_IDField_PortFieldDescriptor()
            };
		}
		
		/// <summary>
		/// A request carries nothing but the ID field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
					new GetOnuBridgingMode_IDField_PortFieldDescriptor()
            };
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {
                new GetOnuBridgingMode_IDField_PortFieldDescriptor()
						, new GetOnuBridgingMode_Response_LearnLimitFieldDescriptor()
						, new GetOnuBridgingMode_Response_AgeLimitFieldDescriptor()
						, new GetOnuBridgingMode_Response_FwModeFieldDescriptor()
						, new GetOnuBridgingMode_Response_MinLearnLimitFieldDescriptor()
            };
		}
	}
	
	/// <summary>
	/// One descriptor serves both the request and the response base through two Get/Set overload
	/// pairs, so the same class can appear in the ID, request and response lists.
	/// </summary>
	class GetOnuBridgingMode_IDField_PortFieldDescriptor : FieldDescriptor<PortLabel, GetOnuBridgingModeRequestBase, GetOnuBridgingModeResponseBase> {
		public GetOnuBridgingMode_IDField_PortFieldDescriptor() : base("Port", "Port", "ONU port to set bridging mode on") { }
		
		public override PortLabel GetValue(GetOnuBridgingModeRequestBase parent) {
			return parent.Port;
		}
		
		public override void SetValue(GetOnuBridgingModeRequestBase parent, PortLabel value) {
			parent.Port = value;
		}		
		
		public override PortLabel GetValue(GetOnuBridgingModeResponseBase parent) {
			return parent.Port;
		}
		
		public override void SetValue(GetOnuBridgingModeResponseBase parent, PortLabel value) {
			parent.Port = value;
		}
	}

	/// <summary>
	/// This field exists only on the response. As a ushort it ranges from 0 to 65535.
	/// </summary>
	class GetOnuBridgingMode_Response_LearnLimitFieldDescriptor : FieldDescriptor<ushort, GetOnuBridgingModeResponseBase> {
		public GetOnuBridgingMode_Response_LearnLimitFieldDescriptor() : base("LearnLimit", "Learn Limit", "Learned entry limit") { }
		
		public override ushort GetValue(GetOnuBridgingModeResponseBase parent) {
			return parent.LearnLimit;
		}
		
		public override void SetValue(GetOnuBridgingModeResponseBase parent, ushort value) {
			parent.LearnLimit = value;
		}
	}

	class GetOnuBridgingMode_Response_AgeLimitFieldDescriptor : FieldDescriptor<ushort, GetOnuBridgingModeResponseBase> {
		/// <summary>
		/// Going by the description's unit, a stored value of 100 means 100 × 8.75 = 875 ms.
		/// </summary>
		public GetOnuBridgingMode_Response_AgeLimitFieldDescriptor() : base("AgeLimit", "Age Limit", "Age limit, units of 8.75 ms") { }
		
		public override ushort GetValue(GetOnuBridgingModeResponseBase parent) {
			return parent.AgeLimit;
		}
		
		public override void SetValue(GetOnuBridgingModeResponseBase parent, ushort value) {
			parent.AgeLimit = value;
		}
	}

	/// <summary>
	/// Typed as OnuForwardMode and read and written directly on the response base.
	/// </summary>
	class GetOnuBridgingMode_Response_FwModeFieldDescriptor : FieldDescriptor<OnuForwardMode, GetOnuBridgingModeResponseBase> {
		public GetOnuBridgingMode_Response_FwModeFieldDescriptor() : base("FwMode", "Fw Mode", "Forwarding mode") { }
		
		public override OnuForwardMode GetValue(GetOnuBridgingModeResponseBase parent) {
			return parent.FwMode;
		}
		
		public override void SetValue(GetOnuBridgingModeResponseBase parent, OnuForwardMode value) {
			parent.FwMode = value;
		}
	}

	class GetOnuBridgingMode_Response_MinLearnLimitFieldDescriptor : FieldDescriptor<ushort, GetOnuBridgingModeResponseBase> {
		public GetOnuBridgingMode_Response_MinLearnLimitFieldDescriptor() : base("MinLearnLimit", "Min Learn Limit", "Minimum guaranteed learning entries per port") { }
		
		/// <summary>
		/// Being Optional, presence is tracked through GetHasValue/SetHasValue over
		/// HasMinLearnLimit and not through the value itself. This keeps a zero limit distinct from
		/// an absent one.
		/// </summary>
		public override FieldOptions Options { get { return FieldOptions.Optional; } }
        public override ushort GetValue(GetOnuBridgingModeResponseBase parent) {
			return parent.MinLearnLimit;
		}
		
		public override void SetValue(GetOnuBridgingModeResponseBase parent, ushort value) {
			parent.MinLearnLimit = value;
		}
        /// <summary>
        /// These methods read and set the presence flag, which is separate from the value.
        /// </summary>
        public override bool GetHasValue(GetOnuBridgingModeResponseBase parent) {
            return parent.HasMinLearnLimit;
        }
        public override void SetHasValue(GetOnuBridgingModeResponseBase parent, bool hasValue) {
            parent.HasMinLearnLimit = hasValue;
        }
    }
}
