/*
 * Serializes and parses the expanded-personality appendix: a sequence of records, each starting
 * with a 16-bit record id and a 16-bit length, where id 1 is handled by FactoryNvs. Appendix owns
 * one FactoryNvs, which it creates with a reference back to itself, and passes size, writing,
 * reading and clearing to it. PersTree supplies the appendix offset, the size limits and the byte
 * order.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using Utilities;

namespace PersonalityEditor
{
    public class Appendix
    {
        public FactoryNvs FactoryNvs { get; set; }

        public PersTree Tree { get; set; }

        public Appendix(PersTree tree)
        {
            Tree = tree;
            FactoryNvs = new FactoryNvs(this);
        }

        public ulong GetNumBytes()
        {
            return FactoryNvs.GetNumBytes();
        }

        public byte[] GetBytes()
        {
            // Placement is checked before writing. An offset of 0 disables the appendix, a
            // non-zero offset must not overlap the standard personality, and offset plus size must
            // fit within the flash maximum. For example, with a standard size of 0x200, offset
            // 0x100 is rejected and 0x200 passes the first check.
            uint numBytes = (uint)Tree.Appendix.GetNumBytes();
            uint offset = Tree.GetAppendixOffset();
            if (offset > 0 && offset < Tree.GetNumBytes())
            {
                throw new System.ApplicationException("Expanded Personality Offset must be greater than standard personality size (" + Tree.GetNumBytes() + ") or 0 to disable.");
            }

            uint end = offset + numBytes;
            if (end > Tree.GetMaxSize())
            {
                throw new System.ApplicationException("Expanded Personality Offset/Size extends beyond personality flash region (" + Tree.GetMaxSize() + ").");
            }

            var stream = new MemoryStream();
            var writer = new BitWriter(stream, Tree.BigEndian);

            FactoryNvs.GetBytes(writer);

            writer.FlushBuffer(true);
            var bytes = stream.ToArray();
            writer.Close();

            return bytes;
        }

        /// <summary>
        /// Clears first, then reads records until the stream ends. An empty stream leaves the
        /// appendix cleared, and any record id other than 1 aborts with FormatException.
        /// </summary>
        public void SetBytes(BitReader reader)
        {
            Clear();

            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                ushort recordId = reader.ReadUshort();
                ushort recordLength = reader.ReadUshort();

                var header = new AppendixHeader(recordId, recordLength);

                switch(recordId)
                {
                    case 1:
                        FactoryNvs.SetBytes(reader, header);
                        break;
                    default:
                        throw new FormatException("Unknown Appendix ID: " + recordId);
                }

            }
        }

        public void Clear()
        {
            FactoryNvs.Clear();
        }
    }

    public class AppendixHeader
    {
        public ushort RecordId { get; private set; }

        public ushort Length { get; private set; }

        public ushort? Version { get; private set; }

        public AppendixHeader(ushort id, ushort length) : this(id, length, null) {}

        public AppendixHeader(ushort id, ushort length, ushort? version)
        {
            RecordId = id;
            Length = length;
            Version = version;
        }
    }
}
