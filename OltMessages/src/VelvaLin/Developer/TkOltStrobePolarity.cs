namespace VelvaLin.Developer;


/// <summary>
/// Possible strobe polarities
/// </summary>
[CommentAttribute("Possible strobe polarities")]
public enum TkOltStrobePolarity : byte
{
    /// <summary>
    /// Active High
    /// </summary>
    [CommentAttribute("Active high (default)")]
    ActiveHigh = 0x0,

    /// <summary>
    /// Active low
    /// </summary>
    [CommentAttribute("Active low")]
    ActiveLow = 0x1
}
