/*
 * Keeps one message in three linked forms: a raw byte array, a parsed message object with its
 * header, and two on-screen views, a field editor and a hex box. Editing either view updates the
 * other. Byte edits go through ByteProviderChanged, which rewrites the length field, parses the
 * bytes into a message object using the message descriptors, and refreshes the editor. Editor
 * edits go through messageEditor_ItemValueChanged, which adjusts the header, packs the message
 * back to bytes, and refreshes the hex box. Three counters mute the handlers while the control
 * writes into its own views, so the two paths do not trigger each other. SetMessage and
 * SetMessageBytes do not load the hex box or editor contents; Repopulate pushes the stored data
 * into both views.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ixnedex.Host.MessageFramework;
using Be.Windows.Forms;
using System.IO;
using Utilities;
using OltCommunicationLib;

namespace SharedControls.MessageEditor
{
    public partial class MessageEditorWithBytes : UserControl
    {
        /// <summary>
        /// The hex box gets a pale red background when the bytes fail to parse into a message, and
        /// goes back to white once they parse or are packed from a message.
        /// </summary>
        private static readonly Color ByteBoxStatusColorBad = Color.FromArgb(0xFF, 0xC0, 0xC0);
        private static readonly Color ByteBoxStatusColorOK = Color.White;

        /// <summary>
        /// Six zero bytes that Repopulate parses as a request when nothing has been set yet;
        /// BytesDataToDisplay copies them into a new list, so edits in the hex box never write into
        /// this shared array.
        /// </summary>
        private static readonly byte[] DefaultMessageBytes = new byte[6];

        /// <summary>
        /// The header length field counts every byte after this offset; a 20-byte message gets a
        /// length of 14 in BytesDisplayPreProcess.
        /// </summary>
        private const int MessageHeaderLengthOffset = 6;

        /// <summary>
        /// Applied to the editor and hex box only by UpdateForReadOnly, so a new value takes effect
        /// at the next Repopulate.
        /// </summary>
        private bool readOnly;

        private byte[] msgBytes;

        /// <summary>
        /// Null when the current bytes could not be parsed into a message.
        /// </summary>
        private IMessagePart msgStructure;

        /// <summary>
        /// Replaced by the header read from the bytes in BytesDataToMessageData, which can leave it
        /// null when that read fails; Repopulate checks for that.
        /// </summary>
        private MessageHeader msgHeader = new MessageHeader();

        /// <summary>
        /// Chooses Tx or Rx header unpacking and whether the request or the response type is
        /// created and packed.
        /// </summary>
        private bool msgIsRequest;

        /// <summary>
        /// The label panel width from the designer, without a scroll bar;
        /// hexBoxMain_CheckVScrollBar adds the scroll bar width to this base value.
        /// </summary>
        private int baseHexBoxWidth;

        /// <summary>
        /// Raised while the control itself changes the byte display,
        /// so that those changes are not taken back into the message
        /// </summary>
        private int supressBytesChangedEvents;
        /// <summary>
        /// Raised while the control itself updates the editor,
        /// so that those changes are not taken back into the bytes
        /// </summary>
        private int supressEditorChangedEvents;
        /// <summary>
        /// Raised while the control itself updates the editor,
        /// so that selection changes are not passed on to the byte display
        /// </summary>
        private int supressEditorSelectionChangedEvents;
        /// <summary>
        /// Raised when the message ID after SetMessage, SetMessageBytes, a byte edit, or
        /// Repopulate's default message differs from the ID before it.
        /// </summary>
        [Category("Behavior")]
        [Description("Called whenever the message type is changed")]
        public event EventHandler MessageTypeChanged;

        /// <summary>
        /// True while the hex panel of the split container is expanded.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AreBytesVisible
        {
            get
            {
                return !splitMain.IsCollapsed;
            }
            set
            {
                splitMain.IsCollapsed = !value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IMessageEditorHooks Hooks
        {
            get
            {
                return msgEditor.Hooks;
            }
            set
            {
                msgEditor.Hooks = value;
            }
        }
        /// <summary>
        /// Stored on the inner editor; every descriptor lookup in this control goes through it, so
        /// it must be set before bytes are parsed or messages converted.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MessageManagement MessageManagement
        {
            get
            {
                return msgEditor.Management;
            }
            set
            {
                msgEditor.Management = value;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            set
            {
                readOnly = value;
            }
        }
        /// <summary>
        /// Returns the held array itself, not a copy.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public byte[] MessageBytes
        {
            get
            {
                return msgBytes;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMessagePart Message
        {
            get
            {
                return msgStructure;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public MessageHeader MessageHeader
        {
            get
            {
                return msgHeader;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool MessageIsRequest
        {
            get
            {
                return msgIsRequest;
            }
        }

        public MessageEditorWithBytes()
        {
            InitializeComponent();
            // Captured before any scroll bar adjustment can widen the panel.
            baseHexBoxWidth = splitMain.LabelPanelSize;
            InitializeLabelByteBox();
            InitializeMainByteBox();
            // Must come after InitializeMainByteBox, because it subscribes to the provider
            // installed there.
            hexBoxMain.ByteProvider.LengthChanged += hexBoxMain_CheckVScrollBar;
        }

        /***********************
         * Public Functions
         * *********************/
        #region Public Functions
        public void SetMessage(IMessagePart message, MessageHeader header)
        {
            // Both arguments are required, because the header is changed in place and packed
            // together with the message.
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            if (header == null)
            {
                throw new ArgumentNullException("header");
            }

            // test for type change event
            ushort? oldType = msgStructure != null ? msgStructure.MessageID : (ushort?)null;

            msgStructure = message;
            msgHeader = header;
            msgIsRequest = (message is IMessageRequest);
            // Needs msgStructure and msgIsRequest set first, since it copies the message ID and
            // chooses the return code and sequence fields by direction.
            FixHeaderUsingMessageData();

            MessageDataToBytesData();
            // The length field is read from the freshly packed bytes, so it matches the new body
            // size.
            FixHeaderUsingBytesData();   // in case length of message changes

            // test for type change event
            if (oldType != msgStructure.MessageID)
            {
                OnMessageTypeChanged(EventArgs.Empty);
            }
        }


        /// <summary>
        /// The array is stored as given and is parsed right away; a failed parse leaves
        /// msgStructure null and turns the hex box red.
        /// </summary>
        public void SetMessageBytes(byte[] bytes, bool isRequest)
        {
            ushort? oldType = msgStructure != null ? msgStructure.MessageID : (ushort?)null;

            msgBytes = bytes;
            msgIsRequest = isRequest;

            BytesDataToMessageData();

            // A failed parse raises no type change event, even when a message was shown before.
            if (msgStructure == null)
            {
                return;
            }

            if (oldType != msgStructure.MessageID)
            {
                OnMessageTypeChanged(EventArgs.Empty);
            }

        }
        /// <summary>
        /// Builds a new, empty instance of the request type for the same ID and keeps only the
        /// header; field values are not carried over. SetMessage then clears the return code and
        /// sequence number, and the views update only at the next Repopulate.
        /// </summary>
        public void ConvertToRequest()
        {
                if (msgStructure == null)
                {
                    return;
                }
                if ((msgStructure is IMessageRequest))
                {
                    return;
                }

                IMessageDescriptor desc = MessageManagement.GetMessageDescriptor(msgStructure.MessageID);

                if (desc != null && desc.RequestType != null)
                {
                    // SetMessage fixes and repacks the header for the new direction.
                    SetMessage((IMessageRequest)Activator.CreateInstance(desc.RequestType), msgHeader);
                }

        }
        /// <summary>
        /// Mirrors ConvertToRequest; FixHeaderUsingMessageData gives the new response an Ok return
        /// code if the header has none.
        /// </summary>
        public void ConvertToResponse()
        {
                if (msgStructure == null)
                {
                    return;
                }
                if ((msgStructure is IMessageResponse))
                {
                    return;
                }

                IMessageDescriptor desc = MessageManagement.GetMessageDescriptor(msgStructure.MessageID);

                if (desc != null && desc.ResponseType != null)
                {
                    SetMessage((IMessageResponse)Activator.CreateInstance(desc.ResponseType), msgHeader);
                }

        }

        /// <summary>
        /// Returns the converters for the current direction of the message, or an empty array when
        /// there is no message or its ID has no descriptor.
        /// </summary>
        public IEnumerable<IMessageConverter> GetConversions()
        {
            if (msgStructure == null)
            {
                return new IMessageConverter[0];
            }

            IMessageDescriptor msgDesc = MessageManagement.GetMessageDescriptor(msgStructure.MessageID);
            if (msgDesc == null)
            {
                return new IMessageConverter[0];
            }

            if (!msgIsRequest)
            {
                return msgDesc.ResponseConverters;
            }
            else
            {
                return msgDesc.RequestConverters;
            }
        }

        public void Repopulate()
        {
            // A default message is created only when there is no message and no bytes at all;
            // bytes that failed to parse are left as they are.
            if (msgStructure == null || msgHeader == null)
            {
                if (msgBytes == null)
                {
                    // The default bytes are parsed as a request header.
                    msgIsRequest = true;
                    msgBytes = DefaultMessageBytes;

                    BytesDataToMessageData();

                    // data type changed
                    OnMessageTypeChanged(EventArgs.Empty);
                }
            }

            // settings
	        UpdateForReadOnly();

            // BytesDataToDisplay raises this counter again, so it goes 1, 2, 1, 0 and stays above
            // zero throughout the update.
            supressBytesChangedEvents++;

            BytesDataToDisplay();

            supressBytesChangedEvents--;

            supressEditorChangedEvents++;

            MessageDataToDisplay();

            supressEditorChangedEvents--;
        }

        public void ExpandAll()
        {
            msgEditor.ExpandAll();
        }

        public void CollapseAll()
        {
            msgEditor.CollapseAll();
        }

        #endregion

        /***********************
         * Event Generators
         * *********************/
        #region Event Generators
        protected virtual void OnMessageTypeChanged(EventArgs e)
        {
            if (MessageTypeChanged != null)
            {
                MessageTypeChanged(this, e);
            }
        }
        #endregion

        /***********************
         * DataValue Converters
         * *********************/
        #region DataValue Converters
        private void BytesDisplayToData()
        {
            // Copies the live list from the provider into a new array.
            msgBytes = GetByteBoxBytes().ToArray();
        }
        private void BytesDataToDisplay()
        {
            // Replacing the provider list raises Changed, which would otherwise re-enter
            // ByteProviderChanged.
            supressBytesChangedEvents++;
            SetByteBoxBytes(new List<byte>(msgBytes));
            supressBytesChangedEvents--;
        }
        /// <summary>
        /// Reads the header from the stream, looks up the descriptor by its ID, creates the request
        /// or response type, and unpacks the body from the same stream. Any exception along the
        /// way, including a missing descriptor or a header that failed to read, leaves msgStructure
        /// null.
        /// </summary>
        private void BytesDataToMessageData()
        {
            using (MemoryStream strm = new MemoryStream(msgBytes))
            {
                try
                {   
                    msgHeader = ExtractHeader(strm);
                    IMessageDescriptor desc = MessageManagement.GetMessageDescriptor(msgHeader.MessageID);

                    msgStructure = (IMessagePart)Activator.CreateInstance(msgIsRequest ? desc.RequestType : desc.ResponseType);

                    msgStructure.Unpack(new BigEndianBinaryReader(strm));
                }
                catch
                {
                    msgStructure = null;
                }
            }

            if (msgStructure != null)
            {
                // The header is normalised for the direction first, then its length is taken from
                // the bytes.
                FixHeaderUsingMessageData();
                FixHeaderUsingBytesData();

                SetByteBoxStatusOK();
            }
            else
            {
                SetByteBoxStatusFail();
            }
        }

        /// <summary>
        /// Makes the length field in the hex box match the current byte count before parsing, so
        /// adding or removing bytes by hand updates the length. If the header cannot be read, the
        /// bytes are left unchanged.
        /// </summary>
        private void BytesDisplayPreProcess()
        {
            supressBytesChangedEvents++;

            byte[] bytes = GetByteBoxBytes().ToArray();
            MessageHeader hdr = ExtractHeader(bytes);

            if (hdr != null)
            {
                // With 20 bytes in the box, the length becomes 14.
                hdr.MessageLength = (ushort)(bytes.Length - MessageHeaderLengthOffset);

                byte[] hdrBytes = hdr.Pack();

                List<byte> newByteList = new List<byte>();

                newByteList.AddRange(hdrBytes);

                // Keeps every byte after the repacked header and drops nothing else.
                for (int i = hdrBytes.Length; i < bytes.Length; i++)
                {
                    newByteList.Add(bytes[i]);
                }

                SetByteBoxBytes(newByteList);
            }

            supressBytesChangedEvents--;
        }

        private void MessageDisplayToData()
        {
            // Takes the editor's current message and header objects themselves.
            msgStructure = msgEditor.Message;
            msgHeader = msgEditor.Header;
        }

        private void MessageDataToDisplay()
        {
            supressEditorChangedEvents++;
            supressEditorSelectionChangedEvents++;

            // The header is always handed over, even when the message object is unchanged.
            msgEditor.Header = msgHeader;

            if (msgEditor.Message != msgStructure)
            {
                // only update contents if it is a different message type
                msgEditor.Message = msgStructure;
                msgEditor.Repopulate();
            }
            else
            {
                // if it is the same message keep changes and just refresh the field values
                msgEditor.RefreshFields();
            }

            supressEditorChangedEvents--;
            supressEditorSelectionChangedEvents--;
        }

        /// <summary>
        /// A request is packed with only its correlation tag. A response also carries the return
        /// code, plus the sequence number when the header has one.
        /// </summary>
        private void MessageDataToBytesData()
        {
            byte[] bytes;

            if (msgIsRequest)
            {
                bytes = MessagePacker.PackRequest((IMessageRequest)msgStructure, msgHeader.CorrelationTag);
            }
            else
            {
                IMessageResponse resp = (IMessageResponse)msgStructure;
                ushort correlationTag = msgHeader.CorrelationTag;
                ReturnCodes retCode = msgHeader.ReturnCode;
                ushort? seqNum = msgHeader.HasSequenceNumber ? msgHeader.SequenceNumber : (ushort?)null;

                bytes = MessagePacker.PackResponse(resp, correlationTag, retCode, seqNum);
            }

            msgBytes = bytes;

            // Clears the red background left by an earlier failed parse.
            SetByteBoxStatusOK();
        }

        private void MessageDisplayPreProcess()
        {
           
        }
        #endregion 
        /***********************
         * Global Updaters
         * *********************/
        #region Global Updaters
        private void UpdateForReadOnly()
        {
            // Both views follow the same flag; the editor also gets it through UpdateForReadOnly.
            msgEditor.ReadOnly = readOnly;
            hexBoxMain.ReadOnly = readOnly;
        }
        #endregion

        /***********************
         * Toplevel support funcitons
         * *********************/
        #region Toplevel support functions
        private void InitializeLabelByteBox()
        {
            // Builds the column ruler above the hex box: each column index below 16 becomes a byte
            // with that hex digit repeated, so column 3 shows 33 and column 10 shows AA.
            List<byte> labelBytes = new List<byte>();

            for (int i = 0; i < hexBoxHeader.BytesPerLine; i++)
            {
                string temp = i.ToString("X");

                labelBytes.Add(Byte.Parse(temp + temp, System.Globalization.NumberStyles.HexNumber));
            }

            hexBoxHeader.ByteProvider = new DynamicByteProvider(labelBytes.ToArray());
        }
        private void InitializeMainByteBox()
        {
            // Starts with an empty list; its Changed event is the entry point for byte edits made
            // in the hex box.
            MessageByteProvider prov = new MessageByteProvider(new List<byte>());

            prov.Changed += this.ByteProviderChanged;

            // Held while the provider is attached, so any change notification during attachment is
            // ignored.
            supressBytesChangedEvents++;
            hexBoxMain.ByteProvider = prov;
            supressBytesChangedEvents--;
        }

        private List<byte> GetByteBoxBytes()
        {
            // Returns the provider's live list; callers copy it with ToArray before keeping it.
            return ((MessageByteProvider)hexBoxMain.ByteProvider).MessageBytes;
        }

        private void ChangeMessageType(ushort messageID)
        {
            IMessageDescriptor desc = MessageManagement.GetMessageDescriptor(messageID);

            if (desc != null)
            {
                SetMessage((IMessagePart)Activator.CreateInstance(msgIsRequest ? desc.RequestType : desc.ResponseType), msgHeader);
                Repopulate();
            }
        }

        /// <summary>
        /// The provider raises Changed, and LengthChanged too when the count differs, so callers
        /// hold supressBytesChangedEvents; Invalidate repaints the box with the new bytes.
        /// </summary>
        private void SetByteBoxBytes(List<byte> newBytes)
        {
            ((MessageByteProvider)hexBoxMain.ByteProvider).MessageBytes = newBytes;
            hexBoxMain.Invalidate();
        }

        private void UpdateByteBoxSelectionFromEditor()
        {
            int offset = msgEditor.SelectedBytesOffset;
            int length = msgEditor.SelectedBytesLength;

            // A negative offset or zero length from the editor clears the hex selection instead of
            // selecting a range.
            if (offset >= 0 && length > 0)
            {
                hexBoxMain.Select(offset, length);
            }
            else
            {
                hexBoxMain.Select(0, 0);
            }
        }

        private void SetByteBoxStatusOK()
        {
            hexBoxMain.BackColor = ByteBoxStatusColorOK;
        }

        private void SetByteBoxStatusFail()
        {
            hexBoxMain.BackColor = ByteBoxStatusColorBad;
        }

        private void FixHeaderUsingMessageData()
        {
            // Request headers carry no return code or sequence number.
            if (msgIsRequest)
            {
                msgHeader.ClearReturnCode();
                msgHeader.ClearSequenceNumber();
            }
            else
            {
                if (!msgHeader.HasReturnCode)
                {
                    msgHeader.ReturnCode = ReturnCodes.Ok;
                }
                // Only the multi-part return codes keep a sequence number, starting at 0 if
                // missing; any other code removes it.
                if (msgHeader.ReturnCode == ReturnCodes.MultiPartLast ||
                    msgHeader.ReturnCode == ReturnCodes.MultiPart)
                {
                    if (!msgHeader.HasSequenceNumber)
                    {
                        msgHeader.SequenceNumber = 0;
                    }
                }
                else
                {
                    msgHeader.ClearSequenceNumber();
                }
            }

            msgHeader.MessageID = msgStructure.MessageID;
            // A header without a correlation tag gets 0.
            msgHeader.CorrelationTag = msgHeader.HasCorrelationTag ? msgHeader.CorrelationTag : (ushort)0;
        }

        private void FixHeaderUsingBytesData()
        {
            // Only the length field is taken from the bytes; all other header fields stay as they
            // are in msgHeader.
            MessageHeader hdr = ExtractHeader(msgBytes);
            if (hdr != null)
            {
                msgHeader.MessageLength = hdr.MessageLength;
            }
        }

        /// <summary>
        /// Requests use the Tx header layout and responses the Rx layout; any exception yields
        /// null.
        /// </summary>
        private MessageHeader ExtractHeader(byte[] bytes)
        {
            try
            {
                return msgIsRequest ? MessageHeader.UnpackTx(bytes) : MessageHeader.UnpackRx(bytes);
            }
            catch
            {
                return null;
            }
        }
        
        
        /// <summary>
        /// BytesDataToMessageData passes the same stream on to Unpack, so the body is read from
        /// wherever header reading left the position.
        /// </summary>
        private MessageHeader ExtractHeader(System.IO.Stream strm )
        {
            try
            {
                return msgIsRequest ? MessageHeader.UnpackTx(strm) : MessageHeader.UnpackRx(strm);
            }
            catch
            {
                return null;
            }
        }

        private void UpdateEditorHeaderFieldsFromData()
        {
            msgEditor.Header = msgHeader;
            msgEditor.RefreshFields();
        }

        /// <summary>
        /// Prefers the message's ID, then the header's. 0xFFFF is returned when neither exists, so
        /// a byte edit that creates the first message still counts as a type change.
        /// </summary>
        private ushort GetMessageID()
        {
            if (msgStructure != null)
            {
                return msgStructure.MessageID;
            }
            else if (msgHeader != null)
            {
                return msgHeader.MessageID;
            }
            else
            {
                return 0xFFFF;
            }
        }
        #endregion

        /***********************
         * Control Event handlers
         * *********************/
        #region Control Event Handlers
        private void ByteProviderChanged(object sender, EventArgs e)
        {
            // Nonzero while the control writes the bytes itself, so only user edits in the hex box
            // pass this test.
            if (supressBytesChangedEvents == 0)
            {
                ushort origMsgID = GetMessageID();

                // The order matters: the length is fixed in the box, copied to msgBytes, parsed,
                // and then shown in the editor; MessageDataToDisplay mutes editor events, so this
                // does not loop back into the byte path.
                BytesDisplayPreProcess();
                BytesDisplayToData();
                BytesDataToMessageData();
                MessageDataToDisplay();

                if (origMsgID != GetMessageID())
                {
                    OnMessageTypeChanged(EventArgs.Empty);
                }
            }
        }

        private void hexBoxMain_CheckVScrollBar(object sender, EventArgs e)
        {
            // Decimal division gives the ceiling of the line count: 40 bytes at 16 per line give
            // 2.5, so 3 lines, and if VerticalByteCount is 2 the scroll bar is shown.
            decimal length = hexBoxMain.ByteProvider.Length;
            decimal bytesPerLine = hexBoxMain.HorizontalByteCount;
            int lines = (int)Math.Ceiling(length / bytesPerLine);

            if (lines > hexBoxMain.VerticalByteCount)
            {
                hexBoxMain.VScrollBarVisible = true;
                // The panel grows by the scroll bar width so the bar does not cover the byte
                // columns.
                splitMain.LabelPanelSize = baseHexBoxWidth + SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                hexBoxMain.VScrollBarVisible = false;
                splitMain.LabelPanelSize =
                    baseHexBoxWidth;
            }
        }


        #endregion

        /***********************
         * Editor Event Handlers
         * *********************/
        #region Editor Event Handlers

        private void messageEditor_ItemValueChanged(object sender, EventArgs e)
        {
            // The header is fixed before the message is packed to bytes and shown, and the length
            // field is then taken from the freshly packed bytes. BytesDataToDisplay holds back
            // the byte event, so this does not loop back into ByteProviderChanged.
            if (supressEditorChangedEvents == 0)
            {
                MessageDisplayPreProcess();
                MessageDisplayToData();
                FixHeaderUsingMessageData();
                MessageDataToBytesData();
                BytesDataToDisplay();
                FixHeaderUsingBytesData();

                // The editor shows the header again, so the new length taken from the bytes
                // appears in its fields.
                UpdateEditorHeaderFieldsFromData();
            }
        }

        private void messageEditor_SelectedBytesChanged(object sender, EventArgs e)
        {
            // Muted while MessageDataToDisplay rebuilds the editor, so selection changes made
            // during that rebuild do not move the hex selection.
            if (supressEditorSelectionChangedEvents == 0)
            {
                UpdateByteBoxSelectionFromEditor();
            }
        }
        #endregion

        /// <summary>
        /// Presents a List&lt;byte&gt; to the hex box. Bytes can be overwritten anywhere, but only
        /// appended or removed at the end, so the header layout at the front is kept.
        /// </summary>
        private class MessageByteProvider : IByteProvider
        {
            private List<byte> messageBytes;
            /// <summary>
            /// The setter raises Changed every time and LengthChanged only when the count differs;
            /// LengthChanged drives the scroll bar check.
            /// </summary>
            public List<byte> MessageBytes 
            { 
                get
                {
                    return messageBytes;
                }
                set
                {
                    // Relies on the current list being non-null, which the constructor's empty
                    // list from InitializeMainByteBox provides.
                    int length = messageBytes.Count;

                    messageBytes = value;

                    OnChanged(EventArgs.Empty);
                    if (messageBytes.Count != length)
                    {
                        OnLengthChanged(EventArgs.Empty);
                    }
                }
            }

            public MessageByteProvider(List<byte> messageBytes)
            {
                // Keeps the list passed in, not a copy.
                this.messageBytes = messageBytes;
            }

            #region IByteProvider Members

            public event EventHandler LengthChanged;

            public event EventHandler Changed;

            public long Length
            {
                get 
                {
                    return messageBytes.Count;
                }
            }

            public byte ReadByte(long index)
            {
                return messageBytes[(int)index];
            }

            public void WriteByte(long index, byte value)
            {
                // Changed leads to ByteProviderChanged, which reparses the whole message after
                // each byte edit.
                messageBytes[(int)index] = value;

                OnChanged(EventArgs.Empty);
            }

            public void InsertBytes(long index, byte[] bs)
            {
                // An insert only takes effect at the end: with 10 bytes, inserting at 10 appends,
                // while inserting at 4 is ignored and raises no event.
                if (index == messageBytes.Count)
                {
                    messageBytes.InsertRange((int)index, bs);

                    OnChanged(EventArgs.Empty);
                    OnLengthChanged(EventArgs.Empty);
                }
            }

            public void DeleteBytes(long index, long length)
            {
                // A delete only takes effect when the range ends at the last byte: with 10 bytes,
                // deleting 2 at index 8 works, while deleting 2 at index 3 does nothing.
                if (index + length == messageBytes.Count)
                {
                    messageBytes.RemoveRange((int)index, (int)length);

                    OnChanged(EventArgs.Empty);
                    OnLengthChanged(EventArgs.Empty);
                }
            }

            public bool HasChanges()
            {
                // Edits go straight into the list, so nothing is ever pending.
                return false;
            }

            public void ApplyChanges()
            {
                // Nothing is ever pending, so there is nothing to apply, and calling this throws.
                throw new NotSupportedException();
            }

            /// <summary>
            /// All three report true; the end-only limits are applied inside InsertBytes and
            /// DeleteBytes instead.
            /// </summary>
            public bool SupportsWriteByte()
            {
                return true;
            }

            public bool SupportsInsertBytes()
            {
                return true;
            }

            public bool SupportsDeleteBytes()
            {
                return true;
            }

            #endregion

            #region Event Generators

            /// <summary>
            /// Raised for every write, insert, delete or list replacement.
            /// </summary>
            protected void OnChanged(EventArgs e)
            {
                if (Changed!= null)
                {
                    Changed(this, e);
                }
            }
            /// <summary>
            /// Raised only when the number of bytes changes.
            /// </summary>
            protected void OnLengthChanged(EventArgs e)
            {
                if (LengthChanged != null)
                {
                    LengthChanged(this, e);
                }
            }


            #endregion
        }
    }
}
