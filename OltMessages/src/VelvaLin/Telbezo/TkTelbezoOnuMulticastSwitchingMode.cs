namespace VelvaLin.Telbezo;


/// <summary>
/// Possible TELBEZO ONU multicast switching modes
/// </summary>
[CommentAttribute("Possible TELBEZO ONU multicast switching modes")]
public enum TkTelbezoOnuMulticastSwitchingMode : byte
{
    /// <summary>
    /// IGMP snooping mode
    /// </summary>
    [CommentAttribute("IGMP snooping mode")]
    IgmpSnooping = 0x0,

    /// <summary>
    /// Fully controllable by OLT
    /// </summary>
    [CommentAttribute("TELBEZO controllable -- snooping disabled")]
    TelbezoControllable = 0x1,

    /// <summary>
    /// Undefined
    /// </summary>
    [CommentAttribute("Undefined mode, has not been set yet")]
    Undefined = 0x7F
}
