/*
 * Registers the Get TELBEZO 2.1 active PON interface administration message with the message
 * framework: its request and response types, the request opcode as the message ID, its display
 * texts and its category. It also supplies converters that turn a Get request into a Set response
 * and a Get response into a Set request, delegating to the message classes' own conversion
 * methods. Two field descriptors expose TargetOnu and PonNumber through typed getters and setters,
 * so generic code can read and write them. TargetOnu is the ID field shared by request and
 * response, while PonNumber exists only on the response.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	internal class GetTelbezo21ActivePonInterfaceAdministrationDescriptor :
		MessageDescriptor
	{
		#region Construct
		
		public GetTelbezo21ActivePonInterfaceAdministrationDescriptor()
			: base(
				/*RequestType:*/	typeof(GetTelbezo21ActivePonInterfaceAdministrationRequest),
				/*ResponseType:*/	typeof(GetTelbezo21ActivePonInterfaceAdministrationResponse),
				/*MessageID:*/		(ushort)OltCommunicationLib.OpCodesTip.GetTelbezo21ActivePonInterfaceAdministrationRequest,
				/*Name*/			"GetTelbezo21ActivePonInterfaceAdministration",
				/*Title:*/			"Get TELBEZO 2.1 Active PON Interface Administration",
				/*Description:*/	"Get TELBEZO 2.1 Active PON Interface Administration",
				/*Category:*/		Categories.Telbezo
				)
		{
		}
		#endregion


		#region Converters
		/// <summary>
		/// Builds a new array on each read; the single converter maps a Get request to a Set
		/// response tagged with the Set response opcode.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{	// Create Set Response:
					new MessageConverter<GetTelbezo21ActivePonInterfaceAdministrationRequest, SetTelbezo21ActivePonInterfaceAdministrationResponse>(
						/*name:*/		"Set TELBEZO 2.1 Active PON Interface Administration Response",
						/*opcode*/		(ushort)OltCommunicationLib.OpCodesTip.SetTelbezo21ActivePonInterfaceAdministrationResponse,
						/*converter:*/	ToSetResponse
					)
				};
			}
		}

		/// <summary>
		/// Mirrors RequestConverters: a Get response becomes a Set request under the Set request
		/// opcode.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{	
					// Create Set Request:
					new MessageConverter<GetTelbezo21ActivePonInterfaceAdministrationResponse, SetTelbezo21ActivePonInterfaceAdministrationRequest>(
						/*name:*/		"Set TELBEZO 2.1 Active PON Interface Administration Request",
						/*opcode*/		(ushort)OltCommunicationLib.OpCodesTip.SetTelbezo21ActivePonInterfaceAdministrationRequest,
						/*converter:*/	ToSetRequest
					)
				};
			}
		}

		/// <summary>
		/// Static adapters with the delegate shape the MessageConverter constructor receives; each
		/// forwards to the instance method on the source message.
		/// </summary>
		private static SetTelbezo21ActivePonInterfaceAdministrationResponse ToSetResponse(GetTelbezo21ActivePonInterfaceAdministrationRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetTelbezo21ActivePonInterfaceAdministrationRequest ToSetRequest(GetTelbezo21ActivePonInterfaceAdministrationResponse source)
		{
			return source.ToSetRequest();
		}

		#endregion



		#region Message Field Descriptors

		/// <summary>
		/// The full list names the ID field once, followed by the response-only PonNumber.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezo21ActivePonInterfaceAdministration_IDField_TargetOnuFieldDescriptor(),
				new GetTelbezo21ActivePonInterfaceAdministration_Response_PonNumberFieldDescriptor(),
			};
		}
		

		/// <summary>
		/// TargetOnu alone identifies the target; the request's SendResult checks that a successful
		/// response echoes it.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezo21ActivePonInterfaceAdministration_IDField_TargetOnuFieldDescriptor(),
			};
		}


		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezo21ActivePonInterfaceAdministration_IDField_TargetOnuFieldDescriptor(),
			};
		}


		/// <summary>
		/// The response carries both fields, ID field first, in the same order the response base
		/// packs them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezo21ActivePonInterfaceAdministration_IDField_TargetOnuFieldDescriptor(),
				new GetTelbezo21ActivePonInterfaceAdministration_Response_PonNumberFieldDescriptor(),
			};
		}

		#endregion


	}

	/// <summary>
	/// One descriptor serves both the request base and the response base, with a GetValue/SetValue
	/// pair for each parent type.
	/// </summary>
	internal class GetTelbezo21ActivePonInterfaceAdministration_IDField_TargetOnuFieldDescriptor :
		FieldDescriptor<
			Utilities.MacAddress,
			GetTelbezo21ActivePonInterfaceAdministrationRequestBase,
			GetTelbezo21ActivePonInterfaceAdministrationResponseBase
		>
	{
		public GetTelbezo21ActivePonInterfaceAdministration_IDField_TargetOnuFieldDescriptor()
			:
			base(
				shortName:			"TargetOnu",
				longName:			"Target ONU",
				description:	"Target ONU MAC address"
			)
		{
		}

		public override Utilities.MacAddress GetValue(GetTelbezo21ActivePonInterfaceAdministrationRequestBase parent)
		{
			return parent.TargetOnu;
		}

		public override void SetValue(GetTelbezo21ActivePonInterfaceAdministrationRequestBase parent, Utilities.MacAddress value)
		{
			parent.TargetOnu = value;
		}

		public override Utilities.MacAddress GetValue(GetTelbezo21ActivePonInterfaceAdministrationResponseBase parent)
		{
			return parent.TargetOnu;
		}

		public override void SetValue(GetTelbezo21ActivePonInterfaceAdministrationResponseBase parent, Utilities.MacAddress value)
		{
			parent.TargetOnu = value;
		}

	}

	/// <summary>
	/// Bound only to the response base, since the request has no PonNumber.
	/// </summary>
	internal class GetTelbezo21ActivePonInterfaceAdministration_Response_PonNumberFieldDescriptor :
		FieldDescriptor<
			byte,
			GetTelbezo21ActivePonInterfaceAdministrationResponseBase
		>
	{
		public GetTelbezo21ActivePonInterfaceAdministration_Response_PonNumberFieldDescriptor() :
		base(
			shortName:			"PonNumber",
			longName:			"Pon Number",
			description:	"Active PON Port Number"
		)
		{
		}
		public override byte GetValue(GetTelbezo21ActivePonInterfaceAdministrationResponseBase parent)
		{
			return parent.PonNumber;
		}

		public override void SetValue(GetTelbezo21ActivePonInterfaceAdministrationResponseBase parent, byte value)
		{
			parent.PonNumber = value;
		}
	}


}
