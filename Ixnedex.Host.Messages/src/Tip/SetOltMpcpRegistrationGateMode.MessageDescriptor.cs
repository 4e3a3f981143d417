/*
 * Registers the set OLT MPCP registration gate mode message under ID 391, pairing its request and
 * response types with names, a description and the OltManagement category. Converters map a set
 * request to the matching get response and a set response to the matching get request, both under
 * ID 390, by delegating to the messages' own conversion methods. The field lists describe which
 * fields each direction carries.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip {
	internal class SetOltMpcpRegistrationGateModeDescriptor : MessageDescriptor	{
		public SetOltMpcpRegistrationGateModeDescriptor():
		base(typeof(SetOltMpcpRegistrationGateModeRequest),
		typeof(SetOltMpcpRegistrationGateModeResponse),
		391, "SetOltMpcpRegistrationGateMode", "Set OLT MPCP Registration Gate Mode", "Manage OLT MPCP registration gate timing",
		Categories.OltManagement)
		{}
		/// <summary>
		/// Turns an outgoing set request into a get response (ID 390) that holds the same values,
		/// through SetOltMpcpRegistrationGateModeRequest.ToGetResponse.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				return new IMessageConverter[]{
					new MessageConverter<SetOltMpcpRegistrationGateModeRequest, GetOltMpcpRegistrationGateModeResponse>("Get OLT MPCP Registration Gate Mode Response", 390, ToGetResponse),
				};
			}
		}
		/// <summary>
		/// Turns a set response into a get request (ID 390) for the same Port, through
		/// ToGetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[]{
					new MessageConverter<SetOltMpcpRegistrationGateModeResponse, GetOltMpcpRegistrationGateModeRequest>("Get OLT MPCP Registration Gate Mode Request", 390, ToGetRequest),
				};
			}
		}
		static GetOltMpcpRegistrationGateModeResponse ToGetResponse(SetOltMpcpRegistrationGateModeRequest source) {
			return source.ToGetResponse();
		}
		static GetOltMpcpRegistrationGateModeRequest ToGetRequest(SetOltMpcpRegistrationGateModeResponse source) {
			return source.ToGetRequest();
		}
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			return new IFieldDescriptor[]{
				new GetOltMpcpRegistrationGateMode_IDField_PortFieldDescriptor(),
				new GetOltMpcpRegistrationGateMode_Response_GateModeFieldDescriptor(),
				new GetOltMpcpRegistrationGateMode_Response_LastDelayUsFieldDescriptor(),
				new GetOltMpcpRegistrationGateMode_Response_GatesCountFieldDescriptor(),
				new GetOltMpcpRegistrationGateMode_Response_GatesFieldDescriptor()
			};
		}
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			return new IFieldDescriptor[]{
				new GetOltMpcpRegistrationGateMode_IDField_PortFieldDescriptor()
			};
		}
		/// <summary>
		/// The request carries Port plus every setting: GateMode, LastDelayUs, GatesCount and
		/// Gates.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			return new IFieldDescriptor[]{
				new GetOltMpcpRegistrationGateMode_IDField_PortFieldDescriptor(),
				new GetOltMpcpRegistrationGateMode_Response_GateModeFieldDescriptor(),
				new GetOltMpcpRegistrationGateMode_Response_LastDelayUsFieldDescriptor(),
				new GetOltMpcpRegistrationGateMode_Response_GatesCountFieldDescriptor(),
				new GetOltMpcpRegistrationGateMode_Response_GatesFieldDescriptor()
			};
		}
		/// <summary>
		/// The response carries only Port, which matches SetOltMpcpRegistrationGateModeResponse,
		/// since it packs nothing else.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			return new IFieldDescriptor[]{
				new GetOltMpcpRegistrationGateMode_IDField_PortFieldDescriptor()
			};
		}
	}


}
