namespace VelvaLin.Classification;

using System;

/// <summary>
/// OLT global rule flags
/// </summary>
[CommentAttribute("OLT global rules flags")]
[FlagsAttribute]
public enum TkOltGlobalRulesFlags : byte
{
    /// <summary>
    /// No flags
    /// </summary>
    [CommentAttribute("No flags set")]
    None = 0x0
}
