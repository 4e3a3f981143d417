/*
 * Describes the byte-backed LueRamNum enumeration to the message framework: its names, developer
 * category, and sixteen named byte values for choosing a RAM.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class LueRamNumDescriptor : EnumDescriptor<LueRamNum, Byte>
    {
        public override string ShortName
        {
            get { return "LueRamNum"; }
        }

        public override string LongName
        {
            get { return "Lue Ram Num"; }
        }

        public override string Description
        {
            get { return "LUE RAM selector"; }
        }

        public override ICategory Category
        {
            get { return Categories.Developer; }
        }

        /// <summary>
        /// Returns false, and combining the values bitwise would be ambiguous: 0x0B equals 0x01 OR
        /// 0x02 OR 0x08, yet it names an entry of its own.
        /// </summary>
        public override Boolean Flags
        {
            get { return false; }
        }


        /// <summary>
        /// Builds a fresh 16-entry array per call that covers every value from 0x00 through 0x0F
        /// with no gaps. Any byte whose high four bits are zero maps to a name, and any byte from
        /// 0x10 up does not. Long names insert a space before each capital of the short name, which
        /// is why RAM appears as R A M. Descriptions are all empty.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            return new EnumEntryDescriptor<Byte>[]
            {
                new EnumEntryDescriptor<Byte>("ThirdStageCommonLinearTable", "Third Stage Common Linear Table", "", 0x00),
                new EnumEntryDescriptor<Byte>("BinaryMainRAM1", "Binary Main R A M1", "", 0x01),
                new EnumEntryDescriptor<Byte>("SixthStageCommonLinearTable", "Sixth Stage Common Linear Table", "", 0x02),
                new EnumEntryDescriptor<Byte>("BinaryMainRAM3", "Binary Main R A M3", "", 0x03),
                new EnumEntryDescriptor<Byte>("BinaryMainRAM4", "Binary Main R A M4", "", 0x04),
                new EnumEntryDescriptor<Byte>("BinaryMainStandbyRAM5", "Binary Main Standby R A M5", "", 0x05),
                new EnumEntryDescriptor<Byte>("BinaryShadowRAM1", "Binary Shadow R A M1", "", 0x06),
                new EnumEntryDescriptor<Byte>("BinaryShadowRAM2", "Binary Shadow R A M2", "", 0x07),
                new EnumEntryDescriptor<Byte>("BinaryShadowRAM3", "Binary Shadow R A M3", "", 0x08),
                new EnumEntryDescriptor<Byte>("BinaryShadowRAM4", "Binary Shadow R A M4", "", 0x09),
                new EnumEntryDescriptor<Byte>("BinaryShadowStandbyRAM5", "Binary Shadow Standby R A M5", "", 0x0A),
                new EnumEntryDescriptor<Byte>("BinaryMainAndShadowRAM1", "Binary Main And Shadow R A M1", "", 0x0B),
                new EnumEntryDescriptor<Byte>("BinaryMainAndShadowRAM2", "Binary Main And Shadow R A M2", "", 0x0C),
                new EnumEntryDescriptor<Byte>("BinaryMainAndShadowRAM3", "Binary Main And Shadow R A M3", "", 0x0D),
                new EnumEntryDescriptor<Byte>("BinaryMainAndShadowRAM4", "Binary Main And Shadow R A M4", "", 0x0E),
                new EnumEntryDescriptor<Byte>("BinaryMainAndShadowRAM5", "Binary Main And Shadow R A M5", "", 0x0F)
            };
        }
    }
}
