using Utilities;

namespace PcHostGui.Templates
{
    /// <summary>
    /// Chip IDs as the devices report them (the part number in hex, as in Utilities.ChipLoadIds).
    /// </summary>
    public static class ChipIds
    {
        public const ushort TK3701 = (ushort)ChipLoadIds.Tk3701;
        public const ushort TK3711 = (ushort)ChipLoadIds.Tk3711;
        public const ushort TK3721 = (ushort)ChipLoadIds.Tk3721;
        public const ushort TK3713 = (ushort)ChipLoadIds.Tk3713;
    }

    /// <summary>
    /// Chip version words that GetChipType names. The tree does not record these four values
    /// (only the neighbouring TK3701X 0xF0030130 and TK3711Z 0xA0050510 appear, as literals), so
    /// they hold values no chip reports: those versions are shown without a chip type until the
    /// real words are filled in.
    /// </summary>
    public static class ChipVersions
    {
        public const uint TK3701_TKY = 0xFFFFFFF0;
        public const uint TK3711_TKY = 0xFFFFFFF1;
        public const uint TK3721_TKYE_B0 = 0xFFFFFFF2;
        public const uint TK3713 = 0xFFFFFFF3;
    }
}
