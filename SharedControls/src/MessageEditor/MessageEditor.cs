using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Utilities;
using System.Collections;
using OltCommunicationLib;

namespace SharedControls.MessageEditor
{
    /// <summary>
    /// Summary description for MessageEditor.
    /// </summary>
    public class MessageEditor : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PropertyGrid propertyGridMain;

        private MessageManagement management;
        private IMessagePart messagePart;
        private IMessageDescriptor messageDesc;
        private bool readOnly;
        private IMessageEditorHooks hooks;
        private OltCommunicationLib.MessageHeader header = new OltCommunicationLib.MessageHeader();

        public MessageEditor()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.propertyGridMain = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // propertyGridMain
            // 
            this.propertyGridMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridMain.Location = new System.Drawing.Point(0, 0);
            this.propertyGridMain.Name = "propertyGridMain";
            this.propertyGridMain.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.propertyGridMain.Size = new System.Drawing.Size(316, 288);
            this.propertyGridMain.TabIndex = 0;
            this.propertyGridMain.ToolbarVisible = false;
            this.propertyGridMain.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.propertyGridMain_SelectedGridItemChanged);
            this.propertyGridMain.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGridMain_PropertyValueChanged);
            // 
            // MessageEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.propertyGridMain);
            this.Name = "MessageEditor";
            this.Size = new System.Drawing.Size(316, 288);
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Gets or sets the management for which to edit message types.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MessageManagement Management
        {
            get
            {
                return management;
            }
            set
            {
                if (value == null)
                    throw (new System.ArgumentNullException());

                management = value;

                // An existing message is rebuilt against the new management. It is replaced by a
                // fresh default instance, so values already entered are not carried over.
                if (messagePart != null)
                {
                    messageDesc = management.GetMessageDescriptor(messagePart.MessageID);

                    // If the ID is unknown here, or lacks the matching request or response type,
                    // the message is cleared and the grid will show nothing on the next
                    // repopulate.
                    if (messageDesc == null)
                    {
                        messagePart = null;
                        return;
                    }

                    Type tp = messagePart is IMessageRequest ? messageDesc.RequestType : messageDesc.ResponseType;

                    if (tp == null)
                    {
                        messagePart = null;
                        messageDesc = null;
                        return;
                    }

                    messagePart = (IMessagePart)Activator.CreateInstance(tp);
                }
            }
        }

        /// <summary>
        /// Gets or sets the message part being edited.
        /// </summary>
        /// <remarks>
        /// <para>When you set this property, the <see cref="Management"/> is used to resolve the message type of the message part provided, so the Management property must be set before you set this property.</para>
        /// <para>If you just need to set a new message for edit, you can use the <see cref="SetMessage"/> method.</para>
        /// </remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMessagePart Message
        {
            get
            {
                return messagePart;
            }
            set
            {
                messagePart = value;

                // Any failure here, including a null value or unset Management, leaves messageDesc
                // null. The part is kept, but the grid shows nothing until a valid message is set.
                try
                {
                    messageDesc = management.GetMessageDescriptor(value.MessageID);
                }
                catch
                {
                    // Bonus bad value check
                    messageDesc = null;
                }
            }
        }

        /// <summary>
        /// Gets or sets the message header passed to the editor.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OltCommunicationLib.MessageHeader Header
        {
            get
            {
                return header;
            }
            set
            {
                header = value;
            }
        }

        /// <summary>
        /// Gets or sets whether this message editor is read-only. If true, the user will not be able to change values. Default is false.
        /// </summary>
        /// <remarks>
        /// If no message is selected for edit, and you change this field, you'll probably want to repopulate the fields by calling <see cref="Repopulate"/>.
        /// </remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            set
            {
                readOnly = value;
            }
        }

        /// <summary>
        /// Gets or sets the hooks for some fields, described by the <see cref="IMessageEditorHooks"/> interface.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMessageEditorHooks Hooks
        {
            get
            {
                return hooks;
            }
            set
            {
                hooks = value;
            }
        }

        /// <summary>
        /// Gets the currently selected bytes' offset into a serialized MAC message.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedBytesOffset
        {
            get
            {
                return this.GetSelectionOffset();
            }
        }

        /// <summary>
        /// Gets the length of the currently selected bytes in a serialized MAC message.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedBytesLength
        {
            get
            {
                return this.GetSelectionLength();
            }
        }

        /// <summary>
        /// Called whenever the <see cref="SelectedBytesOffset"/> or <see cref="SelectedBytesLength"/> fields change.
        /// </summary>
        [Category("Behavior"), Description("Called whenever the SelectedBytesOffset or SelectedBytesLength fields change.")]
        public event EventHandler SelectedBytesChanged;

        /// <summary>
        /// Called whenever an item's value changes.
        /// </summary>
        [Category("Behavior"), Description("Called whenever an item's value has changed.")]
        public event EventHandler ItemValueChanged;

        /// <summary>
        /// Sets the message to be edited. This destroys the message part currently being edited.
        /// </summary>
        /// <param name="messageID">The message ID to use for this operation.</param>
        /// <param name="isRequest">Whether to create a new request (true) or response (false).</param>
        /// <exception cref="System.InvalidOperationException">The <see cref="Management"/> field was not set, or the provided message ID was not valid.</exception>
        public void SetMessage(ushort messageID, bool isRequest)
        {
            if (management == null)
                throw (new InvalidOperationException("SetMessage cannot be called until Management is set"));

            // Both fields change only after the instance is created. A failure therefore leaves
            // the previous message in place.
            IMessageDescriptor desc = management.GetMessageDescriptor(messageID);
            if (desc == null)
                throw (new InvalidOperationException("No message found to edit with message ID " + messageID));

            Type tp = isRequest ? desc.RequestType : desc.ResponseType;
            if (tp == null)
                throw (new InvalidOperationException(String.Format("Message with ID {0} does not have a {1} part", messageID, isRequest ? "request" : "response")));
            messagePart = (IMessagePart)Activator.CreateInstance(tp);
            messageDesc = desc;
        }

        /// <summary>
        /// Expands all fields in the editor.
        /// </summary>
        public void ExpandAll()
        {
            propertyGridMain.ExpandAllGridItems();
        }

        /// <summary>
        /// Collapses all fields in the editor.
        /// </summary>
        public void CollapseAll()
        {
            propertyGridMain.CollapseAllGridItems();
        }

        /// <summary>
        /// Repopulates the PropertyGrid with the items in the current Message. If there is no message, nothing is displayed.
        /// </summary>
        public void Repopulate()
        {
            this.RepopulatePropertyGrid();
        }

        /// <summary>
        /// This only acts when a message is displayed. Reassigning Info picks up current Header,
        /// ReadOnly and Hooks without rebuilding the grid or losing expansion state.
        /// </summary>
        public void RefreshFields()
        {
            MessageTypeDescriptor mtd = propertyGridMain.SelectedObject as MessageTypeDescriptor;
            if (mtd != null)
            {
                mtd.Info = this.GetMessageEditorInfo();
                propertyGridMain.Refresh();
            }
        }

        protected void OnSelectedBytesChanged(EventArgs e)
        {
            if (this.SelectedBytesChanged != null)
                this.SelectedBytesChanged(this, e);
        }

        protected void OnItemValueChanged(EventArgs e)
        {
            if (this.ItemValueChanged != null)
                this.ItemValueChanged(this, e);
        }

        private void RepopulatePropertyGrid()
        {
            // Checked here because GetMessageEditorInfo throws when either value is null.
            if (messagePart == null || messageDesc == null)
                propertyGridMain.SelectedObject = null;
            else
            {
                propertyGridMain.SelectedObject = new MessageTypeDescriptor(this.GetMessageEditorInfo());
            }
            propertyGridMain.ExpandAllGridItems();
        }

        private MessageEditorInfo GetMessageEditorInfo()
        {
            if (management == null)
                throw (new InvalidOperationException("To repopulate the message editor, Management must be non-null"));

            if (messagePart == null || messageDesc == null)
                throw (new InvalidOperationException("To repopulate the message editor, the message must first be set"));

            return new MessageEditorInfo(management, messagePart, messageDesc, header, readOnly, hooks);
        }

        private void propertyGridMain_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            PropertyGrid grid = (PropertyGrid)sender;
            // Refresh redraws every row, not only the edited one.
            grid.Refresh();

            // An edited value that has become expandable, such as a new list or struct, is opened
            // fully so its new children are visible.
            if (grid.SelectedGridItem.Expandable && !grid.SelectedGridItem.Expanded)
                RecursiveExpand(grid.SelectedGridItem);

            this.OnItemValueChanged(EventArgs.Empty);
        }

        private void propertyGridMain_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            // Raised only on selection change. A value edit that changes the selected field's
            // length does not raise this event.
            this.OnSelectedBytesChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Offset of the selected field, counted from the first top-level field in the grid. At
        /// each nesting level it adds the sizes of the earlier siblings. For example, a field that
        /// sits after a 2-byte VlanTag inside a parent that follows a 6-byte MacAddress gets offset
        /// 8. With no selection it returns -1.
        /// </summary>
        private int GetSelectionOffset()
        {
            GridItem itm = propertyGridMain.SelectedGridItem;
            if (itm == null)
                return -1;

            int acc = 0;
            while (itm.Parent != null)
            {
                acc += CalculatePreviousSiblingSize(itm);
                itm = itm.Parent;
            }

            return acc;
        }

        /// <summary>
        /// Sums the sizes of the siblings that come before itm in its parent, stopping at itm
        /// itself. The first child therefore contributes 0.
        /// </summary>
        private int CalculatePreviousSiblingSize(GridItem itm)
        {
            if (itm.Parent == null)
                return 0;

            int siz = 0;
            foreach (GridItem itm2 in itm.Parent.GridItems)
            {
                if (itm2 == itm)
                    break;

                siz += CalculateByteSizeForGridItem(itm2);
            }

            return siz;
        }

        private int GetSelectionLength()
        {
            GridItem itm = propertyGridMain.SelectedGridItem;
            if (itm == null)
                return 0;
            else
                return CalculateByteSizeForGridItem(itm);
        }

        private int CalculateByteSizeForGridItem(GridItem itm)
        {
            // ListIndex < 0 marks a named field rather than a list element. A field whose value is
            // not present counts as 0 bytes, so it does not shift later offsets.
            MessagePropertyDescriptor mtd = itm.PropertyDescriptor as MessagePropertyDescriptor;
            if (mtd != null && mtd.ListIndex < 0)
            {
                // At the top level the parent's value is the grid's MessageTypeDescriptor wrapper,
                // so the presence check must ask the message part itself.
                if (!mtd.Field.GetHasValue(itm.Parent.Value is MessageTypeDescriptor ? messagePart : itm.Parent.Value))
                    return 0;
            }

            return CalculateByteSize(itm.Value);
        }

        /// <summary>
        /// IHasByteLength is checked before IEnumerable, so a type that is both reports its own
        /// length. An empty collection gives 0. A null value reaches GetType() and throws
        /// NullReferenceException.
        /// </summary>
        private int CalculateByteSize(object value)
        {
            if (value is IHasByteLength)
                return ((IHasByteLength)value).GetByteLength();
            else if (value is IEnumerable)
            {
                IEnumerable ien = (IEnumerable)value;
                int siz = 0;

                foreach (object o in ien)
                    siz += CalculateByteSize(o);

                return siz;
            }
            else
                return CalculateByteSize(value.GetType());
        }

        private int CalculateByteSize(Type type)
        {
            // These fixed wire sizes and bool must be tested before IsValueType. Marshal.SizeOf
            // would otherwise give the marshalled size, which is 4 for bool.
            if (type == typeof(Utilities.MacAddress))
                return 6;
            else if (type == typeof(Utilities.VlanTag))
                return 2;
            else if (type == typeof(Utilities.IpAddress))
                return 4;
            else if (type == typeof(Utilities.Ipv6Address))
                return 16;
            else if (type.IsEnum)
            {
                // The descriptor's base type takes precedence over the CLR underlying type, so an
                // enum declared over a wider CLR type is still sized by its wire width.
                IEnumDescriptor enm = management.GetCustomTypeDescriptor(type) as IEnumDescriptor;
                if (enm != null)
                    return CalculateByteSize(enm.BaseType);
                else
                    return CalculateByteSize(Enum.GetUnderlyingType(type));
            }
            else if (type == typeof(bool))
                return 1;
            else if (type.IsValueType)
                return Marshal.SizeOf(type);
            else
                throw (new NotSupportedException());
        }

        /// <summary>
        /// Depth-first traversal: children are expanded before their parent.
        /// </summary>
        private static void RecursiveExpand(GridItem itm)
        {
            foreach (GridItem itm2 in itm.GridItems)
                RecursiveExpand(itm2);

            if (itm.Expandable)
                itm.Expanded = true;
        }
    }
}
