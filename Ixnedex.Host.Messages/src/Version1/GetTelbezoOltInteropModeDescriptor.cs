/*
 * Describes message 236 to the message framework: the three response fields it exposes and the
 * converters that turn a Get message into the matching Set message with ID 237. Each getter and
 * field list is an iterator, so every enumeration builds new converter and descriptor objects.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Registers message 236 with its request and response types, its names and the Telbezo category.
	/// </summary>
	class GetTelbezoOltInteropModeDescriptor : MessageDescriptor
	{
		public GetTelbezoOltInteropModeDescriptor()
			: base(typeof(GetTelbezoOltInteropModeRequest), typeof(GetTelbezoOltInteropModeResponse),
			(UInt16)236, "GetTelbezoOltInteropMode", "Get Telbezo OLT Interop Mode", "Manage OLT TELBEZO interop mode", Categories.Telbezo)
		{
		}

		#region Converters
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// The Get request's ToSetResponse returns a new Set response with no fields
				// copied.
				yield return new MessageConverter<GetTelbezoOltInteropModeRequest, SetTelbezoOltInteropModeResponse>("Set Telbezo OLT Interop Mode Response", 237, ToSetResponse);
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// The Set request takes Enabled and Reserved from the response and a clone of
				// TelbezoOui, so editing it leaves the response unchanged.
				yield return new MessageConverter<GetTelbezoOltInteropModeResponse, SetTelbezoOltInteropModeRequest>("Set Telbezo OLT Interop Mode Request", 237, ToSetRequest);
			}
		}
		/// <summary>
		/// This static wrapper gives MessageConverter a delegate that forwards to the message's own
		/// conversion method.
		/// </summary>
		private static SetTelbezoOltInteropModeResponse ToSetResponse(GetTelbezoOltInteropModeRequest source)
		{
			return source.ToSetResponse();
		}
		private static SetTelbezoOltInteropModeRequest ToSetRequest(GetTelbezoOltInteropModeResponse source)
		{
			return source.ToSetRequest();
		}
		#endregion
		#region Fields
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			yield return new GetTelbezoOltInteropMode_Response_EnabledFieldDescriptor();
			yield return new GetTelbezoOltInteropMode_Response_TelbezoOuiFieldDescriptor();
			yield return new GetTelbezoOltInteropMode_Response_ReservedFieldDescriptor();
		}

		/// <summary>
		/// These are the same three fields as GetAllFields, in the same order.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			yield return new GetTelbezoOltInteropMode_Response_EnabledFieldDescriptor();
			yield return new GetTelbezoOltInteropMode_Response_TelbezoOuiFieldDescriptor();
			yield return new GetTelbezoOltInteropMode_Response_ReservedFieldDescriptor();
		}
		#endregion
	}
}
