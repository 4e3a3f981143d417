namespace VelvaLin.Domain;

using System;

/// <summary>
/// Possible options for destination learning behavior
/// </summary>
[FlagsAttribute]
[CommentAttribute("Possible options for destination learning behavior")]
public enum TkDestinationLearningOptions : ushort
{
    /// <summary>
    /// No options
    /// </summary>
    [CommentAttribute("No options")]
    None = 0x0,

    /// <summary>
    /// Overwite
    /// </summary>
    [CommentAttribute("Enable MAC overwrite")]
    MacOverwrite = 0x1,

    /// <summary>
    /// Reserved
    /// </summary>
    [CommentAttribute("Reserved")]
    Reserved = 0x2,

    /// <summary>
    /// L2
    /// </summary>
    [CommentAttribute("Enable L2 learning")]
    L2Learning = 0x4,

    /// <summary>
    /// v4
    /// </summary>
    [CommentAttribute("Enable DHCP v4 learning")]
    DhcpV4Learning = 0x8,

    /// <summary>
    /// v6
    /// </summary>
    [CommentAttribute("Enable DHCP v6 learning")]
    DhcpV6Learning = 0x10,

    /// <summary>
    /// PPPoE
    /// </summary>
    [CommentAttribute("Enable PPPoE learning")]
    PppoeLearning = 0x20,

    /// <summary>
    /// Move
    /// </summary>
    [CommentAttribute("Disable MAC move option")]
    DisableMacMove = 0x40
}
