/*
 * Lets the user compose a raw message in an embedded editor and send it over an OLT connection,
 * then shows the reply bytes in a separate display window. The constructor gives the editor the
 * connection's message management and optional starting bytes before populating it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Utilities;
using OltCommunicationLib;

namespace SharedControls

{
    
    public partial class MessageSendWindow : Window
    {
        public OltCommunication OltConnection { get; private set; }

        /// <summary>
        /// Reads and writes the embedded editor's hooks directly, with no copy held by the window.
        /// </summary>
        public MessageEditor.IMessageEditorHooks Hooks 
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

        public MessageSendWindow(OltCommunication oltConnection) : this(oltConnection, null)
        {

        }

        /// <summary>
        /// InitializeComponent must run before msgEditor is touched. Message management is assigned
        /// before SetMessageBytes so that the bytes can be interpreted, and Repopulate runs last to
        /// rebuild the editor from that state. When message is null the editor starts without
        /// preset bytes.
        /// </summary>
        public MessageSendWindow(OltCommunication oltConnection, byte[] message)
        {
            OltConnection = oltConnection;
            InitializeComponent();
            msgEditor.MessageManagement = OltConnection.MessageManagement;
            msgEditor.ReadOnly = false;
            if (message != null) msgEditor.SetMessageBytes(message, true);
            msgEditor.Repopulate();
        }

        private void CloseButtonClick(object sender, EventArgs e)
        {
            Close();
        }

        private void SendButtonClick(object sender, EventArgs e)
        {
            try
            {
                // A failed send is reported in the exception dialog and the window stays open, so
                // the user can edit the message and send it again.
                var response = OltConnection.SendRaw(msgEditor.MessageBytes);
                MessageDisplayWindow displayWindow = new MessageDisplayWindow(this.OltConnection, response.ReceivedBytes, false);
                displayWindow.Show();
            }
            catch(Exception ex)
            {
                ExceptionDialog.ShowDialog(ex);
            }
        }
    }
}
