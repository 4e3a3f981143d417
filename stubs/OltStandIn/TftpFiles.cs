// STAND-IN, not part of the product: the TFTP server side of the OLT stand-in (Program.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace OltStandIn
{
    /// <summary>
    /// The TFTP server side of the frames that the host's
    /// TFTP requests carry, one transfer at a time per target (an ONU MAC, or the OLT). A write
    /// (WRQ, DATA) keeps the file per target and file name, block by block, and acknowledges
    /// each block; a read (RRQ, ACK) sends the kept file back in 512-byte DATA blocks, the last
    /// one shorter, and after its ACK an empty frame (nothing more). A read of a file not kept
    /// gets ERROR 1 (file not found); a block outside a transfer ERROR 5 (unknown transfer ID).
    /// </summary>
    internal class TftpFiles
    {
        private const int BlockSize = 512;

        private class Transfer
        {
            public string File;
            public bool Reading;
        }

        /// <summary>"target/file" -> the blocks written, in order.</summary>
        private readonly Dictionary<string, List<byte[]>> files = new Dictionary<string, List<byte[]>>();
        private readonly Dictionary<string, Transfer> transfers = new Dictionary<string, Transfer>();

        public byte[] Answer(string target, byte[] frame)
        {
            int opcode = (frame[0] << 8) | frame[1];
            transfers.TryGetValue(target, out Transfer transfer);
            switch (opcode)
            {
                case 1: // RRQ
                case 2: // WRQ
                    string file = Encoding.ASCII.GetString(frame, 2, frame.Length - 2).Split('\0')[0];
                    if (opcode == 1 && !files.ContainsKey(target + "/" + file))
                        return Error(1, "File not found");
                    transfers[target] = new Transfer { File = file, Reading = opcode == 1 };
                    if (opcode == 1)
                        return Data(target + "/" + file, 1);
                    files[target + "/" + file] = new List<byte[]>();
                    return new byte[] { 0, 4, 0, 0 };
                case 3: // DATA
                    if (transfer == null || transfer.Reading || frame.Length < 4)
                        return Error(5, "Unknown transfer ID");
                    List<byte[]> blocks = files[target + "/" + transfer.File];
                    int block = (frame[2] << 8) | frame[3];
                    while (blocks.Count < block)
                        blocks.Add(new byte[0]);
                    blocks[block - 1] = frame.Skip(4).ToArray();
                    return new byte[] { 0, 4, frame[2], frame[3] };
                case 4: // ACK
                    if (transfer == null || !transfer.Reading || frame.Length < 4)
                        return Error(5, "Unknown transfer ID");
                    return Data(target + "/" + transfer.File, ((frame[2] << 8) | frame[3]) + 1);
                default:
                    return Error(4, "Illegal TFTP operation");
            }
        }

        /// <summary>
        /// DATA of the block (from 1); past the last block, which is shorter than 512 bytes
        /// (maybe empty), nothing.
        /// </summary>
        private byte[] Data(string key, int block)
        {
            byte[] content = files[key].SelectMany(b => b).ToArray();
            int start = (block - 1) * BlockSize;
            if (start > content.Length)
                return new byte[0];
            var data = new MemoryStream();
            data.Write(new byte[] { 0, 3, (byte)(block >> 8), (byte)block }, 0, 4);
            data.Write(content, start, Math.Min(BlockSize, content.Length - start));
            return data.ToArray();
        }

        private static byte[] Error(int code, string message)
        {
            return new byte[] { 0, 5, 0, (byte)code }.Concat(Encoding.ASCII.GetBytes(message + "\0")).ToArray();
        }
    }
}
