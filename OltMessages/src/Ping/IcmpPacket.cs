/*
 * Holds the header fields and data of an ICMP packet as plain public fields with no logic.
 */
using System;
using System.Net.Sockets;

namespace Ping
{
    public class IcmpPacket
    {
        #region Fields
        public byte Type;
        public byte SubCode;
        public UInt16 CheckSum;
        public UInt16 Identifier;
        public UInt16 SequenceNumber;
        public byte[] Data;
        #endregion
    }
}
