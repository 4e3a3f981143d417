/*
 * Describes message 289 to the message framework: it pairs the GPIO state request and response
 * types, supplies converters that turn each into its message 288 counterpart, and lists which
 * field descriptors belong to the whole message, the ID, the request and the response.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	internal class GetOltGpioStateDescriptor : MessageDescriptor
	{
		public GetOltGpioStateDescriptor()
			: base(typeof(GetOltGpioStateRequest),
			       typeof(GetOltGpioStateResponse),
			       289,
			       "GetOltGpioState",
			       "Get OLT GPIO State",
			       "OLT GPIO state",
			       Categories.OltLowLevel)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A new array is built on each read; the converter to message 288 copies Purpose
				// and State from the request.
				return new IMessageConverter[]
				{
					new MessageConverter<GetOltGpioStateRequest, SetOltGpioStateResponse>("Set OLT GPIO State Response", 288,
						ToSetResponse),
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// Only Purpose is copied, the one field the response type carries.
				return new IMessageConverter[]
				{
					new MessageConverter<GetOltGpioStateResponse, SetOltGpioStateRequest>("Set OLT GPIO State Request", 288,
						ToSetRequest),
				};
			}
		}
		
		private static SetOltGpioStateResponse ToSetResponse(GetOltGpioStateRequest source)
		{
			return source.ToSetResponse();
		}
		
		private static SetOltGpioStateRequest ToSetRequest(GetOltGpioStateResponse source)
		{
			return source.ToSetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new SetOltGpioState_IDField_PurposeFieldDescriptor(),
				new SetOltGpioState_Response_StateFieldDescriptor(),
			};
		}

		/// <summary>
		/// Purpose is the ID field: the request's SendResult throws IDFieldMismatchException when
		/// the reply's Purpose differs.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new SetOltGpioState_IDField_PurposeFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new SetOltGpioState_IDField_PurposeFieldDescriptor(),
				new SetOltGpioState_Response_StateFieldDescriptor(),
			};
		}

		/// <summary>
		/// Only Purpose is listed, matching GetOltGpioStateResponse, whose base packs a single
		/// byte.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new SetOltGpioState_IDField_PurposeFieldDescriptor(),
			};
		}
	}
}
