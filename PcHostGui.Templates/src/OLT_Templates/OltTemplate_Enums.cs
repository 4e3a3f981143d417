/*
 * Option bit flags for OLT templates; each option is one bit, and None means no option is set.
 */
using System;

namespace PcHostGui.Templates.OLT_Templates
{
    [Flags]
    public enum OltSwitchingMiscOptions
    {
        None = 0,
        UseBinaryStandbyRam = 1
    }

    [Flags]
    public enum OltAclOptions
    {
        None = 0,
        StrictAcl = 1,
        QueueDiscard = 2
    }

}
