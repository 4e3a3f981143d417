namespace VelvaLin.Classification;


/// <summary>
/// ONU forwarding modes
/// </summary>
[CommentAttribute("ONU Forwarding modes")]
public enum TkOnuForwardMode : byte
{
    /// <summary>
    /// L2 bridging (802.1D)
    /// </summary>
    [CommentAttribute("Forward (per 802.1d)")]
    Forward802dot1d = 0x0,

    /// <summary>
    /// MAC address control mode
    /// </summary>
    [CommentAttribute("MAC address control")]
    MacAddrControl = 0x1
}
