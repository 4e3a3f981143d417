/*
 * Reads an ONU's personality file over vendor OAM, for hosts whose TFTP read request fails.
 * ReadPers sends a read request and receives data blocks, acknowledging each one, until the TKF
 * header plus its stated length has been rebuilt. Send wraps each message in a
 * TransmitVendorOamPduRequest to the ONU and decodes the reply with FileOam.FromBytes. The nested
 * FileOam types share a big-endian layout: an OUI, an opcode byte, then fields that depend on the
 * opcode.
 */
using System;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip;
using Utilities;
using System.IO;
using TkfHeader = Ixnedex.Utils.Internal.TkfHeader;

namespace Ixnedex.Host.HostLibs.TftpUpgrade
{
    public class LegacyHostOnuPersReader
    {
        private OltCommunication comm;

        private MacAddress onu;

        public LegacyHostOnuPersReader(OltCommunication comm, MacAddress onu)
        {
            this.comm = comm;
            this.onu = onu;
        }

        /// <summary>
        /// The reply to the read request must be block 0, which carries the TKF header. The target
        /// total is tkf.Length + 16 bytes, header included. After block 0 the acks go out as 0, 1,
        /// 2 and so on, since seq++ sends the value before incrementing. Example: with Length 1000
        /// the target is 1016. After the 16 header bytes, data blocks of 400 add 400, 400 and then
        /// only 200, because the last copy is cut to what remains.
        /// </summary>
        public byte[] ReadPers()
        {
            FileData fd = Send(new ReadRequest(FileType.Personality)) as FileData;

            if (fd == null || fd.SequenceNumber != 0)
            {
                throw new InvalidOperationException(
                    "Unexpected response to read request while attempting legacy ONU personality read: "
                    + (fd == null ? "null" : fd.ToString())
                );
            }

            TkfHeader tkf = fd.Tkf;

            MemoryStream workspace = new MemoryStream();

            BinaryWriter wr = new BigEndianBinaryWriter(workspace);

            tkf.Pack(wr);

            UInt16 seq = 0;
            while (workspace.Length < (tkf.Length + 16))
            {
                // The block received with the read request is used first without an ack. Each
                // later pass sends the ack that brings the next block.
                if (fd == null)
                {
                    fd = Send(new FileAck(seq++)) as FileData;
                    if (fd == null)
                    {
                        throw new InvalidOperationException("Unexpected response to file ack while attempting legacy ONU personality read");
                    }
                }

                byte[] data = new byte[
                    Math.Min(
                        fd.Data.Length,
                        tkf.Length + 16 - workspace.Length
                    )
                    ];

                Array.Copy(fd.Data, 0, data, 0, data.Length);

                wr.Write(data);
                fd = null;
            }
            wr.Flush();

            return workspace.ToArray();
        }

        /// <summary>
        /// A failed send returns null, and ReadPers turns that into InvalidOperationException.
        /// FromBytes throws NotSupportedException for a reply with a different OUI.
        /// </summary>
        private FileOam Send(FileOam oam)
        {
            TransmitVendorOamPduRequest req =
                new TransmitVendorOamPduRequest(
                    onu,
                    oam.ToBytes()
                );

            TransmitVendorOamPduRequest.SendResult res = req.TrySend(comm, 60000);

            if (!res.IsSuccess)
            {
                return null;
            }

            return FileOam.FromBytes(res.Response.ToSend.ToArray());
        }

        private enum FileType : byte
        {
            Personality = 0x02
        }

        private enum OamFileOp : byte
        {
            ReadRq = 0x09,
            Data = 0x0b,
            FileAck = 0x0c
        }

        private abstract class FileOam : IPackable
        {
            public Oui Oui
            {
                get
                {
                    return Oui.Tek;
                }
            }

            public OamFileOp Op { get; set; }

            public virtual void Pack(BinaryWriter b)
            {
                Oui.Pack(b);
                b.Write((byte) Op);
            }

            public virtual void Unpack(BinaryReader b)
            {
                Op = (OamFileOp) b.ReadByte();
            }

            /// <summary>
            /// PeekChar looks at the opcode without consuming it, because each subclass's Unpack
            /// reads it again through base.Unpack. The &amp; 0xff keeps only the low byte. An
            /// unrecognised opcode is parsed as Unknown, which keeps the rest of the payload.
            /// </summary>
            public static FileOam FromBytes(byte[] bytes)
            {
                MemoryStream ms = new MemoryStream(bytes);
                BigEndianBinaryReader br = new BigEndianBinaryReader(ms);

                Oui oui = new Oui();
                oui.Unpack(br);

                if (!oui.Equals(Oui.Tek))
                {
                    throw new NotSupportedException("Non-Ixnedex OUI not supported");
                }

                OamFileOp op = (OamFileOp) (br.PeekChar() & 0xff);

                switch (op)
                {
                    case OamFileOp.Data:
                        FileData fd = new FileData();
                        fd.Unpack(br);
                        return fd;

                    case OamFileOp.FileAck:
                        FileAck fa = new FileAck();
                        fa.Unpack(br);
                        return fa;

                    case OamFileOp.ReadRq:
                        ReadRequest rr = new ReadRequest();
                        rr.Unpack(br);
                        return rr;

                    default:
                        Unknown u = new Unknown();
                        u.Unpack(br);
                        return u;
                }
            }

            /// <summary>
            /// Flushes the writer before ToArray so all buffered bytes are included.
            /// </summary>
            public byte[] ToBytes()
            {
                MemoryStream ms = new MemoryStream();
                BigEndianBinaryWriter bw = new BigEndianBinaryWriter(ms);

                Pack(bw);
                bw.Flush();

                return ms.ToArray();
            }
        }

        private class ReadRequest : FileOam
        {
            public ReadRequest(FileType ft)
                : this()
            {
                this.FileType = ft;
            }

            public ReadRequest()
            {
                Op = OamFileOp.ReadRq;
            }

            public FileType FileType { get; set; }

            public override void Pack(System.IO.BinaryWriter b)
            {
                base.Pack(b);

                b.Write((byte) (this.FileType));
            }

            public override void Unpack(System.IO.BinaryReader b)
            {
                base.Unpack(b);

                this.FileType = (FileType) b.ReadByte();
            }
        }

        private class FileAck : FileOam
        {
            public FileAck(ushort sequenceNumber)
                : this()
            {
                this.SequenceNumber = sequenceNumber;
            }

            public FileAck()
            {
                Op = OamFileOp.FileAck;
            }

            public ushort SequenceNumber { get; set; }

            public override void Pack(BinaryWriter b)
            {
                base.Pack(b);
                b.Write(SequenceNumber);
            }

            public override void Unpack(BinaryReader b)
            {
                base.Unpack(b);

                SequenceNumber = b.ReadUInt16();
            }
        }

        private class FileData : FileOam
        {
            public FileData()
            {
                Op = OamFileOp.Data;
            }

            public ushort SequenceNumber { get; set; }

            public TkfHeader Tkf { get; set; }

            public ushort Size { get; set; }

            public byte[] Data { get; set; }

            public override void Pack(BinaryWriter b)
            {
                base.Pack(b);

                b.Write(SequenceNumber);
            }

            /// <summary>
            /// Size counts the bytes after the sequence and size fields. In block 0 the TKF header
            /// sits at the front of those bytes, so Size is reduced by what Tkf.Unpack consumed.
            /// For example, Size 512 with a 16-byte header leaves 496 in Data.
            /// </summary>
            public override void Unpack(System.IO.BinaryReader b)
            {
                base.Unpack(b);

                SequenceNumber = b.ReadUInt16();
                Size = b.ReadUInt16();

                if (SequenceNumber == 0)
                {
                    long startpos = b.BaseStream.Position;

                    Tkf = new TkfHeader();
                    Tkf.Unpack(b);

                    Size -= (UInt16) (b.BaseStream.Position - startpos);
                }

                Data = b.ReadBytes(Size);
            }
        }

        private class Unknown : FileOam
        {
            public byte[] Data { get; set; }

            public override void Pack(BinaryWriter b)
            {
                base.Pack(b);

                b.Write(Data);
            }

            /// <summary>
            /// Takes everything from the current position to the end of the stream.
            /// </summary>
            public override void Unpack(BinaryReader b)
            {
                base.Unpack(b);

                Data = b.ReadBytes((int) (b.BaseStream.Length - b.BaseStream.Position));
            }
        }
    }
}
