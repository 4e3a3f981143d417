namespace VelvaLin.Igmp;

using System;

/// <summary>
/// IGMP port bitmap to use for UNI ports
/// </summary>
[FlagsAttribute]
[CommentAttribute("IGMP port bitmap to use for UNI ports")]
public enum TkOnuIgmpPortBitmap : byte
{
    /// <summary>
    /// UNI port 1
    /// </summary>
    [CommentAttribute("UNI port 1")]
    Port1 = 0x1,

    /// <summary>
    /// UNI port 2
    /// </summary>
    [CommentAttribute("UNI port 2")]
    Port2 = 0x2,

    /// <summary>
    /// UNI port 3
    /// </summary>
    [CommentAttribute("UNI port 3")]
    Port3 = 0x4,

    /// <summary>
    /// UNI port 4
    /// </summary>
    [CommentAttribute("UNI port 4")]
    Port4 = 0x8,

    /// <summary>
    /// UNI port 5
    /// </summary>
    [CommentAttribute("UNI port 5")]
    Port5 = 0x10,

    /// <summary>
    /// UNI port 6
    /// </summary>
    [CommentAttribute("UNI port 6")]
    Port6 = 0x20,

    /// <summary>
    /// UNI port 7
    /// </summary>
    [CommentAttribute("UNI port 7")]
    Port7 = 0x40,

    /// <summary>
    /// UNI port 8
    /// </summary>
    [CommentAttribute("UNI port 8")]
    Port8 = 0x80
}
