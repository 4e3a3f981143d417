/*
 * Lets code that works from descriptors read and write InputGpioPSTrigger on
 * GetOltEponProtectionSwitchParametersResponseBase through the parent's property, with the labels
 * below.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOltEponProtectionSwitchParameters_Response_InputGpioPSTriggerFieldDescriptor : FieldDescriptor<OltGpioPurpose, GetOltEponProtectionSwitchParametersResponseBase>
    {
        /// <summary>
        /// According to the description, purpose 0 means no GPIO input is watched and the port
        /// switches as soon as the command arrives; no default is declared here.
        /// </summary>
        public GetOltEponProtectionSwitchParameters_Response_InputGpioPSTriggerFieldDescriptor()
            : base("InputGpioPSTrigger", "Input GPIO PS Trigger", "Logical GPIO input purpose to be used to trigger Protection Switching (0 = do not monitor any GPIO inputs - EPON Port will switch immediately upon receiving this command)")
        {
        }

        public override OltGpioPurpose GetValue(GetOltEponProtectionSwitchParametersResponseBase parent)
        {
            return parent.InputGpioPSTrigger;
        }

        public override void SetValue(GetOltEponProtectionSwitchParametersResponseBase parent, OltGpioPurpose value)
        {
            parent.InputGpioPSTrigger = value;
        }
    }
}
