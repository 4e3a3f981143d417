/*
 * Describes set message 0x0269, which configures SIP parameters for a TargetOnu, and links it to
 * get message 0x0268. The set request carries the same seventeen fields a get response does, and
 * the set response carries only the TargetOnu ID field, matching the get request. The field lists
 * and converters below encode that pairing. Each conversion is handed to ToGetResponse or
 * ToGetRequest on the message classes, which copy the fields across.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip
{
    internal class SetTelbezo21SipParametersDescriptor : MessageDescriptor
    {
        public SetTelbezo21SipParametersDescriptor()
            :
                base(typeof(SetTelbezo21SipParametersRequest), typeof(SetTelbezo21SipParametersResponse), (ushort) 0x0269,
                     "SetTelbezo21SipParameters", "Set TELBEZO 2.1 SIP Parameters",  "Set TELBEZO 2.1 SIP Parameters" , Categories.Telbezo)
        {
        }
        /// <summary>
        /// Each enumeration yields a new converter that turns a set request into a get response
        /// under ID 0x0268, so a set request can be viewed in the shape a get would return.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { yield return new MessageConverter<SetTelbezo21SipParametersRequest, GetTelbezo21SipParametersResponse>("Get TELBEZO 2.1 SIP Parameters Response",(ushort) 0x0268,ToGetResponse); }
        }
        /// <summary>
        /// The reverse pairing: a set response, which holds only TargetOnu, becomes a get request
        /// for that same TargetOnu under ID 0x0268.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { yield return new MessageConverter<SetTelbezo21SipParametersResponse, GetTelbezo21SipParametersRequest>("Get TELBEZO 2.1 SIP Parameters Request", (ushort) 0x0268, ToGetRequest); }
        }
        /// <summary>
        /// Static adapters let the converters take method groups; the copy itself is done by
        /// SetTelbezo21SipParametersRequest.ToGetResponse, which clones every address field.
        /// </summary>
        private static GetTelbezo21SipParametersResponse ToGetResponse(SetTelbezo21SipParametersRequest source)
        {
            return source.ToGetResponse();
        }
        /// <summary>
        /// Delegates to SetTelbezo21SipParametersResponse.ToGetRequest, which copies only
        /// TargetOnu.
        /// </summary>
        private static GetTelbezo21SipParametersRequest ToGetRequest(SetTelbezo21SipParametersResponse source)
        {
            return source.ToGetRequest();
        }
        /// <summary>
        /// Lists all seventeen fields, TargetOnu first and then the sixteen parameter fields,
        /// reusing the get message's descriptors because the set request shares the get response
        /// layout. A new descriptor instance is created on every enumeration.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetTelbezo21SipParameters_IDField_TargetOnuFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_MGPortNumberFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_ActiveSipIPFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_ActiveSipComPortFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_BackupSipIPFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_BackupSipComPortFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_ActiveSipProxyServerFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_ActiveSipRegistrationServerIPFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_ActiveSipRegistrationServerComPortFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_BackupSipRegIPFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_BackupSipRegComPortFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_OutboundServerIPFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_OutboundServerPortFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_SipRegistrationIntervalFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_DisableHeartbeatSwitchFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_HeartbeatCycleFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_HeartbeatCountFieldDescriptor();
        }
        /// <summary>
        /// TargetOnu is the only ID field; after a successful send, SendResult throws if the
        /// response's TargetOnu differs from the request's.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new GetTelbezo21SipParameters_IDField_TargetOnuFieldDescriptor();
        }
        /// <summary>
        /// Matches GetAllFields entry for entry and in the same order, since every field is sent in
        /// the request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetTelbezo21SipParameters_IDField_TargetOnuFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_MGPortNumberFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_ActiveSipIPFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_ActiveSipComPortFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_BackupSipIPFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_BackupSipComPortFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_ActiveSipProxyServerFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_ActiveSipRegistrationServerIPFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_ActiveSipRegistrationServerComPortFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_BackupSipRegIPFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_BackupSipRegComPortFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_OutboundServerIPFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_OutboundServerPortFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_SipRegistrationIntervalFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_DisableHeartbeatSwitchFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_HeartbeatCycleFieldDescriptor();
            yield return new GetTelbezo21SipParameters_Response_HeartbeatCountFieldDescriptor();
        }
        /// <summary>
        /// The response carries only TargetOnu, which is why ResponseConverters can build a
        /// complete get request from it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetTelbezo21SipParameters_IDField_TargetOnuFieldDescriptor();
        }
    }
}
