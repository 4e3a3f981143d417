namespace VelvaLin.Developer;


/// <summary>
/// LUE RAM selector
/// </summary>
[MessageVisibilityAttribute(MessageVisibility.Developer)]
[CommentAttribute("LUE RAM selector")]
public enum LueRamNum : byte
{
    /// <summary>
    /// 3rd stage common linear
    /// </summary>
    [CommentAttribute("")]
    ThirdStageCommonLinearTable = 0x0,

    /// <summary>
    /// 3rd stage index linear
    /// </summary>
    [CommentAttribute("")]
    ThirdStageIndexLinearTable = 0x1,

    /// <summary>
    /// 6th stage common linear
    /// </summary>
    [CommentAttribute("")]
    SixthStageCommonLinearTable = 0x2,

    /// <summary>
    /// 6th stage index linear
    /// </summary>
    [CommentAttribute("")]
    SixthStageIndexLinearTable = 0x3,

    /// <summary>
    /// Binary reserved
    /// </summary>
    [CommentAttribute("")]
    BinaryReserved = 0x0,

    /// <summary>
    /// Main 1
    /// </summary>
    [CommentAttribute("")]
    BinaryMainRAM1 = 0x1,

    /// <summary>
    /// Main 2
    /// </summary>
    [CommentAttribute("")]
    BinaryMainRAM2 = 0x2,

    /// <summary>
    /// Main 3
    /// </summary>
    [CommentAttribute("")]
    BinaryMainRAM3 = 0x3,

    /// <summary>
    /// Main 4
    /// </summary>
    [CommentAttribute("")]
    BinaryMainRAM4 = 0x4,

    /// <summary>
    /// Main standby
    /// </summary>
    [CommentAttribute("")]
    BinaryMainStandbyRAM5 = 0x5,

    /// <summary>
    /// Shadow 1
    /// </summary>
    [CommentAttribute("")]
    BinaryShadowRAM1 = 0x6,

    /// <summary>
    /// Shadow 2
    /// </summary>
    [CommentAttribute("")]
    BinaryShadowRAM2 = 0x7,

    /// <summary>
    /// Shadow 3
    /// </summary>
    [CommentAttribute("")]
    BinaryShadowRAM3 = 0x8,

    /// <summary>
    /// Shadow 4
    /// </summary>
    [CommentAttribute("")]
    BinaryShadowRAM4 = 0x9,

    /// <summary>
    /// Shadow standby RAM
    /// </summary>
    [CommentAttribute("")]
    BinaryShadowStandbyRAM5 = 0xA,

    /// <summary>
    /// Main and shadow RAM1
    /// </summary>
    [CommentAttribute("")]
    BinaryMainAndShadowRAM1 = 0xB,

    /// <summary>
    /// Main and shadow RAM2
    /// </summary>
    [CommentAttribute("")]
    BinaryMainAndShadowRAM2 = 0xC,

    /// <summary>
    /// Main and shadow RAM3
    /// </summary>
    [CommentAttribute("")]
    BinaryMainAndShadowRAM3 = 0xD,

    /// <summary>
    /// Main and shadow RAM4
    /// </summary>
    [CommentAttribute("")]
    BinaryMainAndShadowRAM4 = 0xE,

    /// <summary>
    /// Main and shadow RAM5
    /// </summary>
    [CommentAttribute("")]
    BinaryMainAndShadowRAM5 = 0xF
}
