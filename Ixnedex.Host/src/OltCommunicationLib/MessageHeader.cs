/*
 * Models the header in front of each OLT message as a set of optional 16-bit fields, each held as
 * a nullable so that presence is explicit. Pack writes only the fields that are present, in a
 * fixed order. The Unpack methods rebuild a header from bytes, and which fields exist depends on
 * direction and on the message ID: outbound headers carry three fields, while inbound ones may add
 * a return code and a sequence number. Getters throw when a field is absent, so callers check the
 * Has properties first.
 */
using System;
using System.IO;
using System.Text;
using Utilities;

namespace OltCommunicationLib
{
    public class MessageHeader : ICloneable
    {
        public const ushort FirstAutonomousMessageID = 0x8000;
        /// <summary>
        /// Autonomous IDs start at FirstAutonomousMessageID; those at or above this second
        /// threshold are treated as multi-part and carry a return code when received.
        /// </summary>
        public const ushort FirstMultiPartAutonomousMessageID = FirstAutonomousMessageID + 0x10;

        /// <summary>
        /// Useful in troubleshooting when sniffing packets. Do NOT use to actually convert a return code to a string;
        /// there IS NO GUARANTEE that the list of strings will remain constant between versions, or even have indices
        /// that match the return code.
        /// </summary>
        private static readonly string[] ReturnCodeNames =
        {
            "OK",
            "Command Not Supported",
            "ID Unknown",
            "Parameter Out of Range",
            "Command Failed",
            "Not Enough Resources",
            "Not Applicable",
            "Unknown Error",
            "Command Too Short",
            "OK, More to Come",
            "No OAM Bandwidth",
            "No ONU Response",
            "Command Not Supported in Current OLT Mode",
            "ONU Returned Error",
            "Multi-Part Message",
            "Multi-Part Last"
        };

        public static string GetReturnCodeName(ReturnCodes retCode)
        {
            // The table holds 16 names indexed by numeric code; any larger value, e.g. 20, formats
            // as "Unknown (20)".
            if ((ushort)retCode < ReturnCodeNames.Length)
                return ReturnCodeNames[(ushort)retCode];
            else
                return string.Format("Unknown ({0})", (int)retCode);
        }

        /// <summary>
        /// A null field means absent: Pack, GetHeaderSize and GetDescription skip it, and its
        /// getter throws.
        /// </summary>
        private ushort? messageID = null;
        private ushort? corrTag = null;
        private ushort? length = null;
        private ReturnCodes? retCode = null;
        private ushort? sequenceNumber = null;

        public bool HasMessageID { get { return messageID != null; } }
        public bool HasCorrelationTag { get { return corrTag != null; } }
        public bool HasMessageLength { get { return length != null; } }
        public bool HasReturnCode { get { return retCode != null; } }
        public bool HasSequenceNumber { get { return sequenceNumber != null; } }

        public ushort MessageID { get { if (messageID == null) throw new InvalidOperationException("No message ID present in header"); return messageID.Value; } set { messageID = value; } }
        public ushort CorrelationTag { get { if (corrTag == null) throw new InvalidOperationException("No correlation tag present in header"); return corrTag.Value; } set { corrTag = value; } }
        public ushort MessageLength { get { if (length == null) throw new InvalidOperationException("No message length tag present in header"); return length.Value; } set { length = value; } }
        public ReturnCodes ReturnCode { get { if (retCode == null) throw new InvalidOperationException("No return code present in header"); return retCode.Value; } set { retCode = value; } }
        public ushort SequenceNumber { get { if (sequenceNumber == null) throw new InvalidOperationException("No sequence number tag present in header"); return sequenceNumber.Value; } set { sequenceNumber = value; } }
        /// <summary>
        /// A lifted comparison against a null ID is false, so a header without an ID is never
        /// autonomous.
        /// </summary>
        public bool IsMessageIDAutonomous { get { return messageID >= FirstAutonomousMessageID && messageID != null; } }
        public bool IsMessageIDAutonomousMultiPart { get { return messageID >= FirstMultiPartAutonomousMessageID && messageID != null; } }

        public void ClearMessageID() { messageID = null; }
        public void ClearCorrelationTag() { corrTag = null; }
        public void ClearMessageLength() { length = null; }
        public void ClearReturnCode() { retCode = null; }
        public void ClearSequenceNumber() { sequenceNumber = null; }

        public bool IsReturnCodeValid
        {
            get
            {
                if (!HasReturnCode) return false;

                // Only Ok, MultiPart and MultiPartLast count as valid; every other code, and an
                // absent one, gives false.
                switch (ReturnCode)
                {
                    case ReturnCodes.Ok:
                    case ReturnCodes.MultiPart:
                    case ReturnCodes.MultiPartLast:
                        return true;

                    default:
                        return false;
                }
            }
        }

        public string GetReturnCodeName()
        {
            // Throws InvalidOperationException when no return code is present, because it reads
            // through the ReturnCode getter.
            return GetReturnCodeName(ReturnCode);
        }

        /// <summary>
        /// Useful for determining if a header plus a payload will be smaller than the OLT's avaliable input buffer
        /// </summary>
        /// <returns>The size of the upcoming packet</returns>
        public int GetMessageLengthWithHeader()
        {
            // Adds a fixed 6 to MessageLength whatever fields are present, so it is not
            // MessageLength plus GetHeaderSize(); throws if no length is set.
            return MessageLength + 6;
        }

        public int GetHeaderSize()
        {
            int rtn = 0;

            // Each present field adds two bytes, e.g. a received multi-part header with all five
            // fields is 10 bytes and a sent one is 6.
            if (HasMessageID) rtn += sizeof(ushort);
            if (HasCorrelationTag) rtn += sizeof(ushort);
            if (HasMessageLength) rtn += sizeof(ushort);
            if (HasReturnCode) rtn += sizeof(ushort);
            if (HasSequenceNumber) rtn += sizeof(ushort);

            return rtn;
        }

        public void Pack(BinaryWriter writer)
        {
            // This field order must match the read order in UnpackRx and UnpackTx for a packed
            // header to parse back.
            if (HasMessageID) writer.Write(MessageID);
            if (HasCorrelationTag) writer.Write(CorrelationTag);
            if (HasMessageLength) writer.Write(MessageLength);
            if (HasReturnCode) writer.Write((ushort)ReturnCode);
            if (HasSequenceNumber) writer.Write(SequenceNumber);
        }

        public void Pack(Stream byteStream)
        {
            // Wraps the stream in a BigEndianBinaryWriter; the BinaryWriter overload instead
            // writes with whatever writer it is given.
            Pack(new BigEndianBinaryWriter(byteStream));
        }

        public byte[] Pack()
        {
            using (MemoryStream byteStream = new MemoryStream())
            {
                Pack(byteStream);
                return byteStream.ToArray();
            }
        }

        public MessageHeader Clone()
        {
            // Copies the backing nullables directly so absent fields stay absent; going through
            // the public getters would throw for them.
            return new MessageHeader() { messageID = messageID, corrTag = corrTag, length = length, retCode = retCode, sequenceNumber = sequenceNumber };
        }

        public string GetDescription()
        {
            StringBuilder sb = new StringBuilder();
            if (HasMessageID) sb.AppendLine("  Message ID: " + MessageID);
            if (HasCorrelationTag) sb.AppendLine("  Correlation Tag: " + CorrelationTag);
            if (HasMessageLength) sb.AppendLine("  Message Length: " + MessageLength);
            if (HasReturnCode) sb.AppendLine("  Return Code: " + GetReturnCodeName(ReturnCode));
            if (HasSequenceNumber) sb.AppendLine("  Sequence Number: " + SequenceNumber);

            return sb.ToString();
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Parses a header from the given byte array
        /// </summary>
        /// <param name="bytes">The message without the ethernet header</param>
        /// <param name="sent">Specify whether the message is outbound or inbound</param>
        public static MessageHeader Unpack(byte[] bytes, bool sent)
        {
            try
            {
                // Any exception, such as a buffer too short for the fields that the message ID
                // requires, yields null instead of propagating.
                return sent ? UnpackTx(bytes) : UnpackRx(bytes);
            }
            catch
            {
                return null;
            }
        }

        public static MessageHeader Unpack(Stream byteStream, bool sent)
        {
            try
            {
                return sent ? UnpackTx(byteStream) : UnpackRx(byteStream);
            }
            catch
            {
                return null;
            }
        }

        public static MessageHeader UnpackRx(Stream byteStream)
        {
            MessageHeader rtn = new MessageHeader();
            BigEndianBinaryReader reader = new BigEndianBinaryReader(byteStream);
            rtn.messageID = reader.ReadUInt16();
            rtn.corrTag = reader.ReadUInt16();
            rtn.length = reader.ReadUInt16();

            // Non-autonomous IDs, and autonomous ones at or above
            // FirstMultiPartAutonomousMessageID, carry a return code; e.g. ID 0x8005 stops after
            // three fields (6 bytes), while 0x8010 reads a fourth.
            if (!rtn.IsMessageIDAutonomous || rtn.IsMessageIDAutonomousMultiPart)
            {
                rtn.retCode = (ReturnCodes)reader.ReadUInt16();
                // The sequence number appears only with the two multi-part return codes, so these
                // headers are 8 or 10 bytes.
                if (rtn.retCode == ReturnCodes.MultiPart || rtn.retCode == ReturnCodes.MultiPartLast)
                    rtn.sequenceNumber = reader.ReadUInt16();
            }

            return rtn;
        }

        public static MessageHeader UnpackRx(byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes))return UnpackRx(stream);
        }

        public static MessageHeader UnpackTx(Stream byteStream)
        {
            MessageHeader rtn = new MessageHeader();
            BigEndianBinaryReader reader = new BigEndianBinaryReader(byteStream);
            // Outbound headers have exactly the ID, correlation tag and length, whatever the
            // message ID.
            rtn.messageID = reader.ReadUInt16();
            rtn.corrTag = reader.ReadUInt16();
            rtn.length = reader.ReadUInt16();
            return rtn;
        }

        public static MessageHeader UnpackTx(byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes)) return UnpackTx(stream);
        }
    }
}
