/*
 * Reads an ONU personality file over vendor OAM using a TFTP-like block exchange. ReadPers sends a
 * read request and expects a first Data reply with sequence 0 that carries a TKF header. It then
 * sends FileAcks with increasing sequence numbers to pull further Data blocks until the header
 * plus the stated length has been collected. Send packs each FileOam into a transmit-vendor-OAM
 * message addressed to the ONU's link, calls SendGet, and parses the reply back out of that same
 * message's toSend buffer. The nested FileOam subclasses define the byte layout of each operation,
 * and FromBytes picks one by peeking at the op byte.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Utils.Ixnedex;
using VelvaLin;
using VelvaLin.OltLowLevel;
using Utilities;

namespace Ixnedex.Host.HostLibs
{
    /// <summary>
    /// Reads ONU personalities from an ONU slave agent via legacy TFTP over OAM.
    /// </summary>
    public class LegacyHostOnuPersReader
    {
        /// <summary>
        /// The messaging channel and the ONU MAC address are fixed at construction and used for
        /// every request.
        /// </summary>
        private readonly OltMessaging host;
        private readonly MacAddress onu;

        public LegacyHostOnuPersReader(OltMessaging host, MacAddress onu)
        {
            this.host = host;
            this.onu = onu;
        }

        /// <summary>
        /// Reads the ONU's personality file
        /// </summary>
        /// <returns>Contents of personality file, including TKF header</returns>
        public byte[] ReadPers()
        {
            // Received message will be file data ...
            FileData resp = Send(new ReadRequest(FileType.Personality)) as FileData;
            // Only a sequence-0 Data block carries the TKF header, so any other first reply aborts
            // the read; a null reply is concatenated into the message as empty text.
            if (resp == null 
                || resp.SequenceNumber != 0)
            {
                throw new InvalidOperationException(
                    "Unexpected response to read request while attempting legacy ONU personality read: " +
                    resp);
            }

            TkfHeader tkf = resp.Tkf;
            
            // The output begins with the repacked TKF header, so the returned bytes include it
            // ahead of the file data.
            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter bw = new BigEndianBinaryWriter(ms);

            tkf.Pack(bw);

            ushort i = 0;
            // The loop stops once tkf.Length + 16 bytes are buffered. For example, with Length 100
            // it stops at 116 bytes.
            while (ms.Length < tkf.Length + 16)
            {
                // FileAck's are always needed, except on the first response which is sent with the ReadRequest
                if (resp == null)
                {
                    // i starts at 0 and post-increments, so the acks carry 0, 1, 2, and so on. The
                    // first ack follows the sequence-0 block that came with the read request.
                    resp = Send(new FileAck(i++)) as FileData;
                    if (resp == null)
                    {
                        throw new InvalidOperationException(
                            "Unexpected response to file ack while attempting legacy ONU personality read");
                    }
                }

                // Only the bytes still needed are copied, which trims any surplus in the last
                // block. For example, with Length 100, 100 bytes buffered and a 64-byte block,
                // only 16 bytes are written.
                byte[] andNowWrite = new byte[Math.Min(resp.Data.Length, tkf.Length + 16 - ms.Length)];
                Array.Copy(resp.Data, 0, andNowWrite, 0, andNowWrite.Length);
                bw.Write(andNowWrite);
                // Clearing resp forces the next pass to send an ack and fetch a new block.
                resp = null;
            }
            bw.Flush();
            return ms.ToArray();
        }

        /// <summary>
        /// The reply is read from transVendorOamMsg.toSend after SendGet returns, not from a
        /// separate response object.
        /// </summary>
        private FileOam Send(FileOam oam)
        {
            TkOltTransmitVendorOamPdu transVendorOamMsg = new TkOltTransmitVendorOamPdu();
            transVendorOamMsg.link = new TkMacAddr(onu);

            transVendorOamMsg.toSend.AddRange(oam.ToBytes());

            host.SendGet(transVendorOamMsg, 1000000);
            return FileOam.FromBytes(transVendorOamMsg.toSend.ToArray());
        }

        // here's where things get a little crazy.  Unlike normal Vendor OAM PDUs which seem to structure their data, the
        // file operation Vendor PDU appears to just dump a special packed TFTP packet into the vendor OAM data portion of an
        // OAM packet, starting at the vendor ID.  Normally, the OUI would naturally take the place of this, but in this
        // case, it doesn't.  So, we have to manage all that ourselves.  Joy.
        private abstract class FileOam : IPackable
        {
            public Oui Oui
            {
                get { return Oui.Tek; }
            }

            public OamFileOp Op { get; set; }

            #region IPackable Members

            /// <summary>
            /// Subclasses call this first and then append their own fields, so every packed request
            /// starts with the OUI and then the op byte.
            /// </summary>
            public virtual void Pack(BinaryWriter b)
            {
                // write the OUI first
                Oui.Pack(b);
                b.Write((byte)Op);
            }

            /// <summary>
            /// Unpacking starts at the op byte and reads no OUI, so FromBytes expects reply bytes
            /// to begin with the op.
            /// </summary>
            public virtual void Unpack(BinaryReader b)
            {
                Op = (OamFileOp)b.ReadByte();
            }

            #endregion

            /// <summary>
            /// Create an appropriate subclass of FileOam depending on the input data
            /// </summary>
            public static FileOam FromBytes(byte[] bytes)
            {
                MemoryStream ms = new MemoryStream(bytes);
                BigEndianBinaryReader br = new BigEndianBinaryReader(ms);

                // PeekChar does not consume, so the selected subclass's Unpack reads the op byte
                // again through base.Unpack. Masking with 0xFF keeps only the low byte.
                switch ((OamFileOp)(br.PeekChar() & 0xFF))
                {
                    case OamFileOp.Data:
                        FileData data = new FileData();
                        data.Unpack(br);
                        return data;
                    case OamFileOp.FileAck:
                        FileAck ack = new FileAck();
                        ack.Unpack(br);
                        return ack;
                    case OamFileOp.ReadRq:
                        ReadRequest read = new ReadRequest();
                        read.Unpack(br);
                        return read;
                    // An unrecognised op is kept as an Unknown holding the rest of the stream as
                    // raw bytes.
                    default:
                        Unknown unknown = new Unknown();
                        unknown.Unpack(br);
                        return unknown;
                }
            }

            public byte[] ToBytes()
            {
                MemoryStream ms = new MemoryStream();
                BigEndianBinaryWriter bw = new BigEndianBinaryWriter(ms);
                // Multi-byte fields are written big-endian because ToBytes always packs through a
                // BigEndianBinaryWriter.
                Pack(bw);
                bw.Flush();
                return ms.ToArray();
            }
        }

        private class ReadRequest : FileOam
        {
            /// <summary>
            /// Chaining to this() sets Op to ReadRq before the file type is assigned.
            /// </summary>
            public ReadRequest(FileType ft)
                : this()
            {
                FileType = ft;
            }

            public ReadRequest()
            {
                Op = OamFileOp.ReadRq;
            }

            public FileType FileType { get; set; }

            /// <summary>
            /// The wire layout is the OUI, then the op byte, then one file-type byte.
            /// </summary>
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

        private class FileAck : FileOam
        {
            public FileAck(ushort sequenceNumber)
                : this()
            {
                SequenceNumber = sequenceNumber;
            }

            public FileAck()
            {
                Op = OamFileOp.FileAck;
            }

            public ushort SequenceNumber { get; set; }

            /// <summary>
            /// The wire layout is the OUI, then the op byte, then the 16-bit sequence number.
            /// </summary>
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

            /// <summary>
            /// Packing writes only the OUI, op and sequence number; Tkf, Size and Data are filled
            /// only by Unpack.
            /// </summary>
            public override void Pack(BinaryWriter b)
            {
                base.Pack(b);

                b.Write(SequenceNumber);
            }

            /// <summary>
            /// The layout is op, sequence, size, then payload. For block 0, Size also counts the
            /// TKF header, so the bytes it consumed are subtracted. For example, Size 512 with a
            /// 20-byte header leaves 492 bytes of Data.
            /// </summary>
            public override void Unpack(BinaryReader b)
            {
                base.Unpack(b);
                SequenceNumber = b.ReadUInt16();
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

        private class Unknown : FileOam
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
                // Everything after the op byte up to the end of the stream is kept.
                Data = b.ReadBytes((int)b.BaseStream.Length - (int)b.BaseStream.Position);
            }
        }

        // Only include OAM types we use ...
        private enum FileType : byte
        {
            Personality = 2,
        }

        // only include op types we need ...
        private enum OamFileOp : byte
        {
            /// <summary>
            /// These values are the op byte written after the OUI and matched in FromBytes.
            /// </summary>
            ReadRq = 9,
            Data = 11,
            FileAck = 12,
        }
    }
}
