/*
 * Describes the OLT diagnostic test types to the message framework as a plain, non-flag
 * enumeration carried in one Byte, under the OltLowLevel category. The test request and test
 * result structures in this namespace hold one of these values as their first byte on the wire.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OltDiagnosticTestTypeDescriptor : EnumDescriptor<OltDiagnosticTestType, Byte>
    {
        public override String ShortName { get { return "OltDiagnosticTestType"; } }
        public override String LongName { get { return "OLT Diagnostic Test Type"; } }
        public override String Description { get { return "Possible types of OLT diagnostic tests"; } }
        /// <summary>
        /// OltLowLevel is the same category the diagnostic request and result structures use, which
        /// keeps the test types grouped with them.
        /// </summary>
        public override ICategory Category { get { return Tip.Categories.OltLowLevel; } }
        /// <summary>
        /// False means one test type per value; the entries are distinct codes, not bits that
        /// combine.
        /// </summary>
        public override Boolean Flags { get { return false; } }
        /// <summary>
        /// Returns a fresh array of seven named entries on each call.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            // The values are not contiguous: processor SDRAM tests take 0x10 to 0x12, processor
            // flash tests take 0x20, 0x22 and 0x23, and the packet buffer test takes 0x30. A byte
            // such as 0x21 or 0x00 has no named entry here, though the request and result
            // structures will still unpack it.
            return new[]
            {
                new EnumEntryDescriptor<Byte>("ProcessorSdramDataBus",	/* ShortName   */
                                              "Processor Sdram Data Bus", /* LongName    */
                                              "Processor SDRAM data bus test", /* Description */
                                              0x10), /* Value       */
                new EnumEntryDescriptor<Byte>("ProcessorSdramAddressBus",	/* ShortName   */
                                              "Processor Sdram Address Bus", /* LongName    */
                                              "Processor SDRAM address bus test", /* Description */
                                              0x11), /* Value       */
                new EnumEntryDescriptor<Byte>("ProcessorSdramFullWrite",	/* ShortName   */
                                              "Processor Sdram Full Write", /* LongName    */
                                              "Processor SDRAM full write test", /* Description */
                                              0x12), /* Value       */
                new EnumEntryDescriptor<Byte>("ProcessorFlashDataBus",	/* ShortName   */
                                              "Processor Flash Data Bus", /* LongName    */
                                              "Processor flash data bus test", /* Description */
                                              0x20), /* Value       */
                new EnumEntryDescriptor<Byte>("ProcessorFlashFullWrite",	/* ShortName   */
                                              "Processor Flash Full Write", /* LongName    */
                                              "Processor flash full write test", /* Description */
                                              0x22), /* Value       */
                new EnumEntryDescriptor<Byte>("ProcessorFlashCrcValidation",	/* ShortName   */
                                              "Processor Flash Crc Validation", /* LongName    */
                                              "Processor flash TELBEZO validation test", /* Description */
                                              0x23), /* Value       */
                new EnumEntryDescriptor<Byte>("PacketBufferDdr2InternalLoopback",	/* ShortName   */
                                              "Packet Buffer Ddr2 Internal Loopback", /* LongName    */
                                              "Packet buffer DDR2 internal loopback test", /* Description */
                                              0x30), /* Value       */
            };
        }
    };
}
