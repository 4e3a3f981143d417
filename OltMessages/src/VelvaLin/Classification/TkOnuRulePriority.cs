namespace VelvaLin.Classification;


/// <summary>
/// ONU rule priority levels
/// </summary>
[CommentAttribute("ONU rule priority levels")]
public enum TkOnuRulePriority : byte
{
    /// <summary>
    /// Priority 0
    /// </summary>
    [CommentAttribute("Priority 0 (highest)")]
    Pri0 = 0x0,

    /// <summary>
    /// Priority 1
    /// </summary>
    [CommentAttribute("Priority 1")]
    Pri1 = 0x1,

    /// <summary>
    /// Priority 2
    /// </summary>
    [CommentAttribute("Priority 2")]
    Pri2 = 0x2,

    /// <summary>
    /// Priority 3
    /// </summary>
    [CommentAttribute("Priority 3")]
    Pri3 = 0x3,

    /// <summary>
    /// Priority 4
    /// </summary>
    [CommentAttribute("Priority 4")]
    Pri4 = 0x4,

    /// <summary>
    /// Priority 5
    /// </summary>
    [CommentAttribute("Priority 5")]
    Pri5 = 0x5,

    /// <summary>
    /// Priority 6
    /// </summary>
    [CommentAttribute("Priority 6")]
    Pri6 = 0x6,

    /// <summary>
    /// Priority 7
    /// </summary>
    [CommentAttribute("Priority 7")]
    Pri7 = 0x7,

    /// <summary>
    /// Priority 8
    /// </summary>
    [CommentAttribute("Priority 8")]
    Pri8 = 0x8,

    /// <summary>
    /// Priority 9
    /// </summary>
    [CommentAttribute("Priority 9")]
    Pri9 = 0x9,

    /// <summary>
    /// Priority 10
    /// </summary>
    [CommentAttribute("Priority 10")]
    Pri10 = 0xA,

    /// <summary>
    /// Priority 11
    /// </summary>
    [CommentAttribute("Priority 11")]
    Pri11 = 0xB,

    /// <summary>
    /// Priority 12
    /// </summary>
    [CommentAttribute("Priority 12")]
    Pri12 = 0xC,

    /// <summary>
    /// Priority 13
    /// </summary>
    [CommentAttribute("Priority 13")]
    Pri13 = 0xD,

    /// <summary>
    /// Priority 14
    /// </summary>
    [CommentAttribute("Priority 14")]
    Pri14 = 0xE,

    /// <summary>
    /// Priority 15
    /// </summary>
    [CommentAttribute("Priority 15 (lowest)")]
    Pri15 = 0xF
}
