/*
 * Exposes the UInt16 ExchangeFrequency of a GetKeyExchangeTimer response as a named, described
 * field, reading and writing it directly on the response object passed in.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	class GetKeyExchangeTimer_Response_ExchangeFrequencyFieldDescriptor : FieldDescriptor<UInt16, GetKeyExchangeTimerResponseBase>
	{
		public GetKeyExchangeTimer_Response_ExchangeFrequencyFieldDescriptor()
			: base("ExchangeFrequency", "Exchange Frequency", "In seconds. Set to 0 to disable")
		{
		}

		public override UInt16 GetValue(GetKeyExchangeTimerResponseBase parent)
		{
			return parent.ExchangeFrequency;
		}

		/// <summary>
		/// This method does no range check; any UInt16 is handed to the parent as is.
		/// </summary>
		public override void SetValue(GetKeyExchangeTimerResponseBase parent, UInt16 value)
		{
			parent.ExchangeFrequency = value;
		}
	}
}
