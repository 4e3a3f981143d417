/*
 * Puts a message-type selector and a byte-aware message editor side by side in a collapsible split
 * panel, and passes most properties and operations straight through to the editor. Data moves both
 * ways. Picking a type in the selector builds a new message of that type in the editor. When the
 * editor reports a type change, the selector is moved to match and the event is raised again to
 * this control's subscribers. A counter makes the selector handler ignore selection changes made
 * from code, so the two halves do not trigger each other in a loop. Descriptor lookup goes through
 * MessageManagement, so it needs to be set before the user picks a type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

namespace SharedControls.MessageEditor
{
	public partial class MessageEditorWithSelector : UserControl
	{
		public MessageEditorWithSelector()
		{
			InitializeComponent();
			// Runs after InitializeComponent because it subscribes to msgSelector, which exists
			// only once the designer code has created it.
			InitializeMessageSelector();
		}

		#region Selector Settings

		/// <summary>
		/// Showing the selector means un-collapsing the split container's collapse panel, which
		/// holds msgSelector.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool IsSelectorVisible { get { return !splitSelector.IsCollapsed; } set { splitSelector.IsCollapsed = !value; } }

		/// <summary>
		/// This is the split container's label panel size (200 from the designer), not the selector
		/// control's own width.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int SelectorWidth { get { return splitSelector.LabelPanelSize; } set { splitSelector.LabelPanelSize = value; } }

		[Category("Behavior")]
		[Description("Whether the message selector displays autonomous messages")]
		public bool ShowAutonomous { get { return msgSelector.ShowAutonomous; } set { msgSelector.ShowAutonomous = value; } }



		#endregion

		#region Editor Settings

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool AreBytesVisible { get { return msgEditor.AreBytesVisible; } set { msgEditor.AreBytesVisible = value; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IMessageEditorHooks Hooks { get { return msgEditor.Hooks; } set { msgEditor.Hooks = value; } }

		/// <summary>
		/// The setter hands the same instance to the editor and the selector so both work from one
		/// catalogue; the getter reads only the editor's copy.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public MessageManagement MessageManagement
		{
			get { return msgEditor.MessageManagement; }
			set
			{
				msgEditor.MessageManagement = value;
				msgSelector.MessageManagement = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool ReadOnly { get { return msgEditor.ReadOnly; } set { msgEditor.ReadOnly = value; } }

		#endregion

		#region Data

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public byte[] MessageBytes { get { return msgEditor.MessageBytes; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IMessagePart Message { get { return msgEditor.Message; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public MessageHeader MessageHeader { get { return msgEditor.MessageHeader; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool MessageIsRequest { get { return msgEditor.MessageIsRequest; } }

		#endregion

		#region Operations

		public void SetMessage(IMessagePart message, MessageHeader header)
		{
			msgEditor.SetMessage(message, header);
		}

		/// <summary>
		/// Keeps the current header if there is one, so swapping the message keeps its correlation
		/// tag; with no header yet, a new header with CorrelationTag 0 is used.
		/// </summary>
		public void SetMessage(IMessagePart message)
		{
			SetMessage(message, MessageHeader ?? new MessageHeader { CorrelationTag = 0 });
		}

		public void SetMessageBytes(byte[] bytes, bool isRequest)
		{
			msgEditor.SetMessageBytes(bytes, isRequest);
		}

		public void ConvertToRequest() { msgEditor.ConvertToRequest(); }
		public void ConvertToResponse() { msgEditor.ConvertToResponse(); }

		public IEnumerable<IMessageConverter> GetConversions()
		{
			return msgEditor.GetConversions();
		}

		public void Repopulate() { msgEditor.Repopulate(); }
		public void ExpandAll() { msgEditor.ExpandAll(); }
		public void CollapseAll() { msgEditor.CollapseAll(); }

		#endregion

		[Category("Behavior")]
		[Description("Called whenever the message type is changed")]
		public event EventHandler MessageTypeChanged;
		protected virtual void OnMessageTypeChanged(EventArgs e)
		{
			if (MessageTypeChanged != null)
				MessageTypeChanged(this, e);
		}

		#region Message Selector

		/// <summary>
		/// Selector events are acted on only while this is 0; SelectProperMessageType raises it
		/// around its own selection changes.
		/// </summary>
		int supressSelectorChangedEvents = 0;
		private void InitializeMessageSelector()
		{
			msgSelector.SelectionChanged += (sender, e) =>
			{
				if (supressSelectorChangedEvents == 0)
				{
					// A cleared selection leaves the current message untouched.
					if (msgSelector.SelectedMessage == null)
						return;

					ChangeMessageType(msgSelector.SelectedMessage.MessageID);
				}
			};

			SelectProperMessageType();
		}

		/// <summary>
		/// An ID with no descriptor does nothing.
		/// </summary>
		private void ChangeMessageType(ushort messageID)
		{
			IMessageDescriptor msgDescriptor = MessageManagement.GetMessageDescriptor(messageID);
			if (msgDescriptor != null)
			{
				// Follows the direction of the current message and falls back to the other type
				// when the descriptor defines only one. For example, while a response is being
				// edited, a descriptor with only a RequestType yields a request instance.
				Type packetType = MessageIsRequest
					? msgDescriptor.RequestType ?? msgDescriptor.ResponseType
					: msgDescriptor.ResponseType ?? msgDescriptor.RequestType;
				// Activator.CreateInstance needs a public parameterless constructor on the packet
				// type; the message gets a fresh header, unlike SetMessage(message), which keeps
				// the old one.
				SetMessage((IMessagePart)Activator.CreateInstance(packetType), new MessageHeader());
				Repopulate();
			}
		}

		private void SelectProperMessageType()
		{
			supressSelectorChangedEvents++;

			// With no message, the selection is cleared so no stale type stays highlighted.
			if (Message == null)
				msgSelector.ClearSelection();
			else
				msgSelector.SelectMessageID(Message.MessageID);

			supressSelectorChangedEvents--;
		}

		/// <summary>
		/// The selector is synced first, so subscribers to MessageTypeChanged already see it
		/// matching the new type.
		/// </summary>
		private void msgEditor_MessageTypeChanged(object sender, EventArgs e)
		{
			SelectProperMessageType();
			OnMessageTypeChanged(e);
		}

		#endregion


	}
}
