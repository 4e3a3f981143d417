/*
 * Runs TFTP transfers to and from an ONU over a caller-supplied frame sender, which sends one
 * packed packet and returns the raw reply. SendFile and RequestFile first reset the shared
 * per-transfer fields and then loop. In each round a GetNext method picks the next packet from
 * state and curBlockNum, and the packet is sent with up to three tries while the reply is null. A
 * React method then parses the reply and moves the state from Beginning through Transferring to
 * DoneWithTransfer. Writes send a WRQ and then DATA blocks cut from the file array; reads send an
 * RRQ and then ACKs, storing DATA blocks by number until an empty reply follows a short last
 * block.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Utilities;

namespace Ixnedex.Host.HostLibs
{
    public class TftpClient
    {
        /// <summary>
        /// Beginning sends the request (WRQ or RRQ) and Transferring moves data blocks.
        /// DoneWithTransfer makes the GetNext methods return null, which ends the transfer loop.
        /// </summary>
        enum State
        {
            Beginning,
            Transferring,
            DoneWithTransfer
        }

        /// <summary>
        /// Implicit numbering gives opcodes 1 to 5. Pack writes the value as the packet's first two
        /// bytes, and Unpack dispatches on it.
        /// </summary>
        enum TftpPacketType : ushort
        {
            ReadRequest = 1,
            WriteRequest,
            Data,
            Acknowledgment,
            Error
        }

        /// <summary>
        /// Implicit numbering gives codes 0 to 7. They are carried in error packets and appear in
        /// exception messages.
        /// </summary>
        enum TftpErrorCode : ushort
        {
            Undefined,
            FileNotFound,
            AccessViolation,
            DiskFull,
            IllegalOperation,
            UnknownTid,
            FileAlreadyExists,
            NoSuchUser
        }

        /// <summary>
        /// Fired when a block is successfully read or sent.
        /// </summary>
        public event EventHandler<TftpBlockChangedEventArgs> BlockChanged;

        /// <summary>
        /// Number of sends of one packet while the frame sender keeps returning null; after the
        /// last null reply the transfer throws.
        /// </summary>
        private const int NumSendTries = 3;
        /// <summary>
        /// Number of requests (WRQ or RRQ) allowed while error replies come back in the Beginning
        /// state; an error after the third request ends the transfer.
        /// </summary>
        private const int NumRequestTries = 3;

        private TftpFrameSender frameSender;

        private int blockSize = DefaultBlockSize;
        public const int DefaultBlockSize = 512;
        /// <summary>
        /// Sets both the chunk size used for sends and the full-block length that reads compare
        /// against to spot the last block. The requests carry no block size option, so this value
        /// has to match the block size the peer uses.
        /// </summary>
        public int BlockSize
        {
            get
            {
                return blockSize;
            }
            set
            {
                blockSize = value;
            }
        }

        private State state;

        private string fileName;

        private byte[] bytesToSend;
        /// <summary>
        /// During a send, this is the block to send next, driven by the peer's ACKs. During a read,
        /// it is the number of the last DATA block received, which the next ACK carries. Neither
        /// public method resets it.
        /// </summary>
        private ushort curBlockNum;

        /// <summary>
        /// Received payloads indexed by block number minus one; a null entry marks a block not yet
        /// seen.
        /// </summary>
        private List<byte[]> chunksReceived;

        /// <summary>
        /// Requests sent in the current transfer, compared against NumRequestTries.
        /// </summary>
        private int requestsSent;

        /// <param name="frameSender">Method to send a frame to the OLT and return the response.</param>
        public TftpClient(TftpFrameSender frameSender)
        {
            if (frameSender == null)
            {
                throw new ArgumentNullException("frameSender");
            }

            this.frameSender = frameSender;
        }

        /// <summary>
        /// Transfers a file to an ONU.
        /// </summary>
        public void SendFile(byte[] fileToSend, string fileName)
        {
            // Resetting these fields lets one instance run transfers one after another. The file
            // array is held by reference and sliced into blocks as they go out.
            this.state = State.Beginning;
            this.fileName = fileName;
            this.bytesToSend = fileToSend;
            this.requestsSent = 0;

            TftpPacket packet;
            while ((packet = GetNextSendPacket()) != null)
            {
                byte[] responsePacket = null;

                byte[] packedPacket = packet.Pack();

                // Retry a couple times.
                for (int i = 0; i < NumSendTries; i++)
                {
                    // A null reply counts as no response and is retried. Any non-null reply,
                    // including an error packet, ends the retries.
                    responsePacket = frameSender(packedPacket);
                    if (responsePacket != null)
                        break;
                }

                if (responsePacket == null)
                {
                    throw new InvalidOperationException("No OLT response for packet: " + packet.Type);
                }

                // Every reply drives the state machine. An error reply in Beginning leaves the
                // state unchanged, so the loop sends another WRQ.
                ReactToSendResponse(TftpPacket.Unpack(responsePacket));
            }
        }

        /// <summary>
        /// Reads a file from an ONU.
        /// </summary>
        public byte[] RequestFile(string fileName)
        {
            this.state = State.Beginning;
            this.fileName = fileName;
            this.chunksReceived = new List<byte[]>();
            this.requestsSent = 0;

            TftpPacket packet;
            while ((packet = GetNextRequestPacket()) != null)
            {
                byte[] responsePacketRaw = null;

                byte[] packedPacket = packet.Pack();

                // Retry a couple times.
                for (int i = 0; i < NumSendTries; i++)
                {
                    responsePacketRaw = frameSender(packedPacket);
                    if (responsePacketRaw != null)
                        break;
                }

                if (responsePacketRaw == null)
                {
                    throw new InvalidOperationException("No OLT response for packet: " + packet.Type);
                }

                // A zero-length reply is how the end of a read shows up. It becomes null here, and
                // ReactToRequestResponse accepts it only once every block through a short last one
                // has arrived.
                TftpPacket responsePacket =
                    (responsePacketRaw.Length == 0) ? null : TftpPacket.Unpack(responsePacketRaw);

                ReactToRequestResponse(responsePacket);
            }

            // Reached only in DoneWithTransfer, which AreAllChunksReceived allows only when no
            // chunk is missing.
            return GetReceivedFile();
        }

        #region Private methods
        private TftpPacket GetNextSendPacket()
        {
            switch (this.state)
            {
                case State.Beginning:
                    requestsSent++;
                    return new TftpWriteRequest(this.fileName);

                case State.Transferring:
                    // Block n starts at (n - 1) * BlockSize, and the last block is clipped to the
                    // bytes left, which can be zero. With 1300 bytes and 512-byte blocks, block 3
                    // starts at 1024 and carries 276 bytes; with 1024 bytes, block 3 carries none.
                    int chunkStartPos = (this.curBlockNum - 1) * BlockSize;
                    int chunkLength = BlockSize;

                    if (chunkStartPos + chunkLength > this.bytesToSend.Length)
                    {
                        chunkLength = this.bytesToSend.Length - chunkStartPos;
                    }

                    return new TftpData(curBlockNum, bytesToSend, chunkStartPos, chunkLength);

                case State.DoneWithTransfer:
                    return null;

                default:
                    throw new InvalidOperationException("Unexpected case in TFTP send: " + this.state);
            }
        }

        /// <summary>
        /// Errors during the request phase are tolerated until NumRequestTries WRQs have gone out,
        /// after which the transfer fails. Errors after that point fail the transfer at once, and
        /// any other non-ACK reply also throws.
        /// </summary>
        private void ReactToSendResponse(TftpPacket packet)
        {
            if (packet is TftpError)
            {
                if (state == State.Beginning)
                {
                    if (requestsSent >= NumRequestTries)
                    {
                        throw new InvalidOperationException("TFTP session could not be initiated after " +
                            NumRequestTries + " WRQs");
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

                // The peer's ACK number takes priority over the local count. If the two differ,
                // curBlockNum jumps to the ACK number and the code below acts as if that block was
                // just acknowledged. For example, an ACK of 1 while curBlockNum is 3 makes block 2
                // the next one sent. An ACK of 0 puts the client back in Beginning.
                if (this.curBlockNum != ack.BlockNumber)
                {
                    this.curBlockNum = ack.BlockNumber;

                    this.state = (this.curBlockNum == 0) ? State.Beginning : State.Transferring;
                }

                // An ACK of 0 for the WRQ starts data at block 1 and reports progress 0.
                if (this.state == State.Beginning)
                {
                    this.state = State.Transferring;
                    this.curBlockNum = 1;
                    OnBlockChanged(new TftpBlockChangedEventArgs(0, GetNumBlocksToSend()));
                }
                else if (this.state == State.Transferring)
                {
                    int numBlocks = GetNumBlocksToSend();

                    // numBlocks - 1 is the last data block, so its ACK ends the send without a
                    // progress event. Earlier ACKs advance to the next block and report the
                    // acknowledged block number, for example 1 of 4 after block 1 of a 1300-byte
                    // file.
                    if (this.curBlockNum == numBlocks - 1)
                    {
                        this.state = State.DoneWithTransfer;
                    }
                    else
                    {
                        this.curBlockNum++;
                        OnBlockChanged(new TftpBlockChangedEventArgs(this.curBlockNum - 1, numBlocks));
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

        private TftpPacket GetNextRequestPacket()
        {
            switch (this.state)
            {
                case State.Beginning:
                    requestsSent++;
                    return new TftpReadRequest(this.fileName);

                // After the first DATA block, each round ACKs the last block received. The peer's
                // reply is then the following block or, after a short last block, an empty frame.
                case State.Transferring:
                    return new TftpAcknowledgement(this.curBlockNum);

                case State.DoneWithTransfer:
                    return null;

                default:
                    throw new InvalidOperationException("Unexpected case in TFTP request: " + this.state);
            }
        }

        /// <summary>
        /// An empty frame ends the read only when AreAllChunksReceived holds; otherwise it throws.
        /// Error replies in Beginning let the loop resend the RRQ until NumRequestTries have gone
        /// out, and then TftpReadRequestFailedException is thrown. Later errors and non-DATA
        /// replies throw InvalidOperationException.
        /// </summary>
        private void ReactToRequestResponse(TftpPacket packet)
        {
            if (packet == null)
            {
                if (AreAllChunksReceived())
                {
                    this.state = State.DoneWithTransfer;
                }
                else
                {
                    throw new InvalidOperationException("Unexpected empty TFTP frame");
                }
            }
            else if (packet is TftpError)
            {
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
                // Blocks are stored by their own number, so a repeated block overwrites its own
                // slot and blocks may arrive out of order. curBlockNum follows the last block
                // received, not the highest.
                SetChunkReceived(data.BlockNumber, data.Buffer);
                this.state = State.Transferring;
                this.curBlockNum = data.BlockNumber;
            }
            else
            {
                throw new InvalidOperationException("Expected DATA packet");
            }
        }

        private int GetNumBlocksToSend()
        {
            // This is the number of data blocks, counting the short or empty last one, plus one.
            // With 1300 bytes and blocks of 512 it gives 3 + 1 = 4, and block 3 is the last one
            // sent. An empty file gives 1 + 1 = 2, so its single empty block 1 is the last one.
            return (this.bytesToSend.Length / this.BlockSize) + 2;
        }

        /// <summary>
        /// Pads the list with nulls up to the block's slot, so if block 5 arrives first the list
        /// holds four nulls and then the chunk. Block numbers must be at least 1: block 0 gives
        /// index -1, and the list indexer throws.
        /// </summary>
        private void SetChunkReceived(ushort blockNum, byte[] chunk)
        {
            int pos = blockNum - 1;
            
            while (this.chunksReceived.Count <= pos)
            {
                this.chunksReceived.Add(null);
            }

            this.chunksReceived[pos] = chunk;
        }

        /// <summary>
        /// A read counts as complete when the last stored block is shorter than BlockSize and no
        /// earlier slot is null. A full-size last block means more may follow. A file whose size is
        /// an exact multiple of BlockSize therefore needs the trailing empty block of length 0
        /// before this returns true.
        /// </summary>
        private bool AreAllChunksReceived()
        {
            if (this.chunksReceived.Count == 0)
            {
                return false;
            }

            byte[] lastChunk = this.chunksReceived[this.chunksReceived.Count - 1];

            if (lastChunk == null || lastChunk.Length == this.BlockSize)
            {
                return false;
            }

            return this.chunksReceived.TrueForAll(chunk => chunk != null);
        }

        /// <summary>
        /// Concatenates the chunks in block order, which needs every slot to be non-null, as
        /// AreAllChunksReceived ensures.
        /// </summary>
        private byte[] GetReceivedFile()
        {
            MemoryStream memStream = new MemoryStream();

            foreach (byte[] chunk in this.chunksReceived)
            {
                memStream.Write(chunk, 0, chunk.Length);
            }

            return memStream.ToArray();
        }
        #endregion
        /// <summary>
        /// Base of the packet types. Pack writes the opcode and then the subclass body from
        /// PackInner. Unpack reads the opcode and passes the rest of the stream to the matching
        /// reading constructor.
        /// </summary>
        abstract class TftpPacket
        {
            public TftpPacketType Type { get; private set; }

            public TftpPacket(TftpPacketType type)
            {
                this.Type = type;
            }

            public byte[] Pack()
            {
                MemoryStream memStream = new MemoryStream();
                BigEndianBinaryWriter writer = new BigEndianBinaryWriter(memStream);

                writer.Write((ushort)this.Type);

                PackInner(writer);

                return memStream.ToArray();
            }

            protected abstract void PackInner(BinaryWriter writer);

            public static TftpPacket Unpack(byte[] packet)
            {
                MemoryStream memStream = new MemoryStream(packet);
                BigEndianBinaryReader reader = new BigEndianBinaryReader(memStream);

                TftpPacketType type = (TftpPacketType)reader.ReadUInt16();

                switch (type)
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

                    default:
                        // An unknown opcode throws instead of being skipped, so a stray reply ends
                        // the transfer.
                        throw new InvalidOperationException("Unexpected TFTP packet type: " + type);
                }
            }
        }

        class TftpReadRequest : TftpPacket
        {
            public string FileName { get; private set; }

            public TftpReadRequest(string fileName)
                : base(TftpPacketType.ReadRequest)
            {
                this.FileName = fileName;
            }

            /// <summary>
            /// Reads bytes up to the first zero as the file name, turning each byte straight into a
            /// char. The mode string that follows is left unread.
            /// </summary>
            public TftpReadRequest(BinaryReader reader)
                : base(TftpPacketType.ReadRequest)
            {
                StringBuilder sb = new StringBuilder();

                char c;
                while ((byte)(c = (char)reader.ReadByte()) != 0)
                {
                    sb.Append(c);
                }

                this.FileName = sb.ToString();
            }

            protected override void PackInner(BinaryWriter writer)
            {
                // Writes the name and the octet mode, each ending in a zero byte. Encoding.ASCII
                // turns any non-ASCII character into '?'.
                writer.Write(Encoding.ASCII.GetBytes(this.FileName + "\0octet\0"));
            }
        }

        /// <summary>
        /// Uses the same layout and parsing as TftpReadRequest; only the opcode differs.
        /// </summary>
        class TftpWriteRequest : TftpPacket
        {
            public string FileName { get; private set; }

            public TftpWriteRequest(string fileName)
                :
                base(TftpPacketType.WriteRequest)
            {
                this.FileName = fileName;
            }

            public TftpWriteRequest(BinaryReader reader)
                :
                base(TftpPacketType.WriteRequest)
            {
                StringBuilder sb = new StringBuilder();

                char c;
                while ((byte)(c = (char)reader.ReadByte()) != 0)
                {
                    sb.Append(c);
                }

                this.FileName = sb.ToString();
            }

            protected override void PackInner(BinaryWriter writer)
            {
                writer.Write(Encoding.ASCII.GetBytes(this.FileName + "\0octet\0"));
            }
        }

        /// <summary>
        /// The body is only the block number. An ACK of 0 answers a WRQ, and SendFile then starts
        /// data at block 1.
        /// </summary>
        class TftpAcknowledgement : TftpPacket
        {
            public ushort BlockNumber { get; private set; }

            public TftpAcknowledgement(ushort blockNumber)
                :
                base(TftpPacketType.Acknowledgment)
            {
                this.BlockNumber = blockNumber;
            }

            public TftpAcknowledgement(BinaryReader reader)
                :
                base(TftpPacketType.Acknowledgment)
            {
                this.BlockNumber = reader.ReadUInt16();
            }

            protected override void PackInner(BinaryWriter writer)
            {
                writer.Write(this.BlockNumber);
            }
        }

        /// <summary>
        /// For sends, the packet refers to the whole file array plus a start and a length, so each
        /// block is written straight from the file without being copied out first.
        /// </summary>
        class TftpData : TftpPacket
        {
            public ushort BlockNumber { get; private set; }
            public byte[] Buffer { get; private set; }
            public int BufferStart { get; private set; }
            public int BufferLength { get; private set; }

            public TftpData(ushort blockNum, byte[] buffer, int bufferStart, int bufferLength)
                :
                base(TftpPacketType.Data)
            {
                this.BlockNumber = blockNum;
                this.Buffer = buffer;
                this.BufferStart = bufferStart;
                this.BufferLength = bufferLength;
            }

            public TftpData(BinaryReader reader)
                :
                base(TftpPacketType.Data)
            {
                this.BlockNumber = reader.ReadUInt16();
                // The payload is everything after the block number, so a reply holding only the
                // 4-byte header gives an empty block.
                this.Buffer = reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position));

                // From the constructor above, we should have:
                //    Buffer = chunk
                //    BufferStart = 0
                //    BufferLength = chunk.BufferLength
                this.BufferStart = 0;
                this.BufferLength = this.Buffer.Length;
            }

            protected override void PackInner(BinaryWriter writer)
            {
                writer.Write(this.BlockNumber);
                writer.Write(this.Buffer, this.BufferStart, this.BufferLength);
            }
        }

        class TftpError : TftpPacket
        {
            public TftpErrorCode ErrorCode { get; private set; }

            public TftpError(TftpErrorCode errorCode)
                :
                base(TftpPacketType.Error)
            {
                this.ErrorCode = errorCode;
            }

            public TftpError(BinaryReader reader)
                :
                base(TftpPacketType.Error)
            {
                // Only the error code is read; any message text after it is left unread.
                this.ErrorCode = (TftpErrorCode)reader.ReadUInt16();
            }

            protected override void PackInner(BinaryWriter writer)
            {
                writer.Write((ushort)this.ErrorCode);
            }
        }

        /// <summary>
        /// Copying the delegate first means a handler that is removed between the null check and
        /// the call cannot lead to a call on null.
        /// </summary>
        protected void OnBlockChanged(TftpBlockChangedEventArgs e)
        {
            EventHandler<TftpBlockChangedEventArgs> handler = BlockChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }

    /// <summary>
    /// CurrentBlock is the number of blocks acknowledged so far, and NumberOfBlocks is
    /// GetNumBlocksToSend, one more than the count of data blocks. A 1300-byte send reports 0, 1
    /// and 2 of 4.
    /// </summary>
    public class TftpBlockChangedEventArgs : EventArgs
    {
        public int CurrentBlock { get; private set; }
        public int NumberOfBlocks { get; private set; }

        public TftpBlockChangedEventArgs(int currentBlock, int numberOfBlocks)
        {
            this.CurrentBlock = currentBlock;
            this.NumberOfBlocks = numberOfBlocks;
        }
    }

    /// <summary>
    /// Thrown by RequestFile when all NumRequestTries RRQs draw error replies. It marks a read that
    /// never started, as distinct from one that failed partway.
    /// </summary>
    public class TftpReadRequestFailedException : ApplicationException
    {
        public TftpReadRequestFailedException() { }
    }
}
