namespace VelvaLin.Telbezo;


/// <summary>
/// Types of TELBEZO multicast labels
/// </summary>
[CommentAttribute("Types of TELBEZO multicast labels")]
public enum TkTelbezoMulticastLabelType : byte
{
    /// <summary>
    /// ID, DA
    /// </summary>
    [CommentAttribute("User ID and destination MAC")]
    IdDa = 0x0,

    /// <summary>
    /// ID, DA, VID
    /// </summary>
    [CommentAttribute("User ID, destination MAC and VLAN ID")]
    IdDaVid = 0x1,

    /// <summary>
    /// ID, DA, SA
    /// </summary>
    [CommentAttribute("User ID, destination MAC and source MAC")]
    IdDaSa = 0x2
}
