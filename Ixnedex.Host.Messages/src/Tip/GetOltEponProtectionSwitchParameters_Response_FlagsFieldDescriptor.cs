/*
 * Lets code that works from descriptors read and write the Flags field of
 * GetOltEponProtectionSwitchParametersResponseBase, going through the parent's property.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOltEponProtectionSwitchParameters_Response_FlagsFieldDescriptor : FieldDescriptor<OltEponPortProtectionSwitchingFlags, GetOltEponProtectionSwitchParametersResponseBase>
    {
        /// <summary>
        /// Unlike the soak time descriptor, this one does not override HasDefaultValue or
        /// DefaultValue.
        /// </summary>
        public GetOltEponProtectionSwitchParameters_Response_FlagsFieldDescriptor()
            : base("Flags", "Flags", "Protection switching options")
        {
        }

        public override OltEponPortProtectionSwitchingFlags GetValue(GetOltEponProtectionSwitchParametersResponseBase parent)
        {
            return parent.Flags;
        }

        public override void SetValue(GetOltEponProtectionSwitchParametersResponseBase parent, OltEponPortProtectionSwitchingFlags value)
        {
            parent.Flags = value;
        }
    }
}
