using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace PlaybackEditor
{
    /// <summary>
    /// Edits one message: its time (ms), whether the host sends it (a request) or receives it,
    /// and its bytes in hex. A message of the message set can be picked to start from its default
    /// (empty) request or response. The dialog is modeless: OK raises OkClicked and closes it.
    /// Opened on an existing record, OK writes the time, direction and bytes back to that record.
    /// </summary>
    public class DialogMessage : Form
    {
        private readonly MessageManagement msgMgmt;
        private readonly ComboBox comboMessage;
        private readonly NumericUpDown numTime;
        private readonly RadioButton radioRequest;
        private readonly RadioButton radioReceived;
        private readonly TextBox textBytes;
        private readonly Label labelDescription;

        private byte[] messageBytes;

        /// <summary>
        /// Raised when OK is pressed and the bytes are valid, before the dialog closes.
        /// </summary>
        public event EventHandler OkClicked;

        /// <summary>
        /// The record being edited, or null for a new message.
        /// </summary>
        public MessageRecord MessageRecord { get; private set; }

        public DialogMessage(IMessageSet messageSet)
            : this(messageSet, null)
        {
        }

        public DialogMessage(IMessageSet messageSet, MessageRecord record)
        {
            this.msgMgmt = messageSet == null ? null : new MessageManagement(messageSet);
            this.MessageRecord = record;

            Text = record == null ? "Add Message" : "Edit Message";
            ClientSize = new Size(460, 330);
            MinimumSize = new Size(380, 300);
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;

            Controls.Add(new Label { Text = "Message:", Location = new Point(12, 15), AutoSize = true });
            comboMessage = new ComboBox
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Location = new Point(100, 12),
                Width = 348,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                Sorted = true
            };
            if (messageSet != null)
            {
                foreach (IMessageDescriptor desc in messageSet.GetMessages())
                    comboMessage.Items.Add(new MessageItem(desc));
            }
            comboMessage.SelectionChangeCommitted += ComboMessage_SelectionChangeCommitted;

            Controls.Add(new Label { Text = "Time (ms):", Location = new Point(12, 44), AutoSize = true });
            numTime = DialogLayout.TimeBox(new Point(100, 41), 0);

            radioRequest = new RadioButton { Text = "Request (sent)", Location = new Point(100, 70), AutoSize = true, Checked = true };
            radioReceived = new RadioButton { Text = "Response / autonomous (received)", Location = new Point(220, 70), AutoSize = true };
            radioRequest.CheckedChanged += (s, e) => UpdateDescription();

            Controls.Add(new Label { Text = "Bytes (hex):", Location = new Point(12, 98), AutoSize = true });
            textBytes = new TextBox
            {
                Location = new Point(100, 96),
                Size = new Size(348, 150),
                Multiline = true,
                ScrollBars = ScrollBars.Vertical,
                Font = new Font(FontFamily.GenericMonospace, 9f),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            textBytes.TextChanged += (s, e) => UpdateDescription();

            labelDescription = new Label
            {
                Location = new Point(100, 252),
                Size = new Size(348, 36),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };

            Controls.AddRange(new Control[] { comboMessage, numTime, radioRequest, radioReceived, textBytes, labelDescription });

            Button ok = DialogLayout.AddOkCancel(this, 295);
            foreach (Control c in Controls)
            {
                if (c is Button)
                    c.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            }
            ok.DialogResult = DialogResult.None;
            ok.Click += Ok_Click;
            ((Button)CancelButton).Click += (s, e) => Close();

            if (record != null)
            {
                MessageTime = record.Time;
                radioRequest.Checked = record.Sent;
                radioReceived.Checked = !record.Sent;
                textBytes.Text = Utilities.util.WriteBytes(record.Bytes);
                MessageHeader header = record.GetMessageHeader();
                if (header != null)
                    comboMessage.SelectedItem = comboMessage.Items.Cast<MessageItem>().FirstOrDefault(m => m.Descriptor.MessageID == header.MessageID);
            }
            messageBytes = record == null ? new byte[0] : record.Bytes;
        }

        /// <summary>
        /// The bytes entered (valid after OK).
        /// </summary>
        public byte[] MessageBytes
        {
            get { return messageBytes; }
        }

        public decimal MessageTime
        {
            get { return numTime.Value; }
            set { numTime.Value = Math.Max(0, value); }
        }

        public bool IsRequest
        {
            get { return radioRequest.Checked; }
        }

        /// <summary>
        /// Starts the message over from the picked message's default request (or response, with
        /// return code Ok), keeping the correlation tag already entered.
        /// </summary>
        private void ComboMessage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            MessageItem item = comboMessage.SelectedItem as MessageItem;
            if (item == null)
                return;

            ushort corrTag = 0;
            MessageHeader current = ReadHeader();
            if (current != null)
                corrTag = current.CorrelationTag;

            try
            {
                if (IsRequest)
                {
                    IMessageRequest request = (IMessageRequest)Activator.CreateInstance(item.Descriptor.RequestType);
                    textBytes.Text = Utilities.util.WriteBytes(MessagePacker.PackRequest(request, corrTag));
                }
                else
                {
                    IMessageResponse response = (IMessageResponse)Activator.CreateInstance(item.Descriptor.ResponseType);
                    textBytes.Text = Utilities.util.WriteBytes(MessagePacker.PackResponse(response, corrTag, ReturnCodes.Ok, null));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Cannot create a default " + item + ":\n" + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private MessageHeader ReadHeader()
        {
            try
            {
                return MessageHeader.Unpack(Utilities.util.StringToByteArray(textBytes.Text), IsRequest);
            }
            catch (FormatException)
            {
                return null;
            }
        }

        private void UpdateDescription()
        {
            MessageHeader header = ReadHeader();
            if (header == null)
            {
                labelDescription.Text = "No valid message header";
                return;
            }
            string name = msgMgmt == null ? "Unknown" : msgMgmt.GetMessageName(header.MessageID);
            labelDescription.Text = string.Format("{0} <Type {1}> Tag {2}, length {3}", name, header.MessageID, header.CorrelationTag, header.MessageLength)
                + (header.HasReturnCode ? " - " + MessageHeader.GetReturnCodeName(header.ReturnCode) : "");
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            try
            {
                messageBytes = Utilities.util.StringToByteArray(textBytes.Text);
            }
            catch (FormatException ex)
            {
                MessageBox.Show(this, "The bytes are not valid hex: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageRecord != null)
            {
                MessageRecord.Time = MessageTime;
                MessageRecord.Sent = IsRequest;
                MessageRecord.Bytes = messageBytes;
            }

            if (OkClicked != null)
                OkClicked(this, EventArgs.Empty);
            Close();
        }

        private class MessageItem
        {
            public IMessageDescriptor Descriptor { get; private set; }

            public MessageItem(IMessageDescriptor descriptor)
            {
                Descriptor = descriptor;
            }

            public override string ToString()
            {
                return Descriptor.LongName + " <Type " + Descriptor.MessageID + ">";
            }
        }
    }
}
