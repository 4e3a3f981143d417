/*
 * Registers message 0xD1 with its request and response types, names and the ClockTransport
 * category. It defines no converters. Its only field, TodString, is listed both among all fields
 * and among the request fields, and no response fields are given.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal class SendOltClockTransportTodStringDescriptor : MessageDescriptor
	{
		public SendOltClockTransportTodStringDescriptor()
			: base(typeof(SendOltClockTransportTodStringRequest), typeof(SendOltClockTransportTodStringResponse), 0xD1, "SendOltClockTransportTodString", "Send OLT Clock Transport TOD String", "", Categories.ClockTransport){ }
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// An empty array means this message has no conversion to any other message type.
				return new IMessageConverter[]{};
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]{};
			}
		}
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new SendOltClockTransportTodString_Request_TodStringFieldDescriptor()
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new SendOltClockTransportTodString_Request_TodStringFieldDescriptor()
			};
		}
	}
}
