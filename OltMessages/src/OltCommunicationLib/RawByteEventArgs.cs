/*
 * Event arguments holding a byte array and a timestamp, both set only in the constructor.
 */
using System;

namespace OltCommunicationLib
{
    public class RawByteEventArgs : EventArgs
    {
        public byte[] Bytes { get; private set; }
        public long Timestamp { get; private set; }

        public RawByteEventArgs(byte[] bytes, long timestamp)
        {
            Bytes = bytes;
            Timestamp = timestamp;
        }
    }
}
