namespace VelvaLin.Developer;


/// <summary>
/// Possible strobe operation modes
/// </summary>
[CommentAttribute("Possible strobe operation modes")]
public enum TkOltStrobeMode : byte
{
    /// <summary>
    /// Normal Operation
    /// </summary>
    [CommentAttribute("Normal operation. Strobing occurs only once during a grant slot.")]
    NormalOperation = 0x0,

    /// <summary>
    /// Periodic Strobing
    /// </summary>
    [CommentAttribute("Periodic strobing during ranging.  During non-ranging slot, it operates in normal mode (default)")]
    PeriodicStrobing = 0x1
}
