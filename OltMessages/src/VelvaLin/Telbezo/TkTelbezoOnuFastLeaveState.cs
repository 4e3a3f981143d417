namespace VelvaLin.Telbezo;


/// <summary>
/// Possible states for the ONU fast leave feature
/// </summary>
[CommentAttribute("Possible states for the ONU fast leave feature")]
public enum TkTelbezoOnuFastLeaveState : byte
{
    /// <summary>
    /// Fast leave disabled
    /// </summary>
    [CommentAttribute("Fast leave disabled")]
    Disabled = 0x1,

    /// <summary>
    /// Fast leave enabled
    /// </summary>
    [CommentAttribute("Fast leave enabled")]
    Enabled = 0x2
}
