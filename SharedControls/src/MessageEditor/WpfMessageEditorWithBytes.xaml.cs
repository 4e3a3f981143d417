using System;
using OltCommunicationLib;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace SharedControls.MessageEditor
{
    /// <summary>
    /// Interaction logic for WpfMessageEditorWithBytes.xaml
    /// </summary>
    public partial class WpfMessageEditorWithBytes
    {
        public WpfMessageEditorWithBytes()
        {
            InitializeComponent();
            InitializeMainByteBox();
        }

        #region Public Interface.

        /// <summary>
        /// Sets the message structure and message header for the editor.
        /// </summary>
        /// <param name="message">The message structure for the editor to display.</param>
        /// <param name="header">The header for the message.</param>
        public void SetMessage(IMessagePart message, MessageHeader header)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            if (header == null)
            {
                throw new ArgumentNullException("header");
            }

            // The previous ID is captured before any field is replaced so MessageTypeChanged fires
            // only when the ID really differs; a null previous ID means the first message set
            // always raises it.
            ushort? oldMsgID = (msgStructure == null) ? null : (ushort?)msgStructure.MessageID;

            msgStructure = message;
            msgHeader = header;
            // The request or response flag follows the runtime type, so later packing casts
            // msgStructure to IMessageRequest or IMessageResponse to match.
            msgIsRequest = msgStructure is IMessageRequest;

            // Ensure the input data are coherent.
            FixHeaderUsingMessageData();
            // The order matters: the header is normalised first so packing uses a coherent return
            // code and sequence number, and only then is the message length read back from the
            // packed bytes.
            MessageDataToBytesData();
            FixHeaderUsingBytesData();

            // Fire the event if needed.
            if (oldMsgID != msgStructure.MessageID)
            {
                OnMessageTypeChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Sets an array of bytes to be edited.
        /// </summary>
        /// <param name="bytes">Array of bytes to set for edit.</param>
        /// <param name="isRequest">True if the message is a request, false if it is a response.</param>
        public void SetMessageBytes(byte[] bytes, bool isRequest)
        {
            // A null previous ID means that when the bytes first yield a message, the change event
            // fires.
            ushort? oldMsgID = (msgStructure == null) ? null : (ushort?)msgStructure.MessageID;

            msgBytes = bytes;
            msgIsRequest = isRequest;

            // Convert from bytes to message structure data.
            BytesDataToMessageData();

            // Fire the event if needed.
            if (msgStructure == null) return;
            // When unpacking fails msgStructure is null and the early return above skips the
            // event, so a failed parse never reports a type change.
            if (oldMsgID != msgStructure.MessageID)
            {
                OnMessageTypeChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Converts the current message to a request if the message is a response.
        /// </summary>
        public void ConvertToRequest()
        {
            // If no message defined or the message is a request not, just bail out.
            if (msgStructure == null || msgStructure is IMessageRequest) return;

            // Conversion keeps the current header and only swaps the body type; when no descriptor
            // or request type is registered the call does nothing.
            IMessageDescriptor msgDesc = MessageManagement.GetMessageDescriptor(msgStructure.MessageID);
            if (msgDesc != null && msgDesc.RequestType != null)
            {
                SetMessage((IMessageRequest)Activator.CreateInstance(msgDesc.RequestType), msgHeader);
            }
        }

        /// <summary>
        /// Converts the current message to a response if the message is a request.
        /// </summary>
        public void ConvertToResponse()
        {
            // If no message defined or the message is a response not, just bail out.
            if (msgStructure == null || msgStructure is IMessageResponse) return;

            IMessageDescriptor msgDesc = MessageManagement.GetMessageDescriptor(msgStructure.MessageID);
            if (msgDesc != null && msgDesc.ResponseType != null)
            {
                SetMessage((IMessageResponse)Activator.CreateInstance(msgDesc.ResponseType), msgHeader);
            }
        }

        /// <summary>
        /// Gets all the available message converters for the message being edited.
        /// </summary>
        public IEnumerable<IMessageConverter> GetConversions()
        {
            if (msgStructure == null)
            {
                return new IMessageConverter[0];
            }
            var msgDesc = MessageManagement.GetMessageDescriptor(msgStructure.MessageID);

            // A message with no registered descriptor has no conversions.
            if (msgDesc == null)
            {
                return new IMessageConverter[0];
            }
            return msgIsRequest ? msgDesc.RequestConverters : msgDesc.ResponseConverters;
        }

        /// <summary>
        /// Force the message editor to repopulate it's display with the current data.
        /// </summary>
        public void Repopulate()
        {
            // With no message and no bytes, the six zero default bytes are unpacked as a request
            // so the editor has something to show, and listeners are told the type was set.
            if(msgStructure == null || msgHeader == null)
            {
                if(msgBytes == null)
                {
                    msgIsRequest = true;
                    msgBytes = DefaultMessageBytes;
                    BytesDataToMessageData();
                    OnMessageTypeChanged(EventArgs.Empty);
                }
            }

            UpdateForReadOnly();

            // Both counters are raised so that rewriting the hex box and the field editor does not
            // feed back into the change handlers and start another round of sync.
            ++supressBytesChangedEvents;
            BytesDataToDisplay();
            --supressBytesChangedEvents;

            ++supressEditorChangedEvents;
            MessageDataToDisplay();
            --supressEditorChangedEvents;
        }

        public void ExpandAll()
        {
            this.msgEditor.ExpandAll();
        }

        public void CollapseAll()
        {
            this.msgEditor.CollapseAll();
        }

        #endregion

        #region Event Firing.

        protected virtual void OnMessageTypeChanged(EventArgs e)
        {
            if (MessageTypeChanged != null)
            {
                MessageTypeChanged(this, e);
            }
        }

        #endregion

        #region Data Handling.

        private void BytesDisplayToData()
        {
            msgBytes = GetByteBoxBytes().ToArray();
        }

        private void BytesDataToDisplay()
        {
            ++supressBytesChangedEvents;
            SetByteBoxBytes(new List<byte>(msgBytes));
            --supressBytesChangedEvents;
        }

        private void BytesDataToMessageData()
        {
            // A MessageUnpackException is shown to the user, while any other failure is silently
            // swallowed; either way msgStructure becomes null and the hex box turns red.
            try
            {
                // Unpacking the message via the header should automatically include the message tail and data.
                msgStructure = msgIsRequest ? (IMessagePart)MessagePacker.UnpackRequest(MessageManagement, msgBytes, out msgHeader) : MessagePacker.UnpackResponse(MessageManagement, msgBytes, out msgHeader);
            }
            catch (MessageUnpackException ex)
            {
                ExceptionDialog.ShowDialog(ex);
                msgStructure = null;
            }
            catch
            {
                msgStructure = null;
            }

            if (msgStructure != null)
            {
                FixHeaderUsingMessageData();
                FixHeaderUsingBytesData();
                SetByteBoxStatusOK();
            }
            else
            {
                SetByteBoxStatusFail();
            }
        }

        private void BytesDisplayPreProcess()
        {
            // Suppression is needed because SetByteBoxBytes below raises ValueChanged, which would
            // otherwise call this method again.
            ++supressBytesChangedEvents;

            var bytes = GetByteBoxBytes().ToArray();
            var hdr = ExtractHeader(bytes);
            if (hdr != null)
            {
                const int MessageHeaderLengthOffset = 6;  // Each message has a 16 bit value at byte offset 6.
                // The length field counts the bytes after its own offset, so 20 bytes in the box
                // give a length of 14. An edit that leaves fewer than 6 bytes wraps the ushort
                // cast.
                hdr.MessageLength = (ushort)(bytes.Length - MessageHeaderLengthOffset);
                var buf = hdr.Pack();
                
                var newBytes = new List<byte>();
                newBytes.AddRange(buf);
                // Only the header bytes are replaced by the repacked header; the user's body bytes
                // are copied through unchanged from index buf.Length onward.
                for (var i = buf.Length; i < bytes.Length; ++i)
                {
                    newBytes.Add(bytes[i]);
                }

                SetByteBoxBytes(newBytes);
            }

            --supressBytesChangedEvents;
        }

        private void MessageDisplayToData()
        {
            msgStructure = msgEditor.Message; 
            msgHeader = msgEditor.Header;
        }

        private void MessageDataToDisplay()
        {
            ++supressEditorChangedEvents;
			++supressEditorSelectionChangedEvents;

            // Set the labels.
            if (msgHeader.HasMessageID)
            {
                // Autonomous IDs are shown as four hex digits, for example 0x00A1; all other IDs
                // are shown in decimal.
                this.lblMsgType.Content = string.Format("{0} <{1}>",
                    MessageManagement.GetMessageName(msgHeader.MessageID),
                    msgHeader.IsMessageIDAutonomous ? "0x" + msgHeader.MessageID.ToString("X4") : msgHeader.MessageID.ToString());
            }
            else
            {
                this.lblMsgType.Content = "Unknown Message";
            }

            // Point the editor at the new message data.
            msgEditor.Header = msgHeader;
            // Reference equality decides between a full rebuild for a new message object and a
            // cheaper field refresh for the same object.
            if (msgEditor.Message != msgStructure)
            {
                msgEditor.Message = msgStructure;
                msgEditor.Repopulate();
            }
            else
            {
                // Re-populate is expensive.
                msgEditor.RefreshFields();
            }

            --supressEditorChangedEvents;
			--supressEditorSelectionChangedEvents;
        }

        private void MessageDataToBytesData()
        {
            byte[] newBytes;
            if (msgIsRequest)
            {
                // Requests carry only the correlation tag; responses also carry the return code
                // and, when it is present, the sequence number.
                newBytes = MessagePacker.PackRequest((IMessageRequest)msgStructure, msgHeader.CorrelationTag);
            }
            else
            {
                newBytes = MessagePacker.PackResponse(
                    (IMessageResponse)msgStructure,
                    msgHeader.CorrelationTag,
                    msgHeader.ReturnCode,
                    msgHeader.HasSequenceNumber ? (ushort?)msgHeader.SequenceNumber : null);
            }
            msgBytes = newBytes;
            SetByteBoxStatusOK();
        }

        #endregion

        #region Editor Controller Logic.

        /// <summary>
        /// Updates the field editor and bytes hexboxes to be disabled or enabled for edit depending on if the
        /// readonly attribute is set.
        /// </summary>
        private void UpdateForReadOnly()
        {
            msgEditor.ReadOnly = readOnly;
            hexBox.IsReadOnly = readOnly;
        }

        #endregion

        #region Hooks
		public IMessageEditorHooks Hooks
		{
			get { return msgEditor.Hooks; }
			set { msgEditor.Hooks = value; }
		}
        #endregion

        #region Byte Editor Controller Logic.

        private void InitializeMainByteBox()
        {
            // Initialization.
            hexBox.Width = ByteBoxWidth;
        }

        private List<byte> GetByteBoxBytes()
        {
            return hexBox.Value.ToList();
        }

        private void SetByteBoxBytes(List<byte> newBytes)
        {
            hexBox.Value = newBytes.ToArray();
        }

        private void UpdateByteBoxSelectionFromEditor()
        {
            var selBytesOffset = msgEditor.SelectedBytesOffset;
            var selBytesLen = msgEditor.SelectedBytesLength;
            if (selBytesOffset >= 0 && selBytesLen > 0)
            {
                // A negative offset or a zero length clears the hex selection instead.
                hexBox.Select(selBytesOffset, selBytesLen);
            }
            else
            {
                hexBox.Select(0, 0);
            }
            hexBox.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.First));
        }

        private void SetByteBoxStatusOK()
        {
            hexBox.Background = ByteBoxStatusColorOK;
        }

        private void SetByteBoxStatusFail()
        {
            hexBox.Background = ByteBoxStatusColorBad;
        }
        #endregion

        #region Utilities.

        private void FixHeaderUsingMessageData()
        {
            // Request messages don't have return code or sequence number fields.
            // Autonomous single part responses likewise don't have these fields; only autonomous multi part.
            if (msgIsRequest ||
                (msgHeader.IsMessageIDAutonomous && !msgHeader.IsMessageIDAutonomousMultiPart))
            {
                msgHeader.ClearReturnCode();
                msgHeader.ClearSequenceNumber();
            }
            else
            {
                // Force a default Return Code for a response message if there isn't one.
                if (!msgHeader.HasReturnCode)
                {
                    msgHeader.ReturnCode = ReturnCodes.Ok;
                }

                // Force return codes.
                if (msgHeader.ReturnCode == ReturnCodes.MultiPart ||
                    msgHeader.ReturnCode == ReturnCodes.MultiPartLast)
                {
                    // Add a sequence number.
                    if (!msgHeader.HasSequenceNumber)
                    {
                        msgHeader.SequenceNumber = 0;
                    }
                }
                else
                {
                    // Clear the sequence number.
                    msgHeader.ClearSequenceNumber();
                }
            }
            // The body's ID always overrides the header's ID, and a missing correlation tag
            // becomes 0.
            msgHeader.MessageID = msgStructure.MessageID;
            msgHeader.CorrelationTag = msgHeader.HasCorrelationTag ? msgHeader.CorrelationTag : (ushort)0;
        }

        private void FixHeaderUsingBytesData()
        {
            MessageHeader phyHdr = ExtractHeader(msgBytes);
            if (phyHdr != null)
            {
                // Only the length is taken from the packed bytes; the other header fields stay as
                // they are.
                msgHeader.MessageLength = phyHdr.MessageLength;
                // CAUTION!!! phyHdr doesn't have the extracted CRC.
            }
        }

        private MessageHeader ExtractHeader(byte[] bytes)
        {
            try
            {
                // The header layout depends on direction (Tx for requests, Rx for responses), so
                // msgIsRequest must already be set before this is called; any parse failure gives
                // null.
                return msgIsRequest ? MessageHeader.UnpackTx(bytes) : MessageHeader.UnpackRx(bytes);
            }
            catch
            {
                return null;
            }
        }

        private MessageHeader ExtractHeader(Stream strm)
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

        private ushort GetMessageID()
        {
            if (msgStructure != null)
            {
                return msgStructure.MessageID;
            }
            if (msgHeader != null)
            {
                return msgHeader.MessageID;
            }
            // 0xffff is returned when neither a message nor a header exists, so a comparison
            // against it still detects the first real ID.
            return 0xffff;
        }

        #endregion

        #region Event Handlers.

        /// <summary>
        /// This handler is executed when the hex editor, containing raw message bytes, is edited.
        /// </summary>
        private void hexBox_ValueChanged(object sender, RoutedEventArgs e)
        {
            if (supressBytesChangedEvents == 0)
            {
                var prevMsgID = GetMessageID();

                // Primary means of fixing data coherency.
                BytesDisplayPreProcess();
                BytesDisplayToData();
                BytesDataToMessageData();
                MessageDataToDisplay();

                // Fire the event if needed.
                if (prevMsgID != GetMessageID())
                {
                    OnMessageTypeChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// This handler is excecuted when the sandbox message editor, containing the structured verison of this message, is changed.
        /// </summary>
        private void messageEditor_ItemValueChanged(object sender, EventArgs e)
        {
            if (supressEditorChangedEvents == 0)
            {
                // The header is normalised before packing, so the byte box reflects the corrected
                // header.
                MessageDisplayToData();
                FixHeaderUsingMessageData();
                MessageDataToBytesData();
                BytesDataToDisplay();
                FixHeaderUsingBytesData();
                UpdateEditorHeaderFieldsFromData();
            }
        }

        private void messageEditor_SelectedBytesChanged(object sender, EventArgs e)
        {
            if (supressEditorSelectionChangedEvents == 0)
            {
                UpdateByteBoxSelectionFromEditor();
            }
        }
        #endregion


        #region Properties.

        public bool AreBytesVisible
        {
            get { return expander.IsExpanded; }
            set { expander.IsExpanded = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public MessageManagement MessageManagement
        {
            get { return msgEditor.Management; }
            set { msgEditor.Management = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public byte[] MessageBytes
        {
            get { return msgBytes; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IMessagePart Message
        {
            get { return msgStructure; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public MessageHeader MessageHeader
        {
            get { return msgHeader; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool MessageIsRequest
        {
            get { return msgIsRequest; }
        }
        #endregion

        #region Events.
        [Category("Behavior")]
        [Description("Called whenever the message type is changed")]
        public event EventHandler MessageTypeChanged;
        #endregion

        #region Constants.

        // Each message has a 16 bit value at byte offset 6.
        const int MessageHeaderLengthOffset = 6;
        const int ByteBoxWidth = 313;

        static readonly Brush ByteBoxStatusColorBad = new SolidColorBrush(Color.FromArgb(255, 255, 192, 192));
        static readonly Brush ByteBoxStatusColorOK = Brushes.White;

        /// <summary>
        /// Six bytes reach only the length field offset; an empty body keeps the length at 0.
        /// </summary>
        static readonly byte[] DefaultMessageBytes = { 0, 0, 0, 0, 0, 0 };

        #endregion

        #region Member Variables.

        private bool readOnly;
        private byte[] msgBytes;
        private IMessagePart msgStructure;
        /// <summary>
        /// The header is never null from construction onward, but Unpack can replace it through its
        /// out argument.
        /// </summary>
        private MessageHeader msgHeader = new MessageHeader();
        private bool msgIsRequest;

        private int supressBytesChangedEvents;
        private int supressEditorChangedEvents; // Custom event firing semaphore.
        private int supressEditorSelectionChangedEvents; // Custom event firing semaphore.

        #endregion
    }
}
