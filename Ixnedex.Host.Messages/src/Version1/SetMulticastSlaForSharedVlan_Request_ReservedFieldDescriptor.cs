/*
 * Gives the framework named access to a Set request's Reserved value, which its help text marks as
 * not for use.
 */
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Listed among the request fields even so, and read and written like any other ushort.
    /// </summary>
    class SetMulticastSlaForSharedVlan_Request_ReservedFieldDescriptor :
        FieldDescriptor<ushort, SetMulticastSlaForSharedVlanRequestBase>
    {
        public SetMulticastSlaForSharedVlan_Request_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved -- do not use")
        {
        }

        public override ushort GetValue(SetMulticastSlaForSharedVlanRequestBase parent)
        {
            return parent.Reserved;
        }
        public override void SetValue(SetMulticastSlaForSharedVlanRequestBase parent, ushort value)
        {
            parent.Reserved = value;
        }
    }
}
