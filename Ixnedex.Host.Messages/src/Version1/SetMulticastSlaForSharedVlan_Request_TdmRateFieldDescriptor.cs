/*
 * Gives the framework named access to a Set request's TdmRate, shown as "Tdm Rate".
 */
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Counted in 250 us steps, so a value of 4 means 1 ms and 40 means 10 ms.
    /// </summary>
    class SetMulticastSlaForSharedVlan_Request_TdmRateFieldDescriptor :
        FieldDescriptor<uint, SetMulticastSlaForSharedVlanRequestBase>
    {
        public SetMulticastSlaForSharedVlan_Request_TdmRateFieldDescriptor()
            : base("TdmRate", "Tdm Rate", "TDM rate (x 250 us)")
        {
        }

        public override uint GetValue(SetMulticastSlaForSharedVlanRequestBase parent)
        {
            return parent.TdmRate;
        }
        public override void SetValue(SetMulticastSlaForSharedVlanRequestBase parent, uint value)
        {
            parent.TdmRate = value;
        }
    }
}
