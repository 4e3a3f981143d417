/*
 * Lets the framework read and write the response's Mode by name; writes go through the property,
 * so PropertyChanged is raised only when the mode changes.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetTelbezoMulticastMode_Response_ModeFieldDescriptor : FieldDescriptor<TelbezoOnuMulticastSwitchingMode, GetTelbezoMulticastModeResponseBase>
    {
        public GetTelbezoMulticastMode_Response_ModeFieldDescriptor() : base("Mode", "Mode", "Multicast switching mode") { }

        public override TelbezoOnuMulticastSwitchingMode GetValue(GetTelbezoMulticastModeResponseBase parent)
        {
            return parent.Mode;
        }

        public override void SetValue(GetTelbezoMulticastModeResponseBase parent, TelbezoOnuMulticastSwitchingMode value)
        {
            parent.Mode = value;
        }
    }
}
