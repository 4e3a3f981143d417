/*
 * Models the header at the front of OLT messages as up to five optional 16-bit fields: message ID,
 * correlation tag, length, return code and sequence number. A field counts as present only once it
 * is set. Presence drives everything: getters throw when a field is absent, GetHeaderSize counts
 * two bytes per present field, and Pack writes only the present fields, in one fixed order. The
 * static Unpack methods rebuild a header from a stream or byte array. Received headers get a
 * return code and a sequence number only when the message ID and the return code call for them,
 * while sent headers hold just the first three fields.
 */
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;

namespace OltCommunicationLib
{
    /***************************************************************/
    /* MESSAGE HEADER
    /***************************************************************/
    public class MessageHeader : ICloneable
    {
        /// <summary>
        /// Message IDs at or above this value count as autonomous in IsMessageIDAutonomous, and
        /// UnpackRx reads no return code for IDs from here up to 0x800F.
        /// </summary>
        public const ushort FirstAutonomousMessageID =              0x8000;
        /// <summary>
        /// Because this lies above FirstAutonomousMessageID, IDs from here up are both autonomous
        /// and multi-part, and UnpackRx reads a return code for them as it does for ordinary IDs.
        /// </summary>
        public const ushort FirstMultiPartAutonomousMessageID =     0x8010;

        /// <summary>
        /// Looks the code up by its numeric value in the table below, so entry order must match the
        /// code numbering; values past the table's 16 entries fall back to a generated label.
        /// </summary>
        public static String GetReturnCodeName(OltMessages.ReturnCodes retCode)
        {
            String[] names =
            {
                "OK",
                "Command Not Supported",            // 0x01
                "ID Unknown",                       // 0x02
                "Parameter Out of Range",           // 0x03
                "Command Failed",                   // 0x04
                "Not Enough Resources",             // 0x05
                "Not Applicable",                   // 0x06
                "Unknown Error",                    // 0x07
                "Command Too Short",                // 0x08
                "OK, More to Come",                 // 0x09
                "No OAM Bandwidth",                 // 0x0A
                "No ONU Response",                  // 0x0B
                "Command Not Supported in " +       // 0x0C
                    "Current OLT Mode",
                "ONU Returned Error",               // 0x0D
                "Multi-Part Message",               // 0x0E
                "Multi-Part Last",                  // 0x0F
            };

            // Example: code 0x0C returns the two joined pieces "Command Not Supported in Current
            // OLT Mode", while code 0x20 is past the table and returns "Unknown (32)".
            return (ushort)retCode < names.Length ?
                names[(ushort)retCode] :
                String.Format("Unknown ({0})", (int)(ushort)retCode);
        }

        /// <summary>
        /// Each Has property reports whether the matching nullable field holds a value; Pack and
        /// GetHeaderSize decide what to include from these.
        /// </summary>
        public bool HasMessageID { get { return messageID.HasValue; } }
        public bool HasCorrelationTag { get { return corrTag.HasValue; } }
        public bool HasMessageLength { get { return length.HasValue; } }
        public bool HasReturnCode { get { return retCode.HasValue; } }
        public bool HasSequenceNumber { get { return sequenceNumber.HasValue; } }

        /// <summary>
        /// Like the four properties below, reading throws InvalidOperationException when the field
        /// is absent, and setting marks it present; the Clear methods make it absent again.
        /// </summary>
        public UInt16 MessageID
        {
            get
            {
                if (!messageID.HasValue)
                    throw new InvalidOperationException("No message ID present in header");
                else return messageID.Value;
            }
            set
            {
                messageID = value;
            }
        }
        public UInt16 CorrelationTag
        {
            get
            {
                if (!corrTag.HasValue)
                    throw new InvalidOperationException("No correlation tag present in header");
                else return corrTag.Value;
            }
            set
            {
                corrTag = value;
            }
        }
        public UInt16 MessageLength
        {
            get
            {
                if (!length.HasValue)
                    throw new InvalidOperationException("No message length tag present in header");
                else return length.Value;
            }
            set
            {
                length = value;
            }
        }
        public OltMessages.ReturnCodes ReturnCode
        {
            get
            {
                if (!retCode.HasValue)
                    throw new InvalidOperationException("No return code present in header");
                else return retCode.Value;
            }
            set
            {
                retCode = value;
            }
        }
        public UInt16 SequenceNumber
        {
            get
            {
                if (!sequenceNumber.HasValue)
                    throw new InvalidOperationException("No sequence number tag present in header");
                else return sequenceNumber.Value;
            }
            set
            {
                sequenceNumber = value;
            }
        }

        public bool IsMessageIDAutonomous
        {
            // This is a lifted comparison on a nullable, so an absent message ID gives false here
            // rather than throwing.
            get { return messageID >= FirstAutonomousMessageID; }
        }
        public bool IsMessageIDAutonomousMultiPart
        {
            get { return messageID >= FirstMultiPartAutonomousMessageID; }
        }
        /// <summary>
        /// True only when a return code is present and is Ok, MultiPart or MultiPartLast; any other
        /// code, or no code, gives false.
        /// </summary>
        public bool IsReturnCodeValid
        {
            get
            {
                if (!HasReturnCode)
                    return false;
                else switch (ReturnCode)
                    {
                        case OltMessages.ReturnCodes.Ok:
                        case OltMessages.ReturnCodes.MultiPart:
                        case OltMessages.ReturnCodes.MultiPartLast:
                            return true;
                        default:
                            return false;
                    }
            }
        }


        /// <summary>
        /// Null means the field is not part of this header, and a new header starts with none of
        /// the five.
        /// </summary>
        UInt16? messageID = null;
        UInt16? corrTag = null;
        UInt16? length = null;
        OltMessages.ReturnCodes? retCode = null;
        UInt16? sequenceNumber = null;




        public MessageHeader()
        {
        }

        public void ClearMessageID()
        {
            this.messageID = null;
        }
        public void ClearCorrelationTag()
        {
            this.corrTag = null;
        }
        public void ClearMessageLength()
        {
            this.length = null;
        }
        public void ClearReturnCode()
        {
            this.retCode = null;
        }
        public void ClearSequenceNumber()
        {
            this.sequenceNumber = null;
        }

        public String GetReturnCodeName()
        {
            return GetReturnCodeName(this.ReturnCode);
        }
        /// <summary>
        /// Adds a fixed 6 to MessageLength whatever fields are present, and throws if the length is
        /// absent; for example, a length of 10 gives 16.
        /// </summary>
        public int GetMessageLengthWithHeader()
        {
            return MessageLength + 6;
        }
        /// <summary>
        /// Counts two bytes per present field, so the result runs from 0 to 10. A received header
        /// with a multi-part return code has all five fields and gives 10, while one from UnpackTx
        /// gives 6.
        /// </summary>
        public int GetHeaderSize()
        {
            int s = 0;
            if (HasMessageID)    s += 2;
            if (HasCorrelationTag)      s += 2;
            if (HasMessageLength)       s += 2;
            if (HasReturnCode)          s += 2;
            if (HasSequenceNumber)      s += 2;
            return s;
        }
        /// <summary>
        /// Writes only the present fields, each as 16 bits, in the same order UnpackRx reads them,
        /// with the return code cast to its numeric value; byte order is set by the writer passed
        /// in.
        /// </summary>
        public void Pack(BinaryWriter writer)
        {
            if (this.HasMessageID)
                writer.Write(this.MessageID);
            if (this.HasCorrelationTag)
                writer.Write(this.CorrelationTag);
            if (this.HasMessageLength)
                writer.Write(this.MessageLength);
            if (this.HasReturnCode)
                writer.Write((ushort)this.ReturnCode);
            if (this.HasSequenceNumber)
                writer.Write(this.SequenceNumber);
        }
        /// <summary>
        /// Wraps the stream in a BigEndianBinaryWriter, so this overload and the parameterless one
        /// use the same byte order that UnpackRx and UnpackTx read with.
        /// </summary>
        public void Pack(Stream byteStream)
        {
            Pack(new BigEndianBinaryWriter(byteStream));
        }
        /// <summary>
        /// A header with no fields present yields an empty array.
        /// </summary>
        public byte[] Pack()
        {
            using (MemoryStream temp = new MemoryStream())
            {
                Pack(temp);
                return temp.ToArray();
            }
        }
        /// <summary>
        /// All five fields are nullable value types, so the copy keeps the same present and absent
        /// pattern, and changing the copy leaves the source unchanged.
        /// </summary>
        public MessageHeader Clone()
        {
            return new MessageHeader()
            {
                messageID = messageID,
                corrTag = corrTag,
                length = length,
                retCode = retCode,
                sequenceNumber = sequenceNumber,
            };
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /************************************************/
        /*** Static unpacking methods
        /************************************************/
        public static MessageHeader Unpack(byte[] bytes, bool sent)
        {
            // Any exception thrown while reading is caught and turned into null, so callers must
            // check the result before using it.
            try
            {
                // A true sent picks the outgoing three-field layout; false picks the incoming one,
                // which may add a return code and a sequence number.
                return sent ? UnpackTx(bytes) : UnpackRx(bytes);
            }
            catch { return null; }

        }
        public static MessageHeader Unpack(Stream byteStream, bool sent)
        {
            try
            {
                return sent ? UnpackTx(byteStream) : UnpackRx(byteStream);
            }
            catch { return null; }
        }
        /// <summary>
        /// Reads from the stream's current position and leaves it just after the header, so the
        /// message body can be read next from the same stream.
        /// </summary>
        public static MessageHeader UnpackRx(Stream byteStream)
        {
            MessageHeader header = new MessageHeader();
            BigEndianBinaryReader reader = new BigEndianBinaryReader(byteStream);

            header.messageID = reader.ReadUInt16();
            header.corrTag = reader.ReadUInt16();
            header.length = reader.ReadUInt16();
            // A return code is read for IDs below 0x8000 and for 0x8010 and above, while IDs from
            // 0x8000 to 0x800F stop after three fields. For example, 0x8006 reads three fields,
            // and 0x8022 reads four, or five when the code is multi-part.
            if (!header.IsMessageIDAutonomous ||
                 header.IsMessageIDAutonomousMultiPart)
            {
                // The cast does not check the value against the enum, so codes the enum does not
                // name come through as raw numbers.
                header.retCode = (OltMessages.ReturnCodes)reader.ReadUInt16();
                // A sequence number follows only for the two multi-part codes, which makes a
                // five-field header.
                if (header.retCode  == OltMessages.ReturnCodes.MultiPart ||
                    header.retCode == OltMessages.ReturnCodes.MultiPartLast)
                    header.sequenceNumber = reader.ReadUInt16();
            }

            return header;
        }
        /// <summary>
        /// Parses from the start of the array and ignores any bytes that follow the header.
        /// </summary>
        public static MessageHeader UnpackRx(byte[] bytes)
        {
            using (MemoryStream temp = new MemoryStream(bytes))
            {
                return UnpackRx(temp);
            }
        }
        /// <summary>
        /// Outgoing headers hold only the ID, correlation tag and length; no return code or
        /// sequence number is read.
        /// </summary>
        public static MessageHeader UnpackTx(Stream byteStream)
        {
            MessageHeader header = new MessageHeader();
            BigEndianBinaryReader reader = new BigEndianBinaryReader(byteStream);

            header.messageID = reader.ReadUInt16();
            header.corrTag = reader.ReadUInt16();
            header.length = reader.ReadUInt16();

            return header;
        }
        public static MessageHeader UnpackTx(byte[] bytes)
        {
            using (MemoryStream temp = new MemoryStream(bytes))
            {
                return UnpackTx(temp);
            }
        }
    }
}
