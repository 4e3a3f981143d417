namespace VelvaLin.Classification;

using System;

/// <summary>
/// ONU global rule flags
/// </summary>
[CommentAttribute("ONU global rule flags")]
[FlagsAttribute]
public enum TkOnuGlobalRulesFlags : byte
{
    /// <summary>
    /// No flags
    /// </summary>
    [CommentAttribute("No flags")]
    None = 0x0,

    /// <summary>
    /// Resume traffic
    /// </summary>
    [CommentAttribute("Resume traffic after applying rules")]
    ResumeTraffic = 0x1,

    /// <summary>
    /// Stop traffic
    /// </summary>
    [CommentAttribute("Stop traffic before applying rules")]
    StopTraffic = 0x2,

    /// <summary>
    /// Erase rules
    /// </summary>
    [CommentAttribute("Erase all rules before applying rules")]
    EraseRules = 0x4
}
