namespace VelvaLin.Classification;

using System;

/// <summary>
/// ONU per-rule flags
/// </summary>
[CommentAttribute("ONU per-rule flags")]
[FlagsAttribute]
public enum TkOnuPerRuleFlags : byte
{
    /// <summary>
    /// No flags
    /// </summary>
    [CommentAttribute("No flags")]
    None = 0x0,

    /// <summary>
    /// Volatile rule
    /// </summary>
    [CommentAttribute("The rule is marked as volatile (will not save)")]
    Volatile = 0x1
}
