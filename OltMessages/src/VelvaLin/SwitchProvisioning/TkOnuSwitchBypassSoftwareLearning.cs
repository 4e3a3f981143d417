/*
 * Get and set message with two classifiers; it targets an ONU by MAC address with Relay and Inject
 * and carries one boolean packed with every attribute except Relay.
 */
using AutoPacker;
using MeldeRo;

namespace VelvaLin.SwitchProvisioning
{
    [TkMessageClassifier(575, MessageTypes.GetReqMsg)]
    [TkMessageClassifier(576, MessageTypes.SetReqMsg)]
    [Comment("Manage whether or not to bypass software learning on switch ONUs")]
    public class TkOnuSwitchBypassSoftwareLearning : TkMessage
    {
        [Comment("Target ONU MAC address")]
        [MessageField(PackAttributes.Relay | PackAttributes.Inject)]
        public TkMacAddr onuMac;
        [Comment("If set, software learning is disabled, boosting the learning rate but losing the capability for MAC access control")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public bool bypass;
    }
}
