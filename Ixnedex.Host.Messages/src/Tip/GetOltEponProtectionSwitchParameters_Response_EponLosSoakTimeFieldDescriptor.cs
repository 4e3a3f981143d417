/*
 * Lets code that works from descriptors read and write EponLosSoakTime on
 * GetOltEponProtectionSwitchParametersResponseBase, with labels and a default value.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOltEponProtectionSwitchParameters_Response_EponLosSoakTimeFieldDescriptor : FieldDescriptor<ushort, GetOltEponProtectionSwitchParametersResponseBase>
    {
        public GetOltEponProtectionSwitchParameters_Response_EponLosSoakTimeFieldDescriptor()
            : base("EponLosSoakTime", "EPON LoS Soak Time", "Soam time for the \"no reports\" alarm (ms)")
        {
        }

        public override bool HasDefaultValue
        {
            get { return true; }
        }

        /// <summary>
        /// The default of 10 matches the start value that OltEponProtectionSwitchParametersUtil
        /// gives the same parameter; the description gives the unit as milliseconds.
        /// </summary>
        public override ushort DefaultValue
        {
            get { ushort ret = 10;  return ret; }
        }

        public override ushort GetValue(GetOltEponProtectionSwitchParametersResponseBase parent)
        {
            return parent.EponLosSoakTime;
        }

        /// <summary>
        /// Writes through the parent's property, so that setter's rules apply.
        /// </summary>
        public override void SetValue(GetOltEponProtectionSwitchParametersResponseBase parent, ushort value)
        {
            parent.EponLosSoakTime = value;
        }
    }
}
