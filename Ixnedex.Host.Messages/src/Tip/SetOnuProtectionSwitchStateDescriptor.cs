/*
 * Registers the Set ONU Protection Switch State exchange, message 638, with an empty description
 * in the ProtectionSwitching category. It also supplies converters to the matching Get message 637
 * and lists the fields each side carries. A Set request becomes a Get response by cloning EponPort
 * and copying OnuPSStateFlags. A Set response becomes a Get request that holds only a cloned
 * EponPort.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	internal class  SetOnuProtectionSwitchStateDescriptor : MessageDescriptor
	{
		public SetOnuProtectionSwitchStateDescriptor() : base(typeof(SetOnuProtectionSwitchStateRequest),typeof(SetOnuProtectionSwitchStateResponse),(ushort)638,"SetOnuProtectionSwitchState","Set ONU Protection Switch State","",Categories.ProtectionSwitching) {  }

		public override IEnumerable<IMessageConverter> RequestConverters { get { 
return new IMessageConverter[]{
 new MessageConverter<SetOnuProtectionSwitchStateRequest,GetOnuProtectionSwitchStateResponse>("Get ONU Protection Switch State Response",(ushort)637,ToGetResponse)}; } }
		public override IEnumerable<IMessageConverter> ResponseConverters { get { 
return new IMessageConverter[]{
 new MessageConverter<SetOnuProtectionSwitchStateResponse,GetOnuProtectionSwitchStateRequest>("Get ONU Protection Switch State Request",(ushort)637,ToGetRequest)}; } }

		private static GetOnuProtectionSwitchStateResponse ToGetResponse(SetOnuProtectionSwitchStateRequest source) { return source.ToGetResponse(); }
		private static GetOnuProtectionSwitchStateRequest ToGetRequest(SetOnuProtectionSwitchStateResponse source) { return source.ToGetRequest(); }
		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The field descriptors are the Get message's own, since the Set request derives from
			// the Get response base and shares its two fields.
			return new IFieldDescriptor[]{ new GetOnuProtectionSwitchState_IDField_EponPortFieldDescriptor(),new GetOnuProtectionSwitchState_Response_OnuPSStateFlagsFieldDescriptor()}; 
		}
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]{ new GetOnuProtectionSwitchState_IDField_EponPortFieldDescriptor()}; 
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// The request sends both the EponPort ID and the state flags.
			return new IFieldDescriptor[]{ new GetOnuProtectionSwitchState_IDField_EponPortFieldDescriptor(),new GetOnuProtectionSwitchState_Response_OnuPSStateFlagsFieldDescriptor()}; 
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response echoes only EponPort, and SendResult throws a mismatch error if it
			// differs from the request's port.
			return new IFieldDescriptor[]{ new GetOnuProtectionSwitchState_IDField_EponPortFieldDescriptor()}; 
		}
	}
}
