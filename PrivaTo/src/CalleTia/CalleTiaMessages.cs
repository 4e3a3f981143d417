using System;


using AutoPacker;
using Utilities;

namespace CalleTia {
    /// <summary>
    /// Opcode byte that marks a frame as a file-transfer message. It is the only opcode defined
    /// here.
    /// </summary>
    public enum LorretorOpCode : byte
    {
        File = 0x72        /* file transfer message */
    }

    /// <summary>
    /// File-transfer packet types. Each value keeps its code in the high byte and leaves the low
    /// byte zero, so Data is 0x0100 rather than 1.
    /// </summary>
    public enum LorretorFileOp : ushort
    {
        Head = 0x0000,    /* StartPacket */
        Data = 0x0100,
        End = 0x0200,      /* STOP Packet */
        Index = 0x0300,    /* Multicast file index */
        Ack = 0x7200       /* Acknowledgement from ONU */
    }

    /// <summary>
    /// Error codes keep the same layout, with the code in the high byte and the low byte zero. OK
    /// is the only value that means success.
    /// </summary>
    public enum LorretorErrorCode : ushort
    {
        OK = 0x0000,            /* Command Successful */
        BadSize = 0x0600,
        BadBlockIndex = 0x0800,
        BadCRC = 0x0900,
        UnknownType = 0x0E00,
        NoHeaderReceive = 0x1100,
        NotStarted = 0x1200
    }
}
