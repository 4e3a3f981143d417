/*
 * Runs a TFTP upload or download over a caller-supplied delegate that sends one packed frame and
 * returns the reply frame, or null when none came. SendFile and RequestFile reset the shared
 * fields and then loop. In each pass a GetNext method picks the packet for the current state, the
 * frame is sent with up to three tries, the reply is unpacked, and a React method advances the
 * state. The loop ends when the GetNext method returns null in DoneWithTransfer. The nested packet
 * classes write a 16-bit opcode followed by their body, and TftpPacket.Unpack rebuilds them from
 * replies.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Utilities;
using System.IO;

namespace OltCommunicationLib
{
    public class TftpClientAdvanced
    {
        private const int BlockSize = 512;
        /// <summary>
        /// Number of times one frame is passed to frameSender while it keeps returning null; after
        /// that the transfer throws.
        /// </summary>
        private const int NumSendTries = 3;
        /// <summary>
        /// Number of error replies to a read or write request that are absorbed: the request is
        /// re-sent until this many have gone out, and the last error throws.
        /// </summary>
        private const int NumRequestTries = 3;

        /// <summary>
        /// Called synchronously for every frame. A null return means no reply; RequestFile treats a
        /// zero-length array as a reply that carries no packet.
        /// </summary>
        private TftpFrameSender frameSender;

        private State state;
        private String fileName;

        private byte[] bytesToSend;
        /// <summary>
        /// In an upload, the block being sent. In a download, the last block received, which is
        /// also the one acknowledged next. Neither SendFile nor RequestFile resets it.
        /// </summary>
        private UInt16 curBlockNum;

        /// <summary>
        /// Download chunks, indexed by block number minus one; a null entry marks a block not yet
        /// received.
        /// </summary>
        private List<byte[]> chunksReceived;

        /// <summary>
        /// Read or write requests sent in the current transfer; the GetNext methods count them and
        /// the React methods compare the count with NumRequestTries.
        /// </summary>
        private int requestsSent;

        public event EventHandler<TftpBlockChangedEventArgs> BlockChanged;

        public TftpClientAdvanced(TftpFrameSender frameSender)
        {
            if (frameSender == null)
            {
                throw new ArgumentNullException("frameSender");
            }

            this.frameSender = frameSender;
        }

        /// <summary>
        /// Blocks until the upload ends, or throws. fileToSend is kept by reference, and each DATA
        /// packet points into it with an offset and length rather than copying.
        /// </summary>
        public void SendFile(byte[] fileToSend, string fileName)
        {
            state = State.Beginning;
            this.fileName = fileName;

            bytesToSend = fileToSend;

            requestsSent = 0;

            for (TftpPacket packetToSend = GetNextSendPacket();
                packetToSend != null;
                packetToSend = GetNextSendPacket())
            {
                byte[] receivedFrame = null;
                byte[] packedPacketToSend = packetToSend.Pack();

                for (int tries = 0; tries < NumSendTries; tries++)
                {
                    // A reply of any length ends the retries; only null counts as silence.
                    receivedFrame = frameSender(packedPacketToSend);
                    if (receivedFrame != null)
                    {
                        break;
                    }
                }
                if (receivedFrame == null)
                {
                    throw new InvalidOperationException("No OLT response for packet: " + packetToSend.Type);
                }

                // Unpack throws on an unknown opcode, which stops the upload there.
                TftpPacket receivedPacket = TftpPacket.Unpack(receivedFrame);

                ReactToSendResponse(receivedPacket);
            }
        }

        /// <summary>
        /// Returns the DATA payloads joined in block order. The loop ends only when, after the last
        /// short block has been acknowledged, frameSender returns a zero-length frame.
        /// </summary>
        public byte[] RequestFile(string fileName)
        {
            state = State.Beginning;
            this.fileName = fileName;

            chunksReceived = new List<byte[]>();

            requestsSent = 0;

            for (TftpPacket packetToSend = GetNextRequestPacket();
                packetToSend != null;
                packetToSend = GetNextRequestPacket())
            {
                byte[] receivedFrame = null;
                byte[] packedPacketToSend = packetToSend.Pack();

                for (int tries = 0; tries < NumSendTries; tries++)
                {
                    receivedFrame = frameSender(packedPacketToSend);
                    if (receivedFrame != null)
                    {
                        break;
                    }
                }
                if (receivedFrame == null)
                {
                    throw new InvalidOperationException("No OLT response for packet: " + packetToSend.Type);
                }

                // A zero-length reply becomes a null packet, which ReactToRequestResponse treats
                // as the end of the download.
                TftpPacket receivedPacket = (receivedFrame.Length == 0) ? null : TftpPacket.Unpack(receivedFrame);

                ReactToRequestResponse(receivedPacket);
            }

            return GetReceivedFile();
        }

        #region Sending File

        private TftpPacket GetNextSendPacket()
        {
            switch (state)
            {
                case State.Beginning:
                    requestsSent++;
                    return new TftpWriteRequest(fileName);

                case State.Transferring:
                    // Block n starts at (n - 1) * 512. For example, block 3 of a 1100-byte file
                    // starts at 1024 and is cut to 76 bytes. A block that starts at the end of the
                    // data gets length 0, as the second block of a 512-byte file does.
                    int startPosition = (curBlockNum - 1) * BlockSize;

                    int bufferLength = BlockSize;
                    if (startPosition + bufferLength > bytesToSend.Length)
                    {
                        bufferLength = bytesToSend.Length - startPosition;
                    }

                    return new TftpData(curBlockNum, bytesToSend, startPosition, bufferLength);

                case State.DoneWithTransfer:
                    return null;

                default:
                    throw new InvalidOperationException("Unexpected case in TFTP send: " + state);
            }
        }

        private void ReactToSendResponse(TftpPacket packet)
        {
            if (packet is TftpError)
            {
                // While the request is still pending, an error reply is absorbed and the state
                // stays Beginning, so the next GetNextSendPacket re-sends the write request.
                if (state == State.Beginning)
                {
                    if (requestsSent >= NumRequestTries)
                    {
                        throw new InvalidOperationException("TFTP session could not be initiated after " + NumRequestTries + " WRQs");
                    }
                }
                else
                {
                    throw new InvalidOperationException("Received TFTP error packet: " + ((TftpError)packet).ErrorCode);
                }
            }
            else if (packet is TftpAcknowledgement)
            {
                TftpAcknowledgement ack = (TftpAcknowledgement)packet;
                // An ACK for a different block moves the transfer to that block. ACK 0 restarts
                // from Beginning, and ACK n makes the next step send block n + 1, so an ACK for an
                // earlier block rewinds the upload. This step also resyncs a curBlockNum left over
                // from a previous transfer.
                if (curBlockNum != ack.BlockNumber)
                {
                    curBlockNum = ack.BlockNumber;
                    state = (curBlockNum == 0) ? State.Beginning : State.Transferring;
                }

                // ACK 0 to the write request opens the transfer at block 1 and reports 0 blocks
                // done.
                if (state == State.Beginning)
                {
                    state = State.Transferring;
                    curBlockNum = 0x01;
                    OnBlockChanged(new TftpBlockChangedEventArgs(0, GetNumBlocksToSend()));
                }
                else if (state == State.Transferring)
                {
                    int totalNumChunks = GetNumBlocksToSend();
                    // With total = length / 512 + 2, the last data block is number total - 1. For
                    // 1000 bytes total is 3, so the ACK for block 2 finishes the upload. For an
                    // empty file total is 2, so the ACK for the empty block 1 finishes it.
                    if (curBlockNum == totalNumChunks - 1)
                    {
                        state = State.DoneWithTransfer;
                    }
                    else
                    {
                        curBlockNum++;
                        OnBlockChanged(new TftpBlockChangedEventArgs(curBlockNum - 1, totalNumChunks));
                    }
                }
                else
                {
                    throw new InvalidOperationException("Unexpected state");
                }
            }
            else
            {
                throw new InvalidOperationException("Expected ACK packet");
            }
        }

        #endregion

        #region Receiving File

        private TftpPacket GetNextRequestPacket()
        {
            switch (state)
            {
                // Each read request sent counts toward NumRequestTries.
                case State.Beginning:
                    requestsSent++;
                    return new TftpReadRequest(fileName);

                case State.Transferring:
                    // Acknowledges the last block stored, which is block 1 after the first DATA
                    // reply.
                    return new TftpAcknowledgement(curBlockNum);

                case State.DoneWithTransfer:
                    return null;

                default:
                    throw new InvalidOperationException("Unexpected case in TFTP request: " + state);
            }
        }

        private void ReactToRequestResponse(TftpPacket packet)
        {
            // Only an empty reply ends the download, and only if AreAllChunksReceived holds; an
            // empty reply before that throws.
            if (packet == null)
            {
                if (AreAllChunksReceived())
                {
                    state = State.DoneWithTransfer;
                }
                else
                {
                    throw new InvalidOperationException("Unexpected empty TFTP frame");
                }
            }
            else if (packet is TftpError)
            {
                // Before the third read request, an error is absorbed and another read request
                // goes out. After the third, TftpReadRequestFailedException is thrown, which
                // callers can catch apart from the InvalidOperationException used for other
                // failures.
                if (state == State.Beginning)
                {
                    if (requestsSent >= NumRequestTries)
                    {
                        throw new TftpReadRequestFailedException();
                    }
                }
                else
                {
                    throw new InvalidOperationException("Received TFTP error packet: " + ((TftpError)packet).ErrorCode);
                }
            }
            else if (packet is TftpData)
            {
                TftpData data = (TftpData)packet;
                // A repeated block overwrites its earlier chunk, and the state becomes
                // Transferring even on the first reply.
                SetChunkReceived(data.BlockNumber, data.Buffer);
                state = State.Transferring;

                curBlockNum = data.BlockNumber;
            }
            else
            {
                throw new InvalidOperationException("Expected DATA packet");
            }
        }

        #endregion

        private int GetNumBlocksToSend()
        {
            // Floor of length / 512 plus two, so the final short or empty block is counted. An
            // empty file gives 2, and a 512-byte file gives 3.
            return (bytesToSend.Length / BlockSize) + 2;
        }

        private void SetChunkReceived(UInt16 blockNum, byte[] chunk)
        {
            // Pads the list with nulls up to the block's index. For example, storing block 3 into
            // an empty list adds three nulls and then fills index 2. Block 0 gives index -1, which
            // the list indexer rejects with ArgumentOutOfRangeException.
            int index = blockNum - 1;
            while (chunksReceived.Count <= index)
            {
                chunksReceived.Add(null);
            }

            chunksReceived[index] = chunk;
        }

        private bool AreAllChunksReceived()
        {
            if (chunksReceived.Count == 0)
            {
                return false;
            }

            byte[] lastChunk = chunksReceived[chunksReceived.Count - 1];
            // A final chunk of exactly 512 bytes means more may follow. Payloads of 512, 512 and
            // 100 bytes complete the file, while 512 and 512 do not until a zero-length block
            // arrives.
            if (lastChunk == null || lastChunk.Length == BlockSize)
            {
                return false;
            }

            // A null left by an out-of-order block keeps the file incomplete.
            return chunksReceived.TrueForAll(chunk => chunk != null);
        }

        /// <summary>
        /// Chunks are written in list order, which is block order.
        /// </summary>
        private byte[] GetReceivedFile()
        {
            MemoryStream ms = new MemoryStream();
            foreach (byte[] chunk in chunksReceived)
            {
                ms.Write(chunk, 0, chunk.Length);
            }
            return ms.ToArray();
        }

        /// <summary>
        /// Within this class it is called only from ReactToSendResponse, so downloads raise no
        /// BlockChanged events.
        /// </summary>
        protected void OnBlockChanged(TftpBlockChangedEventArgs e)
        {
            if (BlockChanged != null)
            {
                BlockChanged(this, e);
            }
        }

        #region TFTP packets

        private abstract class TftpPacket
        {
            public TftpPacketType Type { get; private set; }

            public TftpPacket(TftpPacketType type)
            {
                Type = type;
            }

            /// <summary>
            /// Each packet starts with its 16-bit opcode, followed by the subclass body written by
            /// PackInner.
            /// </summary>
            public byte[] Pack()
            {
                MemoryStream stream = new MemoryStream();
                BigEndianBinaryWriter writer = new BigEndianBinaryWriter(stream);

                writer.Write((ushort)Type);
                PackInner(writer);

                return stream.ToArray();
            }
            protected abstract void PackInner(BinaryWriter writer);

            /// <summary>
            /// Reads the opcode and lets the matching subclass constructor read the rest; an
            /// unknown opcode throws.
            /// </summary>
            public static TftpPacket Unpack(byte[] packet)
            {
                MemoryStream stream = new MemoryStream(packet);
                BigEndianBinaryReader reader = new BigEndianBinaryReader(stream);

                TftpPacketType packetType = (TftpPacketType)reader.ReadUInt16();
                switch (packetType)
                {
                    case TftpPacketType.ReadRequest:
                        return new TftpReadRequest(reader);

                    case TftpPacketType.WriteRequest:
                        return new TftpWriteRequest(reader);

                    case TftpPacketType.Acknowledgment:
                        return new TftpAcknowledgement(reader);

                    case TftpPacketType.Data:
                        return new TftpData(reader);

                    case TftpPacketType.Error:
                        return new TftpError(reader);
                }

                throw new InvalidOperationException("Unexpected TFTP packet type: " + packetType);
            }
        }

        private class TftpReadRequest : TftpPacket
        {
            public string FileName { get; private set; }

            public TftpReadRequest(string fileName)
                : base(TftpPacketType.ReadRequest)
            {
                FileName = fileName;
            }

            /// <summary>
            /// Reads bytes up to the first zero as the file name, one char per byte; the mode
            /// string that follows is left unread.
            /// </summary>
            public TftpReadRequest(BinaryReader reader)
                : base(TftpPacketType.ReadRequest)
            {
                StringBuilder sb = new StringBuilder();
                while (true)
                {
                    byte c = reader.ReadByte();
                    if (c == 0)
                    {
                        break;
                    }
                    sb.Append((char)c);
                }
                FileName = sb.ToString();
            }

            protected override void PackInner(BinaryWriter writer)
            {
                // The body is the file name, a zero byte, "octet" and a zero byte, in ASCII;
                // Encoding.ASCII turns any non-ASCII character in the name into '?'.
                writer.Write(Encoding.ASCII.GetBytes(FileName + "\0" + "octet" + "\0"));
            }
        }

        private class TftpWriteRequest : TftpPacket
        {
            public string FileName { get; private set; }

            public TftpWriteRequest(string fileName)
                : base(TftpPacketType.WriteRequest)
            {
                FileName = fileName;
            }

            public TftpWriteRequest(BinaryReader reader)
                : base(TftpPacketType.WriteRequest)
            {
                StringBuilder sb = new StringBuilder();
                while (true)
                {
                    byte c = reader.ReadByte();
                    if (c == 0)
                    {
                        break;
                    }
                    sb.Append((char)c);
                }
                FileName = sb.ToString();
            }

            /// <summary>
            /// Same body as TftpReadRequest; only the opcode written by Pack differs.
            /// </summary>
            protected override void PackInner(BinaryWriter writer)
            {
                writer.Write(Encoding.ASCII.GetBytes(FileName + "\0" + "octet" + "\0"));
            }
        }

        private class TftpAcknowledgement : TftpPacket
        {
            public UInt16 BlockNumber { get; private set; }

            public TftpAcknowledgement(UInt16 blockNumber)
                : base(TftpPacketType.Acknowledgment)
            {
                BlockNumber = blockNumber;
            }

            public TftpAcknowledgement(BinaryReader reader)
                : base(TftpPacketType.Acknowledgment)
            {
                BlockNumber = reader.ReadUInt16();
            }

            protected override void PackInner(BinaryWriter writer)
            {
                writer.Write(BlockNumber);
            }
        }

        /// <summary>
        /// An outgoing block points into the whole file through a start and a length; an incoming
        /// block owns a buffer that holds exactly its payload.
        /// </summary>
        private class TftpData : TftpPacket
        {
            public UInt16 BlockNumber { get; private set; }
            public byte[] Buffer { get; private set; }
            public int BufferStart { get; private set; }
            public int BufferLength { get; private set; }

            public TftpData(UInt16 blockNum, byte[] buffer, int bufferStart, int bufferLength)
                : base(TftpPacketType.Data)
            {
                BlockNumber = blockNum;
                Buffer = buffer;
                BufferStart = bufferStart;
                BufferLength = bufferLength;
            }

            public TftpData(BinaryReader reader)
                : base(TftpPacketType.Data)
            {
                BlockNumber = reader.ReadUInt16();
                // Everything after the block number is payload, so a zero-length payload yields an
                // empty buffer.
                Buffer = reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position));
                BufferStart = 0;
                BufferLength = Buffer.Length;
            }

            protected override void PackInner(BinaryWriter writer)
            {
                writer.Write(BlockNumber);
                writer.Write(Buffer, BufferStart, BufferLength);
            }
        }

        public enum TftpPacketType : ushort
        {
            ReadRequest = 1,
            WriteRequest = 2,
            Data = 3,
            Acknowledgment = 4,
            Error = 5
        }

        /// <summary>
        /// Values run from 0 to 7 in declaration order, matching the TFTP error codes.
        /// </summary>
        private enum TftpErrorCode : ushort
        {
            Undefined, FileNotFound, AccessViolation, DiskFull, IllegalOperation, UnknownTid, FileAlreadyExists, NoSuchUser
        }

        private class TftpError : TftpPacket
        {
            public TftpErrorCode ErrorCode { get; private set; }

            public TftpError(TftpErrorCode errorCode)
                : base(TftpPacketType.Error)
            {
                ErrorCode = errorCode;
            }

            /// <summary>
            /// Reads only the error code; any message text that follows stays unread.
            /// </summary>
            public TftpError(BinaryReader reader)
                : base(TftpPacketType.Error)
            {
                ErrorCode = (TftpErrorCode)reader.ReadUInt16();
            }

            protected override void PackInner(BinaryWriter writer)
            {
                writer.Write((ushort)ErrorCode);
            }
        }

        #endregion

        /// <summary>
        /// Shared by upload and download: Beginning sends a request, Transferring moves blocks, and
        /// DoneWithTransfer ends the loop.
        /// </summary>
        private enum State
        {
            Beginning, Transferring, DoneWithTransfer
        }
    }
}
