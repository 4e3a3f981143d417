using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Utils;

namespace SharedControls.MessageEditor
{
	/// <summary>
	/// Interaction logic for WpfMessageEditorWithSelector.xaml
	/// </summary>
	public partial class WpfMessageEditorWithSelector : UserControl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="WpfMessageEditorWithSelector"/> class.
		/// </summary>
		public WpfMessageEditorWithSelector()
		{
			this.InitializeComponent();
			InitializeMessageSelector();
		}

		/// <summary>
		/// Gets or sets a value indicating whether to show the message selector.
		/// </summary>
		/// <value><c>true</c> if the message selector is visible; otherwise, <c>false</c>.</value>
		public bool IsSelectorVisible
		{
			get
			{
				return expander.IsExpanded;
			}
			set
			{
				expander.IsExpanded = value;
			}
		}

		/// <summary>
		/// Gets or sets the width of the selector.
		/// </summary>
		/// <value>The width of the selector, or -1 if it is not visible.</value>
		public int SelectorWidth
		{
			get
			{
				// Returns -1 while collapsed, and setting the width while collapsed is ignored,
				// because the column is then sized to the collapsed expander.
				if (!IsSelectorVisible)
					return -1;
				return (int)expander.Width;
			}
			set
			{
				if (IsSelectorVisible)
					expander.Width = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to show the raw message bytes.
		/// </summary>
		/// <value><c>true</c> if the message bytes are visible; otherwise, <c>false</c>.</value>
		public bool AreBytesVisible
		{
			get
			{
				return msgEditor.AreBytesVisible;
			}
			set
			{
				msgEditor.AreBytesVisible = value;
			}
		}

		/// <summary>
		/// Gets or sets the editor hooks.
		/// </summary>
		/// <value>The editor hooks.</value>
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
		/// Gets or sets the message management.
		/// </summary>
		/// <value>The message management.</value>
		public MessageManagement MessageManagement
		{
			get
			{
				return msgEditor.MessageManagement;
			}
			set
			{
				msgEditor.MessageManagement = value;
				// Both the editor and the selector need the same MessageManagement instance; the
				// getter reads only the editor's.
				msgSelector.MessageManagement = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="WpfMessageEditorWithSelector"/> is read-only.
		/// </summary>
		/// <value><c>true</c> if read-only; otherwise, <c>false</c>.</value>
		public bool ReadOnly
		{
			get
			{
				return msgEditor.ReadOnly;
			}
			set
			{
				msgEditor.ReadOnly = value;
			}
		}

		/// <summary>
		/// Gets the just the original bytes the message was created with.
		/// </summary>
		/// <value>The message bytes.</value>
		public byte[] MessageBytes
		{
			get
			{
				return msgEditor.MessageBytes;
			}
		}

		/// <summary>
		/// Gets the edited message.
		/// </summary>
		/// <value>The message.</value>
		public IMessagePart Message
		{
			get
			{
				return msgEditor.Message;
			}
		}

		/// <summary>
		/// Gets the associated message header.
		/// </summary>
		/// <value>The message header.</value>
		public MessageHeader MessageHeader
		{
			get
			{
				return msgEditor.MessageHeader;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the message is a request.
		/// </summary>
		/// <value><c>true</c> if the message is a request; otherwise, <c>false</c>.</value>
		public bool MessageIsRequest
		{
			get
			{
				return msgEditor.MessageIsRequest;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="WpfMessageEditorWithSelector"/> show autonomous.
		/// </summary>
		/// <value><c>true</c> if show autonomous; otherwise, <c>false</c>.</value>
		public bool ShowAutonomous
		{
			get
			{
				return msgSelector.ShowAutonomous;
			}
			set
			{
				msgSelector.ShowAutonomous = value;
			}
		}

		/// <summary>
		/// Occurs when the message type is changed.
		/// </summary>
		public event EventHandler MessageTypeChanged;

		/// <summary>
		/// Sets the message to be edited.
		/// </summary>
		/// <param name="message">The message.</param>
		public void SetMessage(IMessagePart message)
		{
			// The existing header is reused when there is one; otherwise a new header with
			// CorrelationTag 0 is supplied.
			SetMessage(message, MessageHeader ?? new MessageHeader() { CorrelationTag = 0 });
		}

		/// <summary>
		/// Sets the message to be edited.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="header">The message's associated header.</param>
		public void SetMessage(IMessagePart message, MessageHeader header)
		{
			msgEditor.SetMessage(message, header);
		}

		/// <summary>
		/// Sets the message to be edited.
		/// </summary>
		/// <param name="bytes">The bytes.</param>
		/// <param name="isRequest">if set to <c>true</c> [is request].</param>
		public void SetMessageBytes(byte[] bytes, bool isRequest)
		{
			msgEditor.SetMessageBytes(bytes, isRequest);
		}

		/// <summary>
		/// Converts the current message to the related request, if possible.
		/// </summary>
		public void ConvertToRequest()
		{
			msgEditor.ConvertToRequest();
		}

		/// <summary>
		/// Converts the current message to the related response, if possible.
		/// </summary>
		public void ConvertToResponse()
		{
			msgEditor.ConvertToResponse();
		}

		/// <summary>
		/// Gets the possible conversions available for the current message.
		/// </summary>
		/// <returns>All the conversions.</returns>
		public IEnumerable<IMessageConverter> GetConversions()
		{
			return msgEditor.GetConversions();
		}

		/// <summary>
		/// Repopulates the property grid.  This should be called if the message hierarchy changes in any way.
		/// </summary>
		public void Repopulate()
		{
			msgEditor.Repopulate();
			// The editor is repopulated first so that the selector reflects the message as it
			// stands after repopulation.
			SelectProperMessageType();
		}

		/// <summary>
		/// Expands all nodes in the property grid.
		/// </summary>
		public void ExpandAll()
		{
			msgEditor.ExpandAll();
		}

		/// <summary>
		/// Collapses all nodes in the property grid.
		/// </summary>
		public void CollapseAll()
		{
			msgEditor.CollapseAll();
		}

		/// <summary>
		/// Raises the <see cref="E:MessageTypeChanged"/> event.
		/// </summary>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected virtual void OnMessageTypeChanged(EventArgs e)
		{
			if (MessageTypeChanged != null)
				MessageTypeChanged(this, e);
		}

		private void InitializeMessageSelector()
		{
			msgSelector.SelectionChanged += (sender, e) =>
			{
				// Selector changes made by SelectProperMessageType arrive here while the counter
				// is above zero and are ignored, so syncing the selector to the current message
				// never replaces that message.
				if (supressSelectorChangedEvents == 0)
				{
					// A cleared selection carries no message ID, so the current message is kept as
					// it is.
					if (msgSelector.SelectedMessage == null)
						return;

					ChangeMessageType(msgSelector.SelectedMessage.MessageID);
				}
			};
			// Syncs the selector with whatever message the editor holds at construction, which may
			// be none.
			SelectProperMessageType();
		}

		private void ChangeMessageType(ushort messageID)
		{
			var desc = this.MessageManagement.GetMessageDescriptor(messageID);
			if (desc != null)
			{
				Type type;
				// The new message keeps the current request/response direction when the descriptor
				// defines that type, and falls back to the other type otherwise.
				if (this.MessageIsRequest)
					type = desc.RequestType ?? desc.ResponseType;
				else
					type = desc.ResponseType ?? desc.RequestType;

				// The chosen type is created through its parameterless constructor, so every
				// request and response type listed in a descriptor must have one.
				var msg = (IMessagePart)Activator.CreateInstance(type);
				// A fresh header is used because the old one belongs to the replaced message.
				SetMessage(msg, new MessageHeader());
				// Repopulate also resyncs the selector, which is why the suppression counter must
				// stay in place during that call.
				this.Repopulate();
			}
		}

		private int supressSelectorChangedEvents = 0;
		private void SelectProperMessageType()
		{
			// This is a counter rather than a flag so that nested calls (Repopulate inside
			// ChangeMessageType) only re-enable selector events once the outermost call has
			// finished.
			this.supressSelectorChangedEvents++;

			if (this.Message == null)
				msgSelector.ClearSelection();
			else
				msgSelector.SelectMessageID(this.Message.MessageID);

			this.supressSelectorChangedEvents--;
		}

		private void msgEditor_MessageTypeChanged(object sender, EventArgs e)
		{
			SelectProperMessageType();
			OnMessageTypeChanged(e);
		}

		/// <summary>
		/// 200 matches the selector column's initial width in the XAML, so expanding before any
		/// collapse restores that width.
		/// </summary>
		private GridLength oldSelectorWidth = new GridLength(200);
		private void expander_Expanded(object sender, RoutedEventArgs e)
		{
			colSelector.Width = oldSelectorWidth;
		}

		private void expander_Collapsed(object sender, RoutedEventArgs e)
		{
			// The width is saved before the column switches to Auto so that expanding brings back
			// a width the user may have changed; collapsing twice in a row would save Auto
			// instead.
			oldSelectorWidth = colSelector.Width;
			colSelector.Width = GridLength.Auto;
		}
	}
}
