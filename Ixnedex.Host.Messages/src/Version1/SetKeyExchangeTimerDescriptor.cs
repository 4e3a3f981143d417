/*
 * Registers message ID 67 with SetKeyExchangeTimerRequest and SetKeyExchangeTimerResponse as its
 * request and response types. It offers converters to ID 66 that mirror a set request into a get
 * response and a set response into a get request. The field lists state which fields each side
 * carries: Link is the ID field everywhere, and ExchangeFrequency appears only in the full and
 * request lists. All the field descriptors reused here are the GetKeyExchangeTimer ones.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	internal class SetKeyExchangeTimerDescriptor : MessageDescriptor
	{
		public SetKeyExchangeTimerDescriptor()
			: base(	
				typeof(SetKeyExchangeTimerRequest),
				typeof(SetKeyExchangeTimerResponse),
				(UInt16)67,
				"SetKeyExchangeTimer",
				"Set Key Exchange Timer",
				"Manages OLT encryption key exchange time",
				Categories.Security)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A new array is built on each read. The converter delegates to
				// SetKeyExchangeTimerRequest.ToGetResponse, which copies both Link and
				// ExchangeFrequency.
				return new IMessageConverter[]
				{
					new MessageConverter<SetKeyExchangeTimerRequest, GetKeyExchangeTimerResponse>( "Get Key Exchange Timer Response", (UInt16)66, ToGetResponse),				
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// Turns the link-only set response into a link-only get request through
				// ToGetRequest.
				return new IMessageConverter[]
				{
					new MessageConverter<SetKeyExchangeTimerResponse, GetKeyExchangeTimerRequest>( "Get Key Exchange Timer Request", (UInt16)66, ToGetRequest),				
				};
			}
		}

		#region MessageConverters
		private static GetKeyExchangeTimerResponse ToGetResponse( SetKeyExchangeTimerRequest source)
		{
			return source.ToGetResponse();
		}

		private static GetKeyExchangeTimerRequest ToGetRequest( SetKeyExchangeTimerResponse source)
		{
			return source.ToGetRequest();
		}
		#endregion

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetKeyExchangeTimer_IDField_LinkFieldDescriptor(),
				new GetKeyExchangeTimer_Response_ExchangeFrequencyFieldDescriptor(),
				
		};

		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// Link is the only ID field; the request's SendResult checks that it comes back
			// unchanged.
			return new IFieldDescriptor[]
			{
				new GetKeyExchangeTimer_IDField_LinkFieldDescriptor(),
				
		};

		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetKeyExchangeTimer_IDField_LinkFieldDescriptor(),
				new GetKeyExchangeTimer_Response_ExchangeFrequencyFieldDescriptor(),
				
		};

		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// Only Link is listed, matching SetKeyExchangeTimerResponse, which packs just that
			// field.
			return new IFieldDescriptor[]
			{
				new GetKeyExchangeTimer_IDField_LinkFieldDescriptor(),
				
		};

		}
	}
}
