namespace VelvaLin.Telbezo;


/// <summary>
/// Possible ONU TELBEZO authentication types
/// </summary>
[CommentAttribute("Possible ONU TELBEZO authentication types")]
public enum TkTelbezoOnuAuthenticationType : byte
{
    /// <summary>
    /// LOID password
    /// </summary>
    [CommentAttribute("")]
    LoidPassword = 0x1
}
