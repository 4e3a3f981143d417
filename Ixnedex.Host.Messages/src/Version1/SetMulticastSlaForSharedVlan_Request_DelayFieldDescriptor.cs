/*
 * Gives the framework named get and set access to the Delay value of a Set request, with a display
 * name and help text.
 */
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Only the request base is a type argument, so this field exists on the request side alone.
    /// </summary>
    class SetMulticastSlaForSharedVlan_Request_DelayFieldDescriptor :
        FieldDescriptor<DelayMode, SetMulticastSlaForSharedVlanRequestBase>
    {
        public SetMulticastSlaForSharedVlan_Request_DelayFieldDescriptor()
            : base("Delay", "Delay", "Delay sensitivity")
        {
        }

        public override DelayMode GetValue(SetMulticastSlaForSharedVlanRequestBase parent)
        {
            return parent.Delay;
        }
        public override void SetValue(SetMulticastSlaForSharedVlanRequestBase parent, DelayMode value)
        {
            parent.Delay = value;
        }
    }
}
