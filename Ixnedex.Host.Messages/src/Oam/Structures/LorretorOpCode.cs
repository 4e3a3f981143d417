/*
 * One-byte opcodes that choose the kind of Lorretor message.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum LorretorOpCode : byte
    {
        /// <summary>
        /// Codes run from 0x70 to 0x75 and from 0x80 to 0x8C, with nothing between 0x76 and 0x7F;
        /// MagicNumber at 0xFF stands apart from both ranges.
        /// </summary>
        SetAlarmThresholds = 0x70,
        ReRegister = 0x71,
        FirmwareUpdate = 0x72,
        /// <summary>
        /// A request and its response take adjacent codes, here and for UniPortStatus and Ping.
        /// </summary>
        GetOnuVersionsRequest = 0x73,
        GetOnuVersionsResponse = 0x74,
        RemoteAccess = 0x75,
        Acknowledge = 0x80,
        AuthenticateOnu = 0x81,
        TurnOnuInToOffMode = 0x82,
        IgmpSnoopingPackets = 0x83,
        UniPortStatusRequest = 0x84,
        UniPortStatusResponse = 0x85,
        UniPortConfigure = 0x86,
        EncryptionEnableDisable = 0x87,
        EncryptionKey = 0x88,
        ThresholdReportValues = 0x89,
        PhyLoopBackControl = 0x8A,
        PingRequest = 0x8B,
        PingResponse = 0x8C,
        MagicNumber = 0xFF,
    }
}
