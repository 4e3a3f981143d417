namespace VelvaLin.Telbezo;


/// <summary>
/// Possible modes for TELBEZO ONU port VLAN
/// </summary>
[CommentAttribute("Possible modes for TELBEZO ONU port VLAN")]
public enum TkTelbezoOnuPortVlanMode : byte
{
    /// <summary>
    /// Transparent pass-through
    /// </summary>
    [CommentAttribute("Transparent (pass-through) VLAN mode")]
    Transparent = 0x0,

    /// <summary>
    /// Add tag
    /// </summary>
    [CommentAttribute("Add tag VLAN mode")]
    Tag = 0x1,

    /// <summary>
    /// Translate tag
    /// </summary>
    [CommentAttribute("Translate tag VLAN mode")]
    Translate = 0x2
}
