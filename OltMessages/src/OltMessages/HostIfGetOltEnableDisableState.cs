/*
 * OLT-specific resource message for the OLT's enabled state; enabled is an enum that holds its
 * zero value until assigned.
 */
using AutoPacker;

namespace OltMessages
{
    public class HostIfGetOltEnableDisableState : AutoPackMessage
    {
        [MessageField(PackAttributes.Enum | PackAttributes.NoMarshal)]
        public OltEnableState enabled;

        public HostIfGetOltEnableDisableState()
        {
            SetType(MessageTypes.Resource | MessageTypes.OLTSpecific, MessageIds.GetOltEnabled);
        }
    }
}
