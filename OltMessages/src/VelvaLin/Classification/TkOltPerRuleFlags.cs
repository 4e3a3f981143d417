namespace VelvaLin.Classification;

using System;

/// <summary>
/// OLT per-rule flags
/// </summary>
[CommentAttribute("OLT per-rule flags")]
[FlagsAttribute]
public enum TkOltPerRuleFlags : byte
{
    /// <summary>
    /// No flags
    /// </summary>
    [CommentAttribute("No flags set")]
    None = 0x0,

    /// <summary>
    /// Volatile rule
    /// </summary>
    [CommentAttribute("The rule is marked as volatile (will not save)")]
    Volatile = 0x1
}
