namespace VelvaLin.Domain;


/// <summary>
/// Possible domain selector types
/// </summary>
[CommentAttribute("Possible domain selector types")]
public enum TkDomainSelector : byte
{
    /// <summary>
    /// None selector
    /// </summary>
    [CommentAttribute("None")]
    None = 0x0,

    /// <summary>
    /// Vlan selector
    /// </summary>
    [CommentAttribute("VLAN ID")]
    Vid = 0x1
}
