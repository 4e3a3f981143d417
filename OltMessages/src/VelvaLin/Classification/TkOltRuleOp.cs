namespace VelvaLin.Classification;


/// <summary>
/// Possible rules operations
/// </summary>
[CommentAttribute("Possible rules operations")]
public enum TkOltRuleOp : byte
{
    /// <summary>
    /// Never match
    /// </summary>
    [CommentAttribute("Never match")]
    NeverMatch = 0x0,

    /// <summary>
    /// LHS == RHS
    /// </summary>
    [CommentAttribute("LHS == RHS")]
    EqualTo = 0x1,

    /// <summary>
    /// LHS != RHS
    /// </summary>
    [CommentAttribute("LHS != RHS")]
    NotEqualTo = 0x2,

    /// <summary>
    /// LHS <= RHS
    /// </summary>
    [CommentAttribute("LHS <= RHS")]
    LessThanOrEqualTo = 0x3,

    /// <summary>
    /// LHS >= RHS
    /// </summary>
    [CommentAttribute("LHS >= RHS")]
    GreaterThanOrEqualTo = 0x4,

    /// <summary>
    /// Match when field exists
    /// </summary>
    [CommentAttribute("Match if the field exists")]
    MatchWhenFieldExists = 0x5,

    /// <summary>
    /// Match when field does not exist
    /// </summary>
    [CommentAttribute("Match if the field does not exist")]
    MatchWhenFieldDoesNotExist = 0x6,

    /// <summary>
    /// Always match
    /// </summary>
    [CommentAttribute("Always match")]
    AlwaysMatch = 0x7
}
