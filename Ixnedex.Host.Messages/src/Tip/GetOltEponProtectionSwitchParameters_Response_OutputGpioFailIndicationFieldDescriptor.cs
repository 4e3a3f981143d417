/*
 * Lets code that works from descriptors read and write OutputGpioFailIndication on
 * GetOltEponProtectionSwitchParametersResponseBase through the parent's property.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOltEponProtectionSwitchParameters_Response_OutputGpioFailIndicationFieldDescriptor : FieldDescriptor<OltGpioPurpose, GetOltEponProtectionSwitchParametersResponseBase>
    {
        /// <summary>
        /// According to the description, purpose 0 leaves the fail GPIO unset; this descriptor
        /// declares no default value.
        /// </summary>
        public GetOltEponProtectionSwitchParameters_Response_OutputGpioFailIndicationFieldDescriptor()
            : base("OutputGpioFailIndication", "Output GPIO Fail Indication", "Logical GPIO output purpose used to indicate PON Failure (0 = do not set Fail GPIO)")
        {
        }

        public override OltGpioPurpose GetValue(GetOltEponProtectionSwitchParametersResponseBase parent)
        {
            return parent.OutputGpioFailIndication;
        }

        public override void SetValue(GetOltEponProtectionSwitchParametersResponseBase parent, OltGpioPurpose value)
        {
            parent.OutputGpioFailIndication = value;
        }
    }
}
