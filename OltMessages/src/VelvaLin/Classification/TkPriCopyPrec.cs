namespace VelvaLin.Classification;


/// <summary>
/// Priority precedence selectors
/// </summary>
[CommentAttribute("Priority precedence selectors")]
public enum TkPriCopyPrec : byte
{
    /// <summary>
    /// A only
    /// </summary>
    [CommentAttribute("A Only")]
    A = 0x0,

    /// <summary>
    /// B
    /// </summary>
    [CommentAttribute("B Only")]
    B = 0x1,

    /// <summary>
    /// A over B
    /// </summary>
    [CommentAttribute("A Over B")]
    AoverB = 0x2,

    /// <summary>
    /// B over A
    /// </summary>
    [CommentAttribute("B Over A")]
    BoverA = 0x3
}
