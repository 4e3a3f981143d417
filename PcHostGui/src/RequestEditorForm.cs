using System;
using System.Windows.Forms;
using Ixnedex.Host.MessageFramework;
using SharedControls.MessageEditor;

namespace PcHostGui
{
    /// <summary>
    /// Window that edits one host request message. Save and Send only raise their events; the
    /// owner decides what to do with RequestBytes or RequestMessage.
    /// </summary>
    public class RequestEditorForm : Form
    {
        private readonly MessageEditorWithSelector msgEditor = new MessageEditorWithSelector();
        private readonly Button btnSave = new Button();
        private readonly Button btnSend = new Button();
        private readonly Button btnClose = new Button();

        public event EventHandler SaveClicked;
        public event EventHandler SendClicked;

        public RequestEditorForm()
        {
            Text = "Request Editor";
            ClientSize = new System.Drawing.Size(672, 400);

            msgEditor.Dock = DockStyle.Fill;
            msgEditor.IsSelectorVisible = false;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 32 };
            btnClose.Text = "Close";
            btnClose.Click += (sender, e) => Close();
            btnSend.Text = "Send";
            btnSend.Click += (sender, e) => OnSendClicked(EventArgs.Empty);
            btnSave.Text = "Save";
            btnSave.Click += (sender, e) => OnSaveClicked(EventArgs.Empty);
            buttons.Controls.Add(btnClose);
            buttons.Controls.Add(btnSend);
            buttons.Controls.Add(btnSave);

            Controls.Add(msgEditor);
            Controls.Add(buttons);
        }

        /// <summary>
        /// Opens the editor on a packed request (header included).
        /// </summary>
        public RequestEditorForm(MessageManagement management, byte[] request)
            : this()
        {
            msgEditor.MessageManagement = management;
            msgEditor.SetMessageBytes(request, true);
            msgEditor.Repopulate();
        }

        /// <summary>
        /// The edited request, packed with its header.
        /// </summary>
        public byte[] RequestBytes
        {
            get { return msgEditor.MessageBytes; }
        }

        public IMessageRequest RequestMessage
        {
            get { return (IMessageRequest)msgEditor.Message; }
        }

        public IMessageEditorHooks Hooks
        {
            get { return msgEditor.Hooks; }
            set { msgEditor.Hooks = value; }
        }

        /// <summary>
        /// Whether the list for choosing another message type is shown.
        /// </summary>
        public bool IsSelectorVisible
        {
            get { return msgEditor.IsSelectorVisible; }
            set { msgEditor.IsSelectorVisible = value; }
        }

        protected virtual void OnSaveClicked(EventArgs e)
        {
            if (SaveClicked != null)
                SaveClicked(this, e);
        }

        protected virtual void OnSendClicked(EventArgs e)
        {
            if (SendClicked != null)
                SendClicked(this, e);
        }
    }
}
