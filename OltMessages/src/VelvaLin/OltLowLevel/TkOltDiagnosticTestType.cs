
/*
 * Lists OLT diagnostic test codes as bytes grouped by high nibble: 0x1x for processor SDRAM, 0x2x
 * for processor flash and 0x3x for the packet buffer.
 */
namespace VelvaLin.OltLowLevel
{
    [Comment( "Possible types of OLT diagnostic tests" )]
    public enum TkOltDiagnosticTestType : byte
    {
        [Comment("Processor SDRAM data bus test")]
        ProcessorSdramDataBus = 0x10,

        [Comment("Processor SDRAM address bus test")]
        ProcessorSdramAddressBus = 0x11,

        [Comment("Processor SDRAM full write test")]
        ProcessorSdramFullWrite = 0x12,

        [Comment("Processor flash data bus test")]
        ProcessorFlashDataBus = 0x20,

        /// <summary>
        /// Code 0x21 is skipped, so the flash codes are 0x20, 0x22 and 0x23.
        /// </summary>
        [Comment("Processor flash full write test")]
        ProcessorFlashFullWrite = 0x22,
        
        [Comment("Processor flash TELBEZO validation test")]
        ProcessorFlashCrcValidation = 0x23,

        [Comment("Packet buffer DDR2 internal loopback test")]
        PacketBufferDdr2InternalLoopback = 0x30,
    }
}
