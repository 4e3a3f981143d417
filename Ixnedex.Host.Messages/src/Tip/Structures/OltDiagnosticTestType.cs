/*
 * One-byte test code whose high nibble groups the tests: 0x1x for SDRAM, 0x2x for flash and 0x3x
 * for the packet buffer. 0x21 has no member.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OltDiagnosticTestType : byte
    {
        ProcessorSdramDataBus = 0x10,
        ProcessorSdramAddressBus = 0x11,
        ProcessorSdramFullWrite = 0x12,

        ProcessorFlashDataBus = 0x20,
        ProcessorFlashFullWrite = 0x22,
        ProcessorFlashCrcValidation = 0x23,

        PacketBufferDdr2InternalLoopback = 0x30
    }
}
