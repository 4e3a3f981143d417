using System;

namespace Utilities
{
    [Flags]
    public enum ChipTypes : long
    {
        /// <summary>
        /// None is zero, so a bitwise test against None is always false; test membership with
        /// (value &amp; mask) != 0.
        /// </summary>
        None = 0x00,
        ASIC_3701X = 0x00000001,
        ASIC_3701Y = 0x00000002,
        ASIC_3711X = 0x00000004,
        ASIC_3711Y = 0x00000008,
        ASIC_3721 = 0x00000010,
        ASIC_3711 = 0x00000020,
        ASIC_3701 = 0x00000040,
        ASIC_3711Z = 0x00000080,
        ASIC_3713 = 0x00000100,
        ASIC_3714 = 0x00000200,
        ASIC_3723 = 0x00000400,
        FPGA_3723 = 0x00000800,
        ASIC_4D13 = 0x00001000,
        ASIC_4D14 = 0x00002000,
        ASIC_4D15 = 0x00004000,
        ASIC_4315 = 0x00008000,
        ASIC_21C2 = 0x00010000,
        ASIC_3715 = 0x00020000,
        ASIC_6D15 = 0x00040000,
        ONU_4701 = 0x00080000,
        OLT_4730 = 0x00100000,
        UnknownOnuType = 0x00200000,
        /// <summary>
        /// Chip names OltMessages uses (ManagementOnu.OnuMaxLinks). TK3713 and TK3723 are the same chips
        /// as ASIC_3713 and ASIC_3723; the others are bits of their own, above UnknownOnuType,
        /// which is why the enum is 64-bit.
        /// </summary>
        TK3713 = ASIC_3713,
        TK3723 = ASIC_3723,
        LynstarOnu1 = 0x00400000,
        LynstarOnu4 = 0x00800000,
        LynstarOnu6 = 0x01000000,
        TK3733 = 0x02000000,
        TK3723R = 0x04000000,
        TK3723BC = 0x08000000,
        TK3751BC = 0x10000000,
        TK3753BC = 0x20000000,
        TK3731BCT = 0x40000000,
        TK3733BCR = 0x80000000,
        TK3751BCR = 0x100000000,
        TK3711BCA = 0x200000000,
        /// <summary>
        /// Any_ and ASIC_Any masks with the same bits are equal values, so enum names and parsing
        /// may show either name for that value.
        /// </summary>
        ASIC_Any3711 = ASIC_3711X | ASIC_3711Y | ASIC_3711 | ASIC_3711Z,
        ASIC_Any3701 = ASIC_3701X | ASIC_3701Y | ASIC_3701,
        ASIC_Any3701Or11 = ASIC_Any3711 | ASIC_Any3701,
        Any_3701 = ASIC_3701X | ASIC_3701Y | ASIC_3701,
        Any_3711 = ASIC_3711X | ASIC_3711Y | ASIC_3711 | ASIC_3711Z,
        Any_3713 = ASIC_3713,
        Any_3714 = ASIC_3714,
        Any_4315 = ASIC_4315,
        Any_4D13 = ASIC_4D13,
        Any_4D14 = ASIC_4D14,
        Any_4D15 = ASIC_4D15,
        Any_3715 = ASIC_3715,
        Any_6D15 = ASIC_6D15,
        Any_4701 = ONU_4701,
        /// <summary>
        /// All with the 3701 bits cleared, so a test tagged Not_3701 matches every other chip
        /// including UnknownOnuType.
        /// </summary>
        Not_3701 = All & (~Any_3701),
        Not_3711 = All & (~Any_3711),
        Any_Switch = Any_4D13 | Any_4D14 | Any_4D15 | Any_6D15,
        Not_Switch = All & (~Any_Switch),
        /// <summary>
        /// Groups the 3714, 4315 and 3715 bits; a chip outside this mask is not treated as a 2-gig
        /// ONU.
        /// </summary>
        All_2GigOnus = Any_3714 | Any_4315 | Any_3715,
        /// <summary>
        /// All is the 34 low bits (0x3FFFFFFFF), exactly covering every single chip flag up to
        /// TK3711BCA; a new flag above 0x200000000 must widen All or the Not_ masks will
        /// silently drop it.
        /// </summary>
        All = 0x3FFFFFFFF

    }
}
