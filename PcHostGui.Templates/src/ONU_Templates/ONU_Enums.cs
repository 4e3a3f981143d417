using System;

namespace PcHostGui.Templates.ONU_Templates
{
    [Flags]
    public enum AutoNegoCaps
    {
        None = 0
        , HalfDuplex = (1 << 0)
        , FullDuplex = (1 << 1)
        , Mbps10 = (1 << 2)
        , Mbps100 = (1 << 3)
        , Mbps1000 = (1 << 4)
        , Mbps10000 = (1 << 5)
        , FlowCtrl = (1 << 6)
        , AutoMdi = (1 << 7)
        , Mbps2000 = (1 << 15)
    }

    public enum OnuIgmpActionsForUnkownGroups : byte
    {
        Discard,
        Ignore
    }

    public enum OnuIgmpUnknownLeaveForwarding : byte
    {
        Standard,
        Null,
        Any
    }
	[Flags]
	public enum OnuIgmpSnoopingParamsOptions : byte
	{
		None = 0,
		DisableAutoForwardingDownstream = 0x01,
		DisableAutoForwardingUpstream = 0x02
	}

	[Flags]
	public enum OnuIgmpSnoopingParamsGroupFwdModes : ushort
	{
		None = 0,
		/// <summary>
		/// Each mode is one bit, so several forwarding keys can be combined.
		/// </summary>
		L2Da = (1 << 0),
		Vid = (1 << 1),
		IpDa = (1 << 2),
		IpSa = (1 << 3),
		LogicalLink = (1 << 4)

	}

	public enum OnuCosInputPriorityTypes : byte
	{
		Cos,
		Tos,
		TrafficClass
	}

	[Flags]
	public enum Onu10GVlanLlidMappingFlags
	{
		None = 0,
		DropUntagged = 0x1,
		StripVlan = 0x2
	}

	public enum Onu10GVlanLlidMappingMatchMode
	{
		/// <summary>
		/// DA is 0 and the values run to 3 for VidCoS.
		/// </summary>
		DA = 0,
		Vid = 1, // Also matches priority tagged (VID 0). No Priority tagged support
		CoS = 2, // Matches priority tagged and any tagged frame (CoS doesn't check VIDs)
		VidCoS = 3 // Requires both VID and CoS to match
	}
}
