namespace VelvaLin.Telbezo;


/// <summary>
/// TELBEZO labelled ONU ports
/// </summary>
[CommentAttribute("TELBEZO labelled ONU ports")]
public enum TkTelbezoOnuPort : ushort
{
    /// <summary>
    /// EPON port
    /// </summary>
    [CommentAttribute("EPON Port")]
    Epon = 0x0,

    /// <summary>
    /// User port 1
    /// </summary>
    [CommentAttribute("User Port (UNI) 1")]
    User1 = 0x1,

    /// <summary>
    /// User port 2
    /// </summary>
    [CommentAttribute("User Port (UNI) 2")]
    User2 = 0x2
}
