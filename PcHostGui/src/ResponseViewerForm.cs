/*
 * Shows a single response message read-only in a message editor, and saves the window size and the
 * bytes-visible setting in Settings between uses. The second constructor loads the raw bytes
 * through the given MessageManagement.
 */
using System;
using System.Windows.Forms;
using PcHostGui.Templates.ONU_Templates;
using Ixnedex.Host.MessageFramework;

namespace PcHostGui
{
    public partial class ResponseViewerForm : Form
    {
        public IMessageResponse ResponseMessage
        {
            get
            {
                // Casts whatever message the editor decoded from the bytes to IMessageResponse.
                return (IMessageResponse) msgEditor.Message;
            }
        }

        public byte[] ResponseBytes
        {
            get
            {
                return msgEditor.MessageBytes;
            }
        }

        public SharedControls.MessageEditor.IMessageEditorHooks Hooks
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
        /// Constructor
        /// </summary>
        public ResponseViewerForm()
        {
            InitializeComponent();
            msgEditor.ReadOnly = true;

            // The stored value has the form "width,height", as written in FormClosed. For example,
            // "700,400" gives a 700 by 400 window.
            string size = Settings.Current.GetGenericParameter("ResponseViewerFormSize");

            if (size != null)
            {
                string[] dimensions = size.Split(',');
                Size = new System.Drawing.Size(int.Parse(dimensions[0]), int.Parse(dimensions[1]));
            }


            PerformLayout();

            string areBytesVisible = Settings.Current.GetGenericParameter("ResponseViewerBytesVisible");

            if (areBytesVisible != null)
            {
                msgEditor.AreBytesVisible = bool.Parse(areBytesVisible);
            }
        }

        public ResponseViewerForm(MessageManagement management, byte[] response)
            : this()
        {
            msgEditor.MessageManagement = management;
            // The bytes are set first and Repopulate runs after, so the editor displays the
            // decoded message.
            msgEditor.SetMessageBytes(response, false);
            msgEditor.Repopulate();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ResponseViewerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saved on every close, whether the user used the Close button or the window frame.
            Settings.Current.SetGenericParameter("ResponseViewerFormSize", String.Format("{0},{1}", Width, Height));
            Settings.Current.SetGenericParameter("ResponseViewerBytesVisible", msgEditor.AreBytesVisible.ToString());
            Settings.Current.Save();
        }
    }
}
