/*
 * Numbers the outcomes a message header can report as 16-bit values, running consecutively from Ok
 * at zero to 0x000F.
 */
namespace OltCommunicationLib
{
    /// <summary>
    /// Return codes that can be returned in a message header.
    /// </summary>
    public enum ReturnCodes : ushort
    {
        Ok = 0x0000,
        CommandNotSupported = 0x0001,
        IdUnknown = 0x0002,
        ParameterOutOfRange = 0x0003,
        CommandFailed = 0x0004,
        NotEnoughResources = 0x0005,
        NotApplicable = 0x0006,
        UnknownError = 0x0007,
        CommandTooShort = 0x0008,
        MoreToCome = 0x0009,
        NoOAMBandwidth = 0x000a,
        NoOnuResponse = 0x000B,
        WrongMode = 0x000C,
        OnuReturnedError = 0x000D,
        MultiPart = 0x000E,
        MultiPartLast = 0x000F,
        /// <summary>
        /// The highest ushort value, set apart from that consecutive range.
        /// </summary>
        Undefined = 0xFFFF,
    }
}
