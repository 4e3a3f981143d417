using System;
using System.IO;
using Utilities;
using OltMessages;
using AutoPacker;

namespace VelvaLin
{
    /// <summary>
    /// Derived message types are filled in by TkMessageConstructor while the base constructor runs,
    /// before any derived constructor body executes.
    /// </summary>
    public abstract class TkMessageBase
    {
        protected TkMessageBase()
        {
            TkMessageConstructor.Construct(this);
        }
    }

    public class TkMessage : TkMessageBase
    {
        public TkMessage()
            : base()
        {
        }
    }

    public class TkAutonomousMessage : TkMessageBase
    {
        private ushort corrTag;

        public TkAutonomousMessage() : base()
        {
        }

        /// <summary>
        /// Gets / sets the correlation tag
        /// </summary>
        public ushort CorrTag
        {
            get
            {
                return corrTag;
            }
            set
            {
                corrTag = value;
            }
        }
    }

    /// <summary>
    /// Fields are set up by ConstructClass before a subclass constructor body runs, so the readonly
    /// fixed lists already exist there.
    /// </summary>
    public abstract class TkAutoConstruct
    {
        public TkAutoConstruct()
        {
            TkMessageConstructor.ConstructClass(this);
        }
    }



    /// <summary>
    /// Header for a message used on the TK line
    /// </summary>
    public class TkMessageHeader
    {
        private ushort? messageID = null;
        private ushort? corrTag = null;
        private ushort? length = null;
        private OltMessages.ReturnCodes? retCode = null;
        private ushort? sequenceNumber = null;

        /// <summary>
        /// True when the header includes the message ID
        /// </summary>
        public Boolean HasMessageID
        {
            get
            {
                return (messageID != null);
            }
        }

        /// <summary>
        /// True when the header includes the correlation tag
        /// </summary>
        public Boolean HasCorrelationTag
        {
            get
            {
                return (corrTag != null);
            }
        }

        /// <summary>
        /// True when the header includes the message length
        /// </summary>
        public Boolean HasMessageLength
        {
            get
            {
                return (length != null);
            }
        }

        /// <summary>
        /// True when the header includes the return code
        /// </summary>
        public Boolean HasReturnCode
        {
            get
            {
                return (retCode != null);
            }
        }

        /// <summary>
        /// True when the header includes the sequence number
        /// </summary>
        public Boolean HasSequenceNumber
        {
            get
            {
                return (sequenceNumber != null);
            }
        }

        /// <summary>
        /// Gets / sets the message ID
        /// </summary>
        /// <remarks>throws an error if the messageID doesn't exist when accessed</remarks>
        public ushort MessageID
        {
            get
            {
                // Each getter throws rather than returning a default, so callers check the
                // matching Has property first.
                if (messageID == null)
                {
                    throw new ApplicationException("No message ID present in header");
                }
                return (ushort)messageID;
            }
            set
            {
                messageID = value;
            }
        }

        /// <summary>
        /// Gets / sets the correlation tag
        /// </summary>
        /// <remarks>throws an error if the corrTag doesn't exist when accessed</remarks>
        public ushort CorrelationTag
        {
            get
            {
                if (corrTag == null)
                {
                    throw new ApplicationException("No correlation tag present in header");
                }
                return (ushort)corrTag;
            }
            set
            {
                corrTag = value;
            }
        }

        /// <summary>
        /// Clears the message ID
        /// </summary>
        public void ClearMessageID()
        {
            messageID = null;
        }

        /// <summary>
        /// Clears the correlation tag
        /// </summary>
        public void ClearCorrelationTag()
        {
            corrTag = null;
        }

        /// <summary>
        /// Gets / sets the message length.  This is the message length after this field.  The total
        /// bytes sent is 6 bytes greater than specified here.  The method GetMessageLengthWithHeader
        /// returns the actual Message Length.  The fields not included in this field are the message
        /// ID, the correlation tag and the message length.
        /// </summary>
        /// <remarks>throws an error when accessed if the message length has not been defined (null)</remarks>
        public ushort MessageLength
        {
            get
            {
                if (length == null)
                {
                    throw new ApplicationException("No message length tag present in header");
                }
                return (ushort)length;
            }
            set
            {
                length = value;
            }
        }

        /// <summary>
        /// Length of message including the ID, correlation tag, length, return code and sequence numbers
        /// </summary>
        /// <returns>Returns the total number of bytes in this message when packed up</returns>
        public int GetMessageLengthWithHeader()
        {
            //6 = messageID + correlationTag + length
            return MessageLength + 6;
        }

        /// <summary>
        /// Clears the message length
        /// </summary>
        public void ClearMessageLength()
        {
            length = null;
        }

        /// <summary>
        /// Gets / sets the return code
        /// </summary>
        /// <remarks>throws an error when accessed if the return code has not been defined (null)</remarks>
        public OltMessages.ReturnCodes ReturnCode
        {
            get
            {
                if (retCode == null)
                {
                    throw new ApplicationException("No return code present in header");
                }
                return (OltMessages.ReturnCodes)retCode;
            }
            set
            {
                retCode = value;
            }
        }

        /// <summary>
        /// Clears the return code
        /// </summary>
        public void ClearReturnCode()
        {
            retCode = null;
        }

        /// <summary>
        /// Gets / sets the sequence number
        /// </summary>
        /// <remarks>throws an error when accessed if the sequence number has not been defined (null)</remarks>
        public ushort SequenceNumber
        {
            get
            {
                if (sequenceNumber == null)
                {
                    throw new ApplicationException("No sequence number tag present in header");
                }
                return (ushort)sequenceNumber;
            }
            set
            {
                sequenceNumber = value;
            }
        }

        /// <summary>
        /// Clears the sequence number
        /// </summary>
        public void ClearSequenceNumber()
        {
            sequenceNumber = null;
        }

        /// <summary>
        /// When a message ID has been defined that is greater than 32767, it is autonomous
        /// </summary>
        public bool IsMessageIDAutonomous
        {
            get
            {
                // Bit 15 of the ID marks an autonomous message. 32768 is 0x8000, so any ID from
                // 32768 to 65535 qualifies.
                return (messageID != null && (ushort)messageID >= 32768);
            }
        }

        /// <summary>
        /// When a message ID has been defined that is greater than 32783, it is autonomous multipart
        /// </summary>
        public bool IsMessageIDAutonomousMultiPart
        {
            get
            {
                // Every ID that is multipart autonomous also counts as autonomous, because 32784
                // is above 32768. Callers tell the two apart with both flags: autonomous and not
                // multipart means 32768 to 32783.
                return (messageID != null && (ushort)messageID >= 32784);
            }
        }

        /// <summary>
        /// Returns true when the return code has been defined
        /// </summary>
        public bool IsReturnCodeValid
        {
            get
            {
                // Only Ok and the two multipart codes count as success. A missing code is checked
                // first, because reading ReturnCode when it is null would throw.
                if (!HasReturnCode)
                {
                    return false;
                }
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

        /// <summary>
        /// Gets the total of all the defined fields
        /// </summary>
        /// <returns>Returns the total bytes of the packed header</returns>   
        public int GetHeaderSize()
        {
            // Each present field adds 2 bytes, so the result is 0 to 10. With all five fields set,
            // the header is 10 bytes.
            int total = 0;
            if (HasMessageID)
            {
                total += 2;
            }
            if (HasCorrelationTag)
            {
                total += 2;
            }
            if (HasMessageLength)
            {
                total += 2;
            }
            if (HasReturnCode)
            {
                total += 2;
            }
            if (HasSequenceNumber)
            {
                total += 2;
            }
            return total;
        }


        /// <summary>
        /// Writes the message header to a stream
        /// </summary>
        /// <param name="byteStream">The stream to write the bytes to</param>
        public void Pack(Stream byteStream)
        {
            // The writer uses the same field order as UnpackRx and skips absent fields. Reading a
            // packed header back therefore only lines up when the fields present match what
            // UnpackRx expects for that ID.
            BinaryWriter binaryWriter = new BigEndianBinaryWriter(byteStream);
            if (HasMessageID)
            {
                binaryWriter.Write((ushort)MessageID);
            }
            if (HasCorrelationTag)
            {
                binaryWriter.Write((ushort)CorrelationTag);
            }
            if (HasMessageLength)
            {
                binaryWriter.Write((ushort)MessageLength);
            }
            if (HasReturnCode)
            {
                binaryWriter.Write((ushort)ReturnCode);
            }
            if (HasSequenceNumber)
            {
                binaryWriter.Write((ushort)SequenceNumber);
            }
        }

        /// <summary>
        /// Writes the message header to byte array
        /// </summary>
        /// <returns>Returns the message as an array of bytes</returns>
        public byte[] Pack()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Pack(ms);
                // ToArray copies out the written bytes before the stream is disposed.
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Takes a stream of bytes and populates the message header
        /// </summary>
        public static TkMessageHeader UnpackRx(Stream byteStream)
        {
            TkMessageHeader header = new TkMessageHeader();
            BinaryReader binaryReader = new BigEndianBinaryReader(byteStream);
            // The fields are read in a fixed order: ID, tag, length. Each is a big-endian ushort,
            // and a stream that ends early throws from the reader before the header is returned.
            header.messageID = binaryReader.ReadUInt16();
            header.corrTag = binaryReader.ReadUInt16();
            header.length = binaryReader.ReadUInt16();
            // Autonomous IDs below 32784 carry no return code or sequence number, so reading stops
            // after the length field. For example, 32770 reads 6 bytes, while 32790 reads at least
            // 8.
            if (!header.IsMessageIDAutonomous || header.IsMessageIDAutonomousMultiPart)
            {
                header.retCode = (ReturnCodes)binaryReader.ReadUInt16();
                // A sequence number follows only on multipart replies. A reply with any other code
                // ends after 8 bytes, and GetHeaderSize then reports 8 for it.
                if (header.retCode == ReturnCodes.MultiPart || header.retCode == ReturnCodes.MultiPartLast)
                {
                    header.sequenceNumber = binaryReader.ReadUInt16();
                }
            }
            return header;
        }

        /// <summary>
        /// Takes an array of bytes and popualtes the message header
        /// </summary>
        public static TkMessageHeader UnpackRx(byte[] bytes)
        {
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                return UnpackRx(ms);
            }
        }
        
        /// <summary>
        /// Takes a stream of bytes and populates the message header
        /// </summary>
        public static TkMessageHeader UnpackTx(Stream byteStream)
        {
            // Transmit headers always hold exactly the ID, tag and length, 6 bytes. No return code
            // or sequence number is ever read here, whatever the ID.
            TkMessageHeader header = new TkMessageHeader();
            BinaryReader binaryReader = new BigEndianBinaryReader(byteStream);
            header.messageID = binaryReader.ReadUInt16();
            header.corrTag = binaryReader.ReadUInt16();
            header.length = binaryReader.ReadUInt16();
            return header;
        }

        /// <summary>
        /// Takes an array of bytes and popualtes the message header
        /// </summary>
        public static TkMessageHeader UnpackTx(byte[] bytes)
        {
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                return UnpackTx(ms);
            }
        }
    }
}
