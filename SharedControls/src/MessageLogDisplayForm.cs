/*
 * Shows one logged message read-only in a byte-level message editor, and for requests it offers a
 * button that opens a resend window. Both constructors store the connection, bytes and direction,
 * then set up the editor from them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;


namespace SharedControls
{
    public partial class MessageLogDisplayForm : Form
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public OltCommunicationLib.OltCommunication OltConnection { get; private set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte[] MessageBytes { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsRequest { get; private set; }

        /// <summary>
        /// A sent log entry counts as a request, so its IsSent flag decides whether Re-Send is
        /// shown.
        /// </summary>
        public MessageLogDisplayForm(MessageLogEntry entry)
            : this(entry.OltConnection, entry.Message, entry.IsSent)
        {
        }

        public MessageLogDisplayForm(OltCommunicationLib.OltCommunication oltConnection, byte[] message, bool isRequest)
        {
            OltConnection = oltConnection;
            MessageBytes = message;
            IsRequest = isRequest;
            InitializeComponent();

            // This setup has to come after InitializeComponent, which creates msgEditor. The
            // editor uses the connection's message management to parse the bytes.
            btnResend.Visible = isRequest;
            msgEditor.MessageManagement = OltConnection.MessageManagement;
            msgEditor.ReadOnly = true;
            msgEditor.SetMessageBytes(MessageBytes, IsRequest);
            msgEditor.Repopulate();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnResend_Click(object sender, EventArgs e)
        {
            // The resend form is shown modeless with the same connection and bytes, so this form
            // stays usable while it is open.
            MessageLogResendForm frm = new MessageLogResendForm(OltConnection, MessageBytes);
            frm.Show();
        }
    }
}
