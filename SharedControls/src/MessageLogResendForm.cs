using System;
using System.Drawing;
using System.Windows.Forms;
using OltCommunicationLib;
using SharedControls.MessageEditor;
using Utilities;

namespace SharedControls
{
    /// <summary>
    /// Sends a logged request again, after letting the user edit it. The reply opens in a
    /// MessageLogDisplayForm.
    /// </summary>
    public class MessageLogResendForm : Form
    {
        private readonly MessageEditorWithSelector msgEditor;
        private readonly Button btnSend;
        private readonly Button btnClose;

        public OltCommunication OltConnection { get; private set; }

        public MessageLogResendForm(OltCommunication oltConnection, byte[] message)
        {
            OltConnection = oltConnection;

            Text = "Re-Send Message";
            ClientSize = new Size(722, 420);
            StartPosition = FormStartPosition.CenterParent;

            msgEditor = new MessageEditorWithSelector()
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(12, 12),
                Size = new Size(698, 367),
            };
            btnSend = new Button()
            {
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
                Location = new Point(516, 385),
                Size = new Size(94, 23),
                Text = "Send",
            };
            btnClose = new Button()
            {
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
                Location = new Point(616, 385),
                Size = new Size(94, 23),
                Text = "Close",
            };
            btnSend.Click += btnSend_Click;
            btnClose.Click += (s, e) => Close();
            Controls.Add(msgEditor);
            Controls.Add(btnSend);
            Controls.Add(btnClose);

            msgEditor.MessageManagement = OltConnection.MessageManagement;
            msgEditor.ReadOnly = false;
            if (message != null)
                msgEditor.SetMessageBytes(message, true);
            msgEditor.Repopulate();
        }

        /// <summary>
        /// The bytes now in the editor, which are what Send transmits.
        /// </summary>
        public byte[] MessageBytes
        {
            get { return msgEditor.MessageBytes; }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                SendRawMessageResponse response = OltConnection.SendRaw(MessageBytes);
                MessageLogDisplayForm frm = new MessageLogDisplayForm(OltConnection, response.ReceivedBytes, false);
                frm.Show();
            }
            catch (Exception ex)
            {
                ExceptionDialog.ShowDialog(this, ex);
            }
        }
    }
}
