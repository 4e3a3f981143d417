/*
 * Byte-sized codes for a port's VLAN forwarding policy and its tag handling, each member pinned to
 * an explicit value.
 */
using System.Windows.Forms;

namespace PcHostGui.Templates.ONU_Templates
{
    /// <summary>
    /// Port vlan forwarding policies
    /// </summary>
    public enum OnuPortVlanForwardingPolicies : byte
    {
        IgnoreVid = 0,
        ForwardOnVid = 1,
        DiscardOnUnkown = 2,
        ForwardIfMember = 3
    }

    public enum OnuPortVlanTagModification : byte
    {
        /// <summary>
        /// As the zero member, PassUnmodified is what an unset field of this type holds.
        /// </summary>
        PassUnmodified = 0,
        AddTag = 1,
        RemoveTag = 2
    }
}
