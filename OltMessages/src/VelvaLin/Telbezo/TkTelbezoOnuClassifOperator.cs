namespace VelvaLin.Telbezo;


/// <summary>
/// TELBEZO classification operators
/// </summary>
[CommentAttribute("TELBEZO classification operators")]
public enum TkTelbezoOnuClassifOperator : byte
{
    /// <summary>
    /// Never matcn
    /// </summary>
    [CommentAttribute("Never match")]
    NeverMatch = 0x0,

    /// <summary>
    /// Equal
    /// </summary>
    [CommentAttribute("LHS == RHS")]
    Equal = 0x1,

    /// <summary>
    /// Not equal
    /// </summary>
    [CommentAttribute("LHS != RHS")]
    NotEqual = 0x2,

    /// <summary>
    /// Less than or equal to
    /// </summary>
    [CommentAttribute("LHS <= RHS")]
    Lteq = 0x3,

    /// <summary>
    /// Greater than or equal to
    /// </summary>
    [CommentAttribute("LHS >= RHS")]
    Gteq = 0x4,

    /// <summary>
    /// Match when the field exists
    /// </summary>
    [CommentAttribute("Match if the field exists")]
    Exist = 0x5,

    /// <summary>
    /// Match when the field does not exist
    /// </summary>
    [CommentAttribute("Match if the field does not exist")]
    NotExist = 0x6,

    /// <summary>
    /// Always match
    /// </summary>
    [CommentAttribute("Always match")]
    AlwaysMatch = 0x7
}
