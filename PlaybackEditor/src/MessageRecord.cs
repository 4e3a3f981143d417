using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace PlaybackEditor
{
    /// <summary>
    /// Wraps one captured message: raw bytes plus time, direction, ignore flag and comments, with
    /// the parsed header and display text cached until the bytes change.
    /// </summary>
    public class MessageRecord : IComparable, ICloneable
    {
        private static readonly Color RequestColor = Color.Black;
        private static readonly Color ResponseColor = Color.DarkGreen;
        private static readonly Color AutoColor = Color.DarkBlue;
        private static readonly Color ErrorColor = Color.DarkRed;
        private const int MaxBodyLines = 17;

        private decimal timestamp;
        private bool ignore;
        private byte[] bytes;
        private List<string> comments;

        private string error;
        /// <summary>
        /// Cached parse results; every setter that alters bytes must reset all three to null so
        /// they are rebuilt.
        /// </summary>
        private MessageHeader header = null;
        private string displayHeader = null;
        private List<string> displayBodyLines = null;

        /// <summary>
        /// GETS/SETS the time value (in seconds) that represents when the message
        /// was sent/received from a system.
        /// </summary>
        public decimal Time
        {
            get { return timestamp; }
            set { timestamp = value; }
        }

        /// <summary>
        /// GETS/SETS whether the message should be ignored during playback or not.
        /// </summary>
        public bool Ignore
        {
            get { return ignore; }
            set { ignore = value; }
        }

        /// <summary>
        /// GETS/SETS the encoded bytes for the message.
        /// </summary>
        public byte[] Bytes
        {
            get { return bytes; }
            set 
            {
                bytes = value;
                // Clearing the caches forces the header and display text to be rebuilt from the
                // new bytes.
                header = null;
                displayHeader = null;
                displayBodyLines = null;
            }
        }

        /// <summary>
        /// GETS/SETS all of the comments for the message.
        /// </summary>
        public List<string> Comments
        {
            get { return comments; }
            set { comments = value; }
        }

        /// <summary>
        /// GETS/SETS whether the message is request from the host or a response from the ONU (false).
        /// </summary>
        public bool Sent { get; set; }
        
        /// <summary>
        /// GETS the message ID for the message.
        /// </summary>
        public ushort MessageID
        {
            get
            {
                if (header == null)
                    header = ParseHeader();

                return header.MessageID;
            }
        }

        /// <summary>
        /// GETS the message length for this message.
        /// </summary>
        public ushort MessageLength
        {
            get
            {
                if (header == null)
                    header = ParseHeader();

                return header.MessageLength;
            }
        }

        /// <summary>
        /// GETS/SETS the correlation tag for the message.
        /// </summary>
        public ushort CorrTag
        {
            get
            {
                if (header == null)
                    header = ParseHeader();

                return header.CorrelationTag;
            }
            set
            {
                // Writes the tag big-endian into bytes 2 and 3, e.g. 0x1234 gives 0x12 then 0x34;
                // bytes must hold at least four entries or this throws.
                bytes[2] = (byte)(value >> 8);
                bytes[3] = (byte)(value & 0xFF);

                // The tag changed in place, so the cached header and display text are stale.
                header = null;
                displayHeader = null;
                displayBodyLines = null;
            }
        }

        /// <summary>
        /// GETS the return code for the message.
        /// </summary>
        public ushort RetCode
        {
            get
            {
                if (header == null)
                    header = ParseHeader();

                // A return code that fails to read is shown as 0xFFFF instead of throwing.
                try
                {
                    return (ushort)header.ReturnCode;
                }
                catch
                {
                    return 0xFFFF;
                }
            }
        }

        /// <summary>
        /// GETS the header portion of the message that is formatted and ready for display
        /// in the GUI.
        /// </summary>
        public String DisplayHeader
        {
            get
            {
                if (displayHeader == null)
                    displayHeader = GetDisplayHeader();

                return displayHeader;
            }
        }

        /// <summary>
        /// GETS the body portion of the message that is formatted and ready for display in
        /// the GUI.
        /// </summary>
        public List<string> DisplayBodyLines
        {
            get
            {
                if (displayBodyLines == null)
                    displayBodyLines = GetDisplayBodyLines();

                return displayBodyLines;
            }
        }

        /// <summary>
        /// GETS the type of the message (request, response, or autonomous).
        /// </summary>
        public MessageTransactionType Type
        {
            get
            {
                if (header == null)
                    header = ParseHeader();

                // Anything sent by the host is a request; received messages are autonomous or
                // responses depending on the message ID.
                MessageTransactionType type = Sent ? MessageTransactionType.Request :
                        header.IsMessageIDAutonomous ? MessageTransactionType.Autonomous : MessageTransactionType.Response;

                return type;
            }
        }

        /// <summary>
        /// GETS the proper color that should be used to represent the message in the GUI:
        /// black for requests, green for responses, blue for autonomouos, red for error, etc.
        /// </summary>
        public Color Color
        {
            get
            {
                switch (this.Type)
                {
                    case MessageTransactionType.Request:
                        return RequestColor;
                    case MessageTransactionType.Response:
                        // Only responses can show the error colour; requests and autonomous
                        // messages ignore the return code.
                        return IsError ? ErrorColor : ResponseColor;
                    case MessageTransactionType.Autonomous:
                        return AutoColor;
                    default:
                        return RequestColor;
                }
            }
        }

        /// <summary>
        /// GETS whether the message is currently in an error state (either an ApplicationException
        /// thrown while attempted to parse the header, or the return code is invalid).
        /// </summary>
        private bool IsError
        {
            get
            {
                // A header parse failure counts as an error even before the return code is
                // checked.
                if (error != null)
                    return true;

                if (header == null)
                    header = ParseHeader();

                return !header.IsReturnCodeValid;
            }
        }

        /// <summary>
        /// Constructs a new MessageRecord with the specified time, bytes, as well as specifing
        /// whether the message was sent by the host or received by the host from the ONU.
        /// </summary>

        public MessageRecord(decimal time, byte[] msgBytes, bool sent, bool ignore, IList<string> comments)
        {
            this.timestamp = time;
            this.ignore = ignore;
            // Goes through the property so the caches start cleared.
            this.Bytes = msgBytes;
            this.Sent = sent;
            // Copies the list so the record does not share it with the caller; a null list throws
            // here.
            this.comments = new List<string>(comments);
        }

        public MessageRecord(decimal time, byte[] msgBytes, bool sent, bool ignore)
            : this(time, msgBytes, sent, ignore, new List<string>())
        { }

        public MessageRecord(decimal time, byte[] msgBytes, bool sent)
            : this(time, msgBytes, sent, false)
        { }

        public MessageRecord(decimal time, byte[] msgBytes)
            : this(time, msgBytes, true)
        { }

        /// <summary>
        /// GETS a string representation of the entire message, including the header and the body.
        /// </summary>
        /// <returns></returns>
        public String GetDescription()
        {
            StringBuilder desc = new StringBuilder();

            desc.Append(DisplayHeader + System.Environment.NewLine);

            foreach (string line in DisplayBodyLines)
                desc.Append("  " + line + System.Environment.NewLine);

            return desc.ToString();
        }

        /// <summary>
        /// GETS the MessageHeader object associated with the message.
        /// </summary>
        /// <returns></returns>
        public MessageHeader GetMessageHeader()
        {
            try
            {
                // Unlike ParseHeader, a failure here returns null and leaves the error state
                // untouched.
                return Sent ? MessageHeader.UnpackTx(bytes) : MessageHeader.UnpackRx(bytes);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// GETS the object that acts as the body of the message based on the MessageManagement object specified.
        /// </summary>
        /// <param name="msgMgmt">The MessageManagement object that holds a list of
        /// all of the message descriptors for the transcode used by the ONU.</param>
        /// <returns>The body of the message that would either be a RequestMessageDescriptor or Response message
        /// descriptor instance depending on whether the message was a request or a response.</returns>
        public IMessagePart GetMessageStructure(MessageManagement msgMgmt)
        {
            IMessagePart msgData;

            using (MemoryStream ms = new MemoryStream(bytes))
            {
                try
                {
                    // The header is read from the same stream so the body unpack starts right
                    // after it.
                    MessageHeader header = Sent ? MessageHeader.UnpackTx(ms) : MessageHeader.UnpackRx(ms);

                    IMessageDescriptor msgDesc = msgMgmt.GetMessageDescriptor(header.MessageID);
                    msgData = (IMessagePart)Activator.CreateInstance(Sent ? msgDesc.RequestType : msgDesc.ResponseType);
                    msgData.Unpack(new BigEndianBinaryReader(ms));
                }
                catch
                {
                    msgData = null;
                }
            }

            return msgData;
        }

        /// <summary>
        /// GETS the IMessageDescriptor for this message based on the MessageManagement object specified.
        /// </summary>
        /// <param name="msgMgmt">The MessageManagement object that holds a list of all of the
        /// message descriptors for the transcode used by the ONU.</param>
        /// <returns>The message descriptor for this message.</returns>
        public IMessageDescriptor GetMessageDescriptor(MessageManagement msgMgmt)
        {
            return msgMgmt.GetMessageDescriptor(MessageID);
        }

        /// <summary>
        /// GETS all of the fields that make up the body of this message based on the message
        /// management object specified.
        /// </summary>
        /// <param name="msgMgmt">The MessageManagement object that holds a list of all of
        /// the message descriptors for the transcode used by the ONU.</param>
        /// <returns>A list of all of the field descriptors that make up the body of the message.</returns>
        public IEnumerable<IFieldDescriptor> GetAllFields(MessageManagement msgMgmt)
        {
            IMessageDescriptor msgDesc = msgMgmt.GetMessageDescriptor(this.MessageID);

            if (this.Sent)
                return msgDesc.GetRequestFields();
            else
                return msgDesc.GetResponseFields();
        }

        ///////////////////
        // Private Methods
        ///////////////////

        private MessageHeader ParseHeader()
        {
            try
            {
                // Cleared first so a successful reparse removes an earlier error.
                error = null;
                return MessageHeader.Unpack(bytes, this.Sent) ?? throw new FormatException(); // Unpack returns null, not throws, on a short message
            }
            catch
            {
                error = "Incorrect Message Length";
                // An empty header is returned on failure so callers still get an object; the error
                // text marks it as invalid.
                return new MessageHeader();
            }
        }

        private string GetDisplayHeader()
        {
            try
            {
                // Any exception while building the header text, including from the name lookup, is
                // shown as the text itself.
                string messageName = MainWindow.CurMsgMgmt == null ? "Unknown" : MainWindow.CurMsgMgmt.GetMessageName(this.MessageID);
                string displayHeader = string.Format("{0} <Type {1}> Tag {2}", messageName, this.MessageID, this.CorrTag);
                
                if (this.Type == MessageTransactionType.Response)
                    displayHeader += " - " + GetRetCodeString();

                return displayHeader;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// A parse error takes precedence over the return code name.
        /// </summary>
        private string GetRetCodeString()
        {
            if (this.error != null)
                return error;

            try
            {
                return MessageHeader.GetReturnCodeName((ReturnCodes)this.RetCode);
            }
            catch
            {
                // Falls back to the number when the code has no name.
                return RetCode.ToString();
            }
        }

        /// <summary>
        /// Picks the narrowest width from 8 to 64 bytes that fits the message into MaxBodyLines
        /// lines, e.g. 200 bytes needs 25 lines at 8 but 13 at 16, so 16 is used; longer messages
        /// use 128 and may exceed the limit.
        /// </summary>
        private int GetNumBytesPerLine()
        {
            int numBytesPerLine = (this.bytes.Length + 7) / 8;
            if (numBytesPerLine <= MaxBodyLines)
                return 8;

            numBytesPerLine = (this.bytes.Length + 15) / 16;
            if (numBytesPerLine <= MaxBodyLines)
                return 16;

            numBytesPerLine = (this.bytes.Length + 31) / 32;
            if (numBytesPerLine <= MaxBodyLines)
                return 32;

            numBytesPerLine = (this.bytes.Length + 63) / 64;
            if (numBytesPerLine <= MaxBodyLines)
                return 64;

            return 128;
        }

        private List<string> GetDisplayBodyLines()
        {
            List<string> bodyLines = new List<string>();

            int numBytesPerLine = GetNumBytesPerLine();

            string curline = "";
            int i = 0;
            foreach (byte b in this.bytes)
            {
                if (curline != "")
                    curline += " ";

                curline += b.ToString("X2");

                // An extra space after every eighth byte groups the hex into blocks of eight.
                if (i % 8 == 7)
                    curline += " ";

                // Ends the line once it holds numBytesPerLine bytes and restarts the count.
                if (i == numBytesPerLine - 1)
                {
                    bodyLines.Add(curline);
                    curline = "";
                    i = 0;
                }
                else
                    i++;
            }

            // capture abnormal case where the last line of the message
            //    is beyond the numBytesPerLine (shouldn't happen)
            if(curline != "")
                bodyLines.Add(curline);

            return bodyLines;
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            if (obj is MessageRecord)
            {
                MessageRecord msg = obj as MessageRecord;
                // Orders records by time only, so records with equal times compare as equal.
                return this.Time.CompareTo(msg.Time);
            }
            else
                throw new ApplicationException("Object is not a MessageRecord");
        }

        #endregion IComparable Members

        #region ICloneable Members

        public MessageRecord Clone()
        {
            // The bytes array is copied here; the comments list is copied by the constructor.
            return new MessageRecord(Time, (byte[])Bytes.Clone(), Sent, Ignore, comments);
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
