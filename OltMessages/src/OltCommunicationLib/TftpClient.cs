/*
 * Builds the frames of a TFTP upload, one frame per GetFrame call, as a small state machine. The
 * first call after SetFile yields a write request, later calls yield 512-byte data blocks, and
 * once the short last block is built it yields empty arrays. ResponseFrame checks each reply
 * against the block number last built, so callers alternate GetFrame and ResponseFrame; the class
 * itself does not enforce that order. BlockChange fires before each frame is built, so listeners
 * can read CurrentBlock.
 */
using System;
using System.Text;
using Utilities;
using System.IO;

namespace OltCommunicationLib
{
    public class TftpClient
    {
        private enum TftpPacketTypes : byte
        {
            ReadRequest = 1,
            WriteRequest,
            Data,
            Acknowledgment,
            Error
        }
        private enum States
        {
            Beginning, StartTransfer, Transferring, DoneWithTransfer, Done
        }
        public TftpClient()
        {
        }

        public event EventHandler BlockChange;
        private string destName;
        private States currentState = States.Beginning;
        /// <summary>
        /// Block number of the last data frame built, 0 right after the write request;
        /// ResponseFrame expects an ACK carrying this number.
        /// </summary>
        private ushort ackNumber;
        private int filePosition;
        private byte[] fileBytes = new byte[0];

        /// <summary>
        /// Keeps a reference to the caller's array and resets the state, so the next GetFrame
        /// starts a new write request.
        /// </summary>
        public void SetFile(byte[] fileBytes, string destName)
        {
            this.fileBytes = fileBytes;
            this.currentState = States.Beginning;
            this.destName = destName;
        }

        public void SetFile(FileInfo f, string destName)
        {
            FileStream stream = f.OpenRead();
            fileBytes = new byte[stream.Length];
            stream.Read(fileBytes, 0, fileBytes.Length);
            stream.Close();
            this.currentState = States.Beginning;
            this.destName = destName;
        }

        public int CurrentBlock
        {
            get { return ackNumber; }
        }

        public int NumBlocks
        {
            // Ceiling of length / 512, plus one. For example, 1000 bytes gives 2 + 1 = 3, 512
            // bytes gives 1 + 1 = 2, and an empty file gives 1.
            get { return (fileBytes.Length + 511) / 512 + 1; }
        }

        public byte[] GetFrame()
        {
            MemoryStream stream = new MemoryStream();            
            BigEndianBinaryWriter writer = new BigEndianBinaryWriter(stream);
            switch (currentState)
            {
                case States.Beginning:
                    if (BlockChange != null)
                        BlockChange(this, null);
                    writer.Write((ushort)TftpPacketTypes.WriteRequest);
                    // The request body is the destination name and the mode "octet", each ended by
                    // a zero byte, in ASCII.
                    writer.Write(Encoding.ASCII.GetBytes(destName + "\0" + "octet" + "\0"));
                    this.currentState = States.Transferring;
                    ackNumber = 0;
                    filePosition = 0;
                    return stream.ToArray();
                case States.Transferring:
                    if (BlockChange != null)
                        BlockChange(this, null);
                    ackNumber++;
                    writer.Write((ushort)TftpPacketTypes.Data);
                    writer.Write(ackNumber);
                    // A block is full only if at least 512 bytes remain; otherwise the remainder,
                    // which may be zero bytes, is sent and ends the transfer. A 1024-byte file
                    // gives blocks of 512, 512 and 0 bytes.
                    if (filePosition + 512 <= fileBytes.Length)
                    {
                        writer.Write(fileBytes, filePosition, 512);
                        filePosition += 512;
                    }
                    else
                    {
                        writer.Write(fileBytes, filePosition, fileBytes.Length - filePosition);
                        this.currentState = States.DoneWithTransfer;
                    }                    
                    return stream.ToArray();
                case States.DoneWithTransfer:
                    if (BlockChange != null)
                        BlockChange(this, null);
                    // The state stays DoneWithTransfer, so later calls return empty arrays until
                    // SetFile resets it.
                    return new byte[0];
            }
            throw new Exception("Unexpected case");
        }

        public bool ResponseFrame(byte[] tftpFrame)
        {
            MemoryStream stream = new MemoryStream(tftpFrame);
            BigEndianBinaryReader reader = new BigEndianBinaryReader(stream);
            if ((ushort)TftpPacketTypes.Acknowledgment != reader.ReadUInt16())
                throw new Exception("Expected ACK message");
            // ACK 0 is expected after the write request and ACK n after data block n; a match
            // returns true, and anything else throws.
            if (ackNumber != reader.ReadUInt16())
                throw new Exception("Expected ACK for block " + ackNumber);
            return true;
        }
    }
}
