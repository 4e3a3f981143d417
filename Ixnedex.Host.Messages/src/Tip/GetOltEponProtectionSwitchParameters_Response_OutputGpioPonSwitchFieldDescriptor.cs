/*
 * Lets code that works from descriptors read and write OutputGpioPonSwitch on
 * GetOltEponProtectionSwitchParametersResponseBase through the parent's property.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOltEponProtectionSwitchParameters_Response_OutputGpioPonSwitchFieldDescriptor : FieldDescriptor<OltGpioPurpose, GetOltEponProtectionSwitchParametersResponseBase>
    {
        /// <summary>
        /// According to the description, purpose 0 leaves the switch GPIO unset; this descriptor
        /// declares no default value.
        /// </summary>
        public GetOltEponProtectionSwitchParameters_Response_OutputGpioPonSwitchFieldDescriptor()
            : base("OutputGpioPonSwitch", "Output GPIO PON Switch", "Logical GPIO output purpose used to control fiber switching HW (0 = do not set Switch GPIO)")
        {
        }

        public override OltGpioPurpose GetValue(GetOltEponProtectionSwitchParametersResponseBase parent)
        {
            return parent.OutputGpioPonSwitch;
        }

        public override void SetValue(GetOltEponProtectionSwitchParametersResponseBase parent, OltGpioPurpose value)
        {
            parent.OutputGpioPonSwitch = value;
        }
    }
}
