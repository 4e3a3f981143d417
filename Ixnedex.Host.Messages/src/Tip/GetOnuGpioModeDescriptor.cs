/*
 * Describes message 0x005B to the message framework: its request and response types, names,
 * category, and which fields count as ID, request and response fields. The two converter
 * properties let a request become the matching Set response and a response become the matching Set
 * request, both with ID 0x005C, by handing off to ToSetResponse and ToSetRequest on the message
 * classes. The field descriptors give the framework get and set access to Onu, which the request
 * and response bases share, and to Alerts, which only the response base has.
 */
#region

using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
 internal class GetOnuGpioModeDescriptor : MessageDescriptor
	{
	    public GetOnuGpioModeDescriptor() : base(typeof(GetOnuGpioModeRequest), typeof(GetOnuGpioModeResponse), 0x005B, "GetOnuGpioMode", "Get ONU GPIO Mode", "ONU GPIO mode", Categories.OnuLowLevel) { }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
			{
			    // Each read of this property builds a new array and converter, so callers get
			    // fresh instances rather than a shared list.
			    return new IMessageConverter[] {new MessageConverter<GetOnuGpioModeRequest, SetOnuGpioModeResponse>("Set ONU GPIO Mode Response", 0x005C, ToSetResponse)};
			}
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
			{
			    return new IMessageConverter[] {new MessageConverter<GetOnuGpioModeResponse, SetOnuGpioModeRequest>("Set ONU GPIO Mode Request", 0x005C, ToSetRequest)};
			}
        }

        private static SetOnuGpioModeResponse ToSetResponse(GetOnuGpioModeRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetOnuGpioModeRequest ToSetRequest(GetOnuGpioModeResponse source)
		{
			return source.ToSetRequest();
		}

        public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuGpioMode_IDField_OnuFieldDescriptor(), 
				new GetOnuGpioMode_Response_AlertsFieldDescriptor(), 
			};
		}

        /// <summary>
        /// Onu is the only ID field; it is the value the request's SendResult compares between
        /// request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuGpioMode_IDField_OnuFieldDescriptor(), 
			};
		}

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuGpioMode_IDField_OnuFieldDescriptor(), 
			};
		}

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuGpioMode_IDField_OnuFieldDescriptor(), 
				new GetOnuGpioMode_Response_AlertsFieldDescriptor(), 
			};
		}

    
	}

	/// <summary>
	/// Declared over both base types so that one descriptor reads and writes the ID on either side
	/// of the exchange.
	/// </summary>
	internal class GetOnuGpioMode_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, GetOnuGpioModeRequestBase, GetOnuGpioModeResponseBase>
	{
		public GetOnuGpioMode_IDField_OnuFieldDescriptor() : base("Onu", "ONU", "ONU") { }

		public override MacAddress GetValue(GetOnuGpioModeRequestBase parent)
		{
			return parent.Onu;
		}

		public override void SetValue(GetOnuGpioModeRequestBase parent, MacAddress value)
		{
			parent.Onu = value;
		}

		public override MacAddress GetValue(GetOnuGpioModeResponseBase parent)
		{
			return parent.Onu;
		}

		public override void SetValue(GetOnuGpioModeResponseBase parent, MacAddress value)
		{
			parent.Onu = value;
		}

    }

	/// <summary>
	/// Bound only to the response base, which is why it appears in the all and response field lists
	/// but not in the request list.
	/// </summary>
	internal class GetOnuGpioMode_Response_AlertsFieldDescriptor : FieldDescriptor<UInt32, GetOnuGpioModeResponseBase>
	{
		public GetOnuGpioMode_Response_AlertsFieldDescriptor() : base("Alerts", "Alerts", "Ports to generate alert on. ") { }

		public override UInt32 GetValue(GetOnuGpioModeResponseBase parent)
		{
			return parent.Alerts;
		}

		public override void SetValue(GetOnuGpioModeResponseBase parent, UInt32 value)
		{
			parent.Alerts = value;
		}

    }
}
