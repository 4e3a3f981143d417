namespace VelvaLin.Telbezo;


/// <summary>
/// Possible ONU TELBEZO authentication results
/// </summary>
[CommentAttribute("Possible ONU TELBEZO authentication results")]
public enum TkTelbezoOnuAuthenticationResultCode : byte
{
    /// <summary>
    /// Success
    /// </summary>
    [CommentAttribute("")]
    Success = 0x0,

    /// <summary>
    /// LOID does not exist
    /// </summary>
    [CommentAttribute("")]
    LoidDoesNotExist = 0x1,

    /// <summary>
    /// Wrong password
    /// </summary>
    [CommentAttribute("")]
    WrongPassword = 0x2,

    /// <summary>
    /// LOID conflict
    /// </summary>
    [CommentAttribute("")]
    LoidConflict = 0x3
}
