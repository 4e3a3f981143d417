/*
 * Shows an encoded message read-only in an embedded editor and offers follow-up actions on it. The
 * constructors chain down to the one taking a MessageManagement, which stores the bytes and fills
 * the editor. The connection overload then adds a Send button for requests and a Convert menu
 * built from the editor's available conversions. Converted results open in a new send or display
 * window, keeping the original header's correlation tag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Integration;
using System.Windows.Controls;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.Windows;

namespace SharedControls
{
    public partial class MessageDisplayWindow : Window
    {
        /// <summary>
        /// These attributes keep the runtime-only properties out of the designer's property grid
        /// and its generated code.
        /// </summary>
        [Browsable(false)]     
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OltCommunication OltConnection { get; private set; }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MessageManagement MessageManagement { get; private set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte[] MessageBytes { get; private set; }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsRequest { get; private set; }

        /// <summary>
        /// The log entry's IsSent flag becomes the request flag, so sent entries get a Send button.
        /// </summary>
        public MessageDisplayWindow(MessageLogEntry entry)
            : this(entry.OltConnection, entry.Message, entry.IsSent) {}

        public MessageDisplayWindow(OltCommunication connection, byte[] message, bool isRequest)
            : this(connection.MessageManagement, message, isRequest)
        {
            // Set after the chained constructor has already filled the editor; the editor itself
            // never gets the connection.
            OltConnection = connection;
            btnSend.Visibility = isRequest ? Visibility.Visible : Visibility.Collapsed;
            btnConvert.ContextMenu = new ContextMenu() {Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom, PlacementTarget = btnConvert};
            // The Convert button is made visible only when at least one converter is returned,
            // with one menu item per converter.
            foreach (IMessageConverter conv in msgEditor.GetConversions())
            {
                btnConvert.Visibility = Visibility.Visible;
                btnConvert.ContextMenu.Items.Add(GetMenuItemForConverter(conv));
            }
        }

        /// <summary>
        /// Properties are set before InitializeComponent; this overload leaves OltConnection unset
        /// and does not configure the Send or Convert buttons.
        /// </summary>
        public MessageDisplayWindow(MessageManagement management, byte[] message, bool isRequest)
        {
            MessageManagement = management;
            MessageBytes = message;
            IsRequest = isRequest;
            InitializeComponent();
            msgEditor.MessageManagement = MessageManagement;
            msgEditor.ReadOnly = true;
            msgEditor.SetMessageBytes(MessageBytes, IsRequest);
            msgEditor.Repopulate();
        }

        private MenuItem GetMenuItemForConverter(IMessageConverter conv)
        {
            MenuItem ret = new MenuItem() {Header = conv.Name, Tag = conv};
            ret.Click += delegate
                         {
                             // The converter is read back from Tag and applied to the message
                             // currently held by the editor.
                             IMessagePart newMessage = (ret.Tag as IMessageConverter).Convert(msgEditor.Message);
                             MessageHeader header = msgEditor.MessageHeader;
                             // A request result goes to a send window; anything else is cast to a
                             // response and repacked with the original return code, plus the
                             // sequence number only if the header has one.
                             if (newMessage is IMessageRequest)
                                 new MessageSendWindow(OltConnection, MessagePacker.PackRequest((IMessageRequest) newMessage, header.CorrelationTag)).Show();
                             else
                                 new MessageDisplayWindow(OltConnection, MessagePacker.PackResponse((IMessageResponse) newMessage, header.CorrelationTag, header.ReturnCode, header.HasSequenceNumber ? (ushort?)header.SequenceNumber : null), false).Show();
                         };
            return ret;
        }

        private void CloseButtonClick(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

        private void SendButtonClick(object sender, System.Windows.RoutedEventArgs e)
        {
            MessageSendWindow messageSendWindow = new MessageSendWindow(OltConnection, MessageBytes);
            // Lets a WPF window shown modelessly receive keyboard input when hosted alongside
            // Windows Forms.
            ElementHost.EnableModelessKeyboardInterop(messageSendWindow);
            messageSendWindow.Show();
        }

        private void ConvertButtonClick(object sender, RoutedEventArgs e)
        {
            // The menu opens below the button, as its placement was set in the constructor.
            btnConvert.ContextMenu.IsOpen = true;
        }
    }
}
