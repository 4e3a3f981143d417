/*
 * Reads an ONU personality file from the host through vendor OAM file-transfer messages sent to
 * one ONU link. ReadPers sends a read request and expects back a first data block with sequence
 * number 0 that carries a TKF header. It then acknowledges each block with a FileAck whose counter
 * starts at 0, until it has the header plus as many bytes as the header's size field gives. Send
 * packs each FileOam big-endian, hands it to the host inside a transmit-vendor-OAM request, and
 * parses the request's toSend buffer once SendGet returns. FromBytes picks the FileOam subclass
 * from the leading op-code byte.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using OltCommunicationLib;

namespace OltCommunicationLib
{
    /// <summary>
    /// Host-side reader for legacy (D11 and earlier) ONU personality files.
    /// </summary>
    public class LegacyHostOnuPersReader
    {
        /// <summary>
        /// Op-code byte written after the OUI by Pack, and peeked at by FromBytes to choose the
        /// subclass; any value not listed here parses as Unknown.
        /// </summary>
        enum OamFileOp : byte
        {
            /// <summary>
            /// File op code for a file read request.
            /// </summary>
            ReadRq = 0x9,
            /// <summary>
            /// File op code for a file data delivery message.
            /// </summary>
            Data = 0xB,
            /// <summary>
            /// File op code for a file response message.
            /// </summary>
            FileAck = 0xC,
        }

        enum FileType : byte
        {
            Personality = 0x2,
        }

        /// <summary>
        /// Pack writes the OUI and then the op code, but Unpack reads only the op code, so bytes
        /// given to FromBytes must start at the op code.
        /// </summary>
        abstract class FileOam : IPackable
        {
            public Oui Oui { get { return Oui.Tek; } }

            public OamFileOp Op { get; set; }

            public virtual void Pack(BinaryWriter b)
            {
                Oui.Pack(b);
                b.Write((byte)Op);
            }

            public virtual void Unpack(BinaryReader b)
            {
                Op = (OamFileOp)b.ReadByte();
            }

            /// <summary>
            /// The first byte is peeked, not consumed, so the chosen subclass's Unpack can read the
            /// op code itself through base.Unpack.
            /// </summary>
            public static FileOam FromBytes(byte[] bytes)
            {
                MemoryStream ms = new MemoryStream(bytes);
                BigEndianBinaryReader bebr = new BigEndianBinaryReader(ms);

                // The mask keeps the low byte of the peeked value before it is cast to the op-code
                // enum.
                switch ((OamFileOp)(bebr.PeekChar() & 0xFF))
                {
                    case OamFileOp.Data:
                        FileData fd = new FileData();
                        fd.Unpack(bebr);
                        return fd;
                    case OamFileOp.FileAck:
                        FileAck fa = new FileAck();
                        fa.Unpack(bebr);
                        return fa;
                    case OamFileOp.ReadRq:
                        ReadRequest rd = new ReadRequest();
                        rd.Unpack(bebr);
                        return rd;
                    default:
                        Unknown unk = new Unknown();
                        unk.Unpack(bebr);
                        return unk;
                }
            }

            public byte[] ToBytes()
            {
                MemoryStream ms = new MemoryStream();
                BigEndianBinaryWriter bebr = new BigEndianBinaryWriter(ms);
                Pack(bebr);
                bebr.Flush();
                return ms.ToArray();
            }
        }

        class ReadRequest : FileOam
        {
            public FileType FileType { get; set; }

            public ReadRequest(FileType ft)
                : this()
            {
                FileType = ft;
            }

            public ReadRequest()
            {
                Op = OamFileOp.ReadRq;
            }

            public override void Pack(BinaryWriter b)
            {
                base.Pack(b);
                b.Write((byte)FileType);
            }

            public override void Unpack(BinaryReader b)
            {
                base.Unpack(b);
                FileType = (FileType)b.ReadByte();
            }
        }

        class FileAck : FileOam
        {
            public ushort SequenceNumber { get; set; }

            public FileAck(ushort sequenceNumber)
                : this()
            {
                SequenceNumber = sequenceNumber;
            }

            public FileAck()
            {
                Op = OamFileOp.FileAck;
            }

            public override void Pack(BinaryWriter b)
            {
                base.Pack(b);
                b.Write(this.SequenceNumber);
            }

            public override void Unpack(BinaryReader b)
            {
                base.Unpack(b);
                this.SequenceNumber = b.ReadUInt16();
            }
        }

        class FileData : FileOam
        {
            public FileData()
            {
                Op = OamFileOp.Data;
            }

            public ushort SequenceNumber { get; set; }
            public TkfHeader Tkf { get; set; }
            public ushort Size { get; set; }
            public byte[] Data { get; set; }

            /// <summary>
            /// Writes only the op code and the sequence number; Size, Tkf and Data are not packed.
            /// </summary>
            public override void Pack(BinaryWriter b)
            {
                base.Pack(b);
                b.Write(this.SequenceNumber);
            }

            /// <summary>
            /// Layout after the op code is a sequence number, a size, then data. Block 0 also
            /// carries a TKF header counted inside the size, so Size is reduced by the bytes the
            /// header used; for example Size 100 with a 16-byte header leaves 84 data bytes.
            /// </summary>
            public override void Unpack(BinaryReader b)
            {
                base.Unpack(b);
                this.SequenceNumber = b.ReadUInt16();
                Size = b.ReadUInt16();
                if (SequenceNumber == 0)
                {
                    long pos = b.BaseStream.Position;
                    Tkf = new TkfHeader();
                    Tkf.Unpack(b);
                    Size -= (ushort)(b.BaseStream.Position - pos);
                }
                Data = b.ReadBytes(Size);
            }
        }

        class Unknown : FileOam
        {
            public byte[] Data { get; set; }

            public override void Pack(BinaryWriter b)
            {
                base.Pack(b);
                b.Write(Data);
            }

            public override void Unpack(BinaryReader b)
            {
                base.Unpack(b);
                // Takes every byte left after the op code as the payload.
                Data = b.ReadBytes((int)(b.BaseStream.Length - b.BaseStream.Position));
            }
        }

        OltMessaging host;
        /// <summary>
        /// Link MAC that each request built by Send is addressed to.
        /// </summary>
        MacAddress onu;

        /// <summary>
        /// Create a legacy support object for reading a pers file.
        /// </summary>
        /// <param name="host">Host to work with.</param>
        /// <param name="onu">MAC of the ONU of interest.</param>
        public LegacyHostOnuPersReader(OltMessaging host, MacAddress onu)
        {
            this.host = host;
            this.onu = onu;
        }

        /// <summary>
        /// Added to the header's size to get the total output length, because ReadPers writes the
        /// packed header in front of the file bytes.
        /// </summary>
        const int TkfHeaderLength = 16;

        /// <summary>
        /// Read the personality from the OLT.
        /// </summary>
        public byte[] ReadPers()
        {
            // The reply to the read request must be the first data block: a FileData with sequence
            // number 0, the only kind whose Unpack fills Tkf.
            FileData resp = Send(new ReadRequest(FileType.Personality)) as FileData;
            if (resp == null || resp.SequenceNumber != 0)
                throw new InvalidOperationException("Unexpected response to read request while attempting legacy ONU personality read: " + resp);

            TkfHeader h = resp.Tkf;

            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter bew = new BigEndianBinaryWriter(ms);
            // The returned buffer starts with the header repacked, so the caller gets the header
            // and the file data together.
            h.Pack(bew);

            ushort ackCount = 0;

            // resp holds a block not yet written. The first pass writes the block from the read
            // request, and each later pass first sends FileAck(ackCount++), so the acks carry 0,
            // 1, 2 and so on. With h.size 300 and blocks of 84, 200 and 200 data bytes, the length
            // goes 16, 100, 300, then 316, and the loop stops.
            while (ms.Length < h.size + TkfHeaderLength)
            {
                if (resp == null)
                    resp = Send(new FileAck(ackCount++)) as FileData;
                if (resp == null)
                    throw new InvalidOperationException("Unexpected response to file ack while attempting legacy ONU personality read");
                // Copies only what still fits, so the last block is cut to the declared size; the
                // literal 16 equals TkfHeaderLength. A block with empty Data adds nothing and just
                // leads to another ack.
                byte[] data = new byte[Math.Min(resp.Data.Length, h.size + 16 - ms.Length)];

                Array.Copy(resp.Data, 0, data, 0, data.Length);
                bew.Write(data);
                // Clearing resp makes the next pass ask for the following block.
                resp = null;
            }

            bew.Flush();
            return ms.ToArray();
        }

        /// <summary>
        /// Builds one transmit request to the onu link, and returns what FromBytes makes of the
        /// request's toSend list as it stands after SendGet returns.
        /// </summary>
        FileOam Send(FileOam oam)
        {
            VelvaLin.OltLowLevel.TkOltTransmitVendorOamPdu req = new VelvaLin.OltLowLevel.TkOltTransmitVendorOamPdu();
            req.link = new VelvaLin.TkMacAddr(onu);
            req.toSend.AddRange(oam.ToBytes());

            host.SendGet(req, 1000000);

            return FileOam.FromBytes(req.toSend.ToArray());
        }
    }
}
#pragma warning restore 1591
