/*
 * A message that carries an ONU address and, optionally, that ONU's behavior for forwarding
 * unknown IGMP leaves. Two classifiers bind it to a config get request and a set, so both share
 * this one field layout.
 */
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Igmp
{
    [TkMessageClassifier(((ushort)ConversationTypes.HmOnuGetCfgReq8), ((MessageTypes)MessageTypes.RequestMessage | MessageTypes.ConfigMessage))]	
    [TkMessageClassifier(((ushort)ConversationTypes.HmSetCfgInd8), ((MessageTypes)MessageTypes.SetMessage))]
    [Comment("ONU IGMP Leave Forwarding")]
    public class TkOnuIgmpLeaveForwarding : TkMessage
    {
        /// <summary>
        /// Required, so every get or set must carry the ONU address, even when the behavior is left
        /// out.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Target ONU")]
        public TkMacAddr onu;

        /// <summary>
        /// The forwarding behavior may be left out, for example in a get request.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("IGMP unknown leave forwarding behavior")]
        public TkOnuIgmpUnknownLeaveForwarding forwarding;
    }
}
