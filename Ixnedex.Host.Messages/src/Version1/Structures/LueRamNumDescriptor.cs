/*
 * Supplies the message framework with the entries of the LueRamNum enumeration, stored as a byte
 * and filed under the Developer category. Each entry pairs the member name with a display name
 * split into words, an empty description and its byte value.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    internal class LueRamNumDescriptor : EnumDescriptor<LueRamNum, byte>
    {
        public LueRamNumDescriptor()
            : base("LueRamNum", "Lue Ram Num", "", Categories.Developer, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Builds a new array on each call with sixteen entries whose values run from 0 through
            // 15 in order, with no gaps or repeats. For example, BinaryShadowRAM1 maps to 6 and
            // BinaryMainAndShadowRAM5 maps to 15. The display strings split names at capitals, so
            // RAM1 shows as R A M1.
            return new EnumEntryDescriptor<byte>[]
                       { 
                         new EnumEntryDescriptor<byte>("ThirdStageCommonLinearTable", "Third Stage Common Linear Table", "", (byte)0), 
                         new EnumEntryDescriptor<byte>("BinaryMainRAM1", "Binary Main R A M1", "", (byte)1), 
                         new EnumEntryDescriptor<byte>("SixthStageCommonLinearTable", "Sixth Stage Common Linear Table", "", (byte)2), 
                         new EnumEntryDescriptor<byte>("BinaryMainRAM3", "Binary Main R A M3", "", (byte)3), 
                         new EnumEntryDescriptor<byte>("BinaryMainRAM4", "Binary Main R A M4", "", (byte)4), 
                         new EnumEntryDescriptor<byte>("BinaryMainStandbyRAM5", "Binary Main Standby R A M5", "", (byte)5), 
                         new EnumEntryDescriptor<byte>("BinaryShadowRAM1", "Binary Shadow R A M1", "", (byte)6), 
                         new EnumEntryDescriptor<byte>("BinaryShadowRAM2", "Binary Shadow R A M2", "", (byte)7), 
                         new EnumEntryDescriptor<byte>("BinaryShadowRAM3", "Binary Shadow R A M3", "", (byte)8), 
                         new EnumEntryDescriptor<byte>("BinaryShadowRAM4", "Binary Shadow R A M4", "", (byte)9), 
                         new EnumEntryDescriptor<byte>("BinaryShadowStandbyRAM5", "Binary Shadow Standby R A M5", "", (byte)10), 
                         new EnumEntryDescriptor<byte>("BinaryMainAndShadowRAM1", "Binary Main And Shadow R A M1", "", (byte)11), 
                         new EnumEntryDescriptor<byte>("BinaryMainAndShadowRAM2", "Binary Main And Shadow R A M2", "", (byte)12), 
                         new EnumEntryDescriptor<byte>("BinaryMainAndShadowRAM3", "Binary Main And Shadow R A M3", "", (byte)13), 
                         new EnumEntryDescriptor<byte>("BinaryMainAndShadowRAM4", "Binary Main And Shadow R A M4", "", (byte)14), 
                         new EnumEntryDescriptor<byte>("BinaryMainAndShadowRAM5", "Binary Main And Shadow R A M5", "", (byte)15)
                       };
        }
    }
}
