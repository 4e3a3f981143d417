namespace VelvaLin.Classification;


/// <summary>
/// Different priority selectors (for pri copy)
/// </summary>
[CommentAttribute("Different priority selectors (for pri copy)")]
public enum TkPriCopySelect : ushort
{
    /// <summary>
    /// IP ToS
    /// </summary>
    [CommentAttribute("IP ToS")]
    TOS = 0x1545,

    /// <summary>
    /// VLAN CoS
    /// </summary>
    [CommentAttribute("VLAN CoS")]
    COS = 0x1743
}
