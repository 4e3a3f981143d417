namespace VelvaLin.Classification;


/// <summary>
/// Ways to select priority
/// </summary>
[CommentAttribute("Ways to select priority")]
public enum TkPriSelect : byte
{
    /// <summary>
    /// VLAN CoS
    /// </summary>
    [CommentAttribute("VLAN CoS")]
    COS = 0x0,

    /// <summary>
    /// IP ToS
    /// </summary>
    [CommentAttribute("IP ToS")]
    TOS = 0x1
}
