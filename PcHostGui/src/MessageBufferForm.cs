/*
 * Holds a list of stored request messages, shows one row per message in a virtual SourceGrid, and
 * sends them to the device one at a time or all in list order. Toolbar buttons, context menu items
 * and keyboard shortcuts all lead into the Do methods. Each reads the active grid row as an index
 * into buffer.Entries, changes the list or sends the entry, then refreshes the grid. A send
 * unpacks the stored request bytes, builds the response object named by the message descriptor,
 * and stores the reply bytes on the entry, which the grid cells read back when they are drawn.
 * Request editors and response viewers are tracked per entry, so one entry has at most one of each
 * open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SharedControls.SourceGridHelpers;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Models;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates;

namespace PcHostGui
{
    public class MessageBufferForm : Form
    {
        /// <summary>
        /// The list behind the grid. Row n of the grid is Entries[n], and the grid reads it on
        /// every draw rather than keeping its own copy.
        /// </summary>
        private MessageBuffer buffer = new MessageBuffer();
        /// <summary>
        /// Read by the GuiMessageEditorHooks lambdas when they run, so they see this field's value
        /// at that time.
        /// </summary>
        private OltTemplate olt;
        /// <summary>
        /// The connection used for sending and for the message catalogue that every cell, editor
        /// and viewer looks up.
        /// </summary>
        private OltCommunication oltComm;
        /// <summary>
        /// Created in the constructor rather than the designer, and placed inside pnlMain.
        /// </summary>
        private BufferGrid grid;
        /// <summary>
        /// Keyed by entry, so each entry has at most one open editor and asking again only
        /// activates it. The editor's FormClosed handler removes the key. The viewers dictionary
        /// below follows the same rule.
        /// </summary>
        private Dictionary<MessageBufferEntry, RequestEditorForm> editors = new Dictionary<MessageBufferEntry, RequestEditorForm>();
        private Dictionary<MessageBufferEntry, ResponseViewerForm> viewers = new Dictionary<MessageBufferEntry, ResponseViewerForm>();

        #region Designer Boilerplate
        private System.ComponentModel.IContainer components;
        private ToolStrip tsGlobal;
        private ToolStripButton tsBtnSendAll;
        private ToolStripButton tsBtnOpen;
        private ToolStripButton tsBtnNew;
        private Panel pnlMain;
        private ContextMenuStrip cxtMnuMain;
        private ToolStripMenuItem mnuMoveUp;
        private ToolStripButton tsBtnClear;
        private ToolStripButton tsBtnSave;
        private ToolStripMenuItem mnuSend;
        private ToolStripMenuItem mnuDelete;
        private ToolStripMenuItem mnuMoveDown;
        private ToolStripMenuItem mnuEditRequest;
        private ToolStripMenuItem mnuViewResponse;
        private ToolStripButton tsBtnSend;
        private ToolStripButton tsBtnDelete;
        private ToolStripButton tsBtnCopy;
        private ToolStripButton tsBtnPaste;
        private ToolStripButton tsBtnMoveUp;
        private ToolStripButton tsBtnMoveDown;
        private ToolStripMenuItem mnuPaste;
        private ToolStripMenuItem mnuCopy;
        #endregion
        /// <summary>
        /// The grid is built only after InitializeComponent, because the BufferGrid constructor
        /// reads cxtMnuMain, which InitializeComponent creates.
        /// </summary>
        public MessageBufferForm()
        {
            this.InitializeComponent();
            this.grid = new BufferGrid(this);
            this.grid.Dock = DockStyle.Fill;
            // Every selection change re-runs the enable check, so the row buttons follow the
            // active row.
            this.grid.Selection.SelectionChanged += delegate { UpdateToolStripEnabled(); };
            this.pnlMain.Controls.Add(this.grid);
            // Sets the starting state of the buttons.
            this.UpdateToolStripEnabled();
        }

        /// <summary>
        /// Sending, editing, and the request and response cells all go through oltComm, which only
        /// this constructor sets.
        /// </summary>
        public MessageBufferForm(OltTemplate olt)
            : this()
        {
            // Kept so the editor and viewer hooks can reach the template later.
            this.olt = olt;
            // Two levels down: the template's Comm object holds the OltCommunication used for
            // every send.
            this.oltComm = olt.Comm.Comm;
        }

        #region GUI events

        /// <summary>
        /// The toolbar and context menu handlers below only forward to the Do methods, so a button
        /// and its menu item behave the same.
        /// </summary>
        private void tsBtnNew_Click(object sender, EventArgs e)
        {
            DoNew();
        }

        private void tsBtnSendAll_Click(object sender, EventArgs e)
        {
            DoSendAll();
        }

        private void tsBtnClear_Click(object sender, EventArgs e)
        {
            DoClear();
        }

        private void tsBtnSave_Click(object sender, EventArgs e)
        {
            DoSave();
        }

        private void tsBtnOpen_Click(object sender, EventArgs e)
        {
            DoOpen();
        }

        private void tsBtnSend_Click(object sender, EventArgs e)
        {
            DoSendSelected();
        }

        private void tsBtnDelete_Click(object sender, EventArgs e)
        {
            DoDeleteSelected();
        }

        private void tsBtnCopy_Click(object sender, EventArgs e)
        {
            DoCopy();
        }

        private void tsBtnPaste_Click(object sender, EventArgs e)
        {
            DoPaste();
        }

        private void tsBtnMoveUp_Click(object sender, EventArgs e)
        {
            DoMoveSelectedUp();
        }

        private void tsBtnMoveDown_Click(object sender, EventArgs e)
        {
            DoMoveSelectedDown();
        }

        private void mnuSend_Click(object sender, EventArgs e)
        {
            DoSendSelected();
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            DoDeleteSelected();
        }

        private void mnuPaste_Click(object sender, EventArgs e)
        {
            DoPaste();
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            DoCopy();
        }


        private void mnuEditRequest_Click(object sender, EventArgs e)
        {
            DoEditSelectedRequest();
        }

        private void mnuViewResponse_Click(object sender, EventArgs e)
        {
            DoViewSelectedResponse();
        }

        private void mnuMoveUp_Click(object sender, EventArgs e)
        {
            DoMoveSelectedUp();
        }

        private void mnuMoveDown_Click(object sender, EventArgs e)
        {
            DoMoveSelectedDown();
        }

        private void MessageBufferForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData is matched exactly, so Ctrl+Shift+C matches no case. KeyPreview is set in
            // InitializeComponent, which lets the form see these keys before the grid does.
            switch (e.KeyData)
            {
                case Keys.C | Keys.Control:
                    DoCopy();
                    break;
                case Keys.V | Keys.Control:
                    DoPaste();
                    break;
                // Copy must run before delete; in the other order the row below, or nothing, would
                // land on the clipboard.
                case Keys.X | Keys.Control:
                    DoCopy();
                    DoDeleteSelected();
                    break;
                case Keys.Delete:
                    DoDeleteSelected();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Only the buttons that act on a selected row are toggled. Paste, New, Send All, Clear,
        /// Save and Open stay enabled.
        /// </summary>
        private void UpdateToolStripEnabled()
        {
            // GetSelectedIndex gives a negative row when nothing is active, which turns the five
            // row buttons off.
            bool selected = this.GetSelectedIndex() >= 0;
            this.tsBtnSend.Enabled = selected;
            this.tsBtnDelete.Enabled = selected;
            this.tsBtnMoveUp.Enabled = selected;
            this.tsBtnMoveDown.Enabled = selected;
            this.tsBtnCopy.Enabled = selected;
        }

        /// <summary>
        /// The descriptor decides which response object to fill, and it is null for messages that
        /// have no reply. Exceptions are shown in a dialog and turned into a null return, which
        /// callers treat as no response.
        /// </summary>
        private SendMessageResponse SendRequest(IMessageRequest request)
        {
            // Only the Send call is inside the try. A failure while looking up the descriptor or
            // creating the response object reaches the caller instead of the dialog.
            IMessageDescriptor desc = oltComm.MessageManagement.GetMessageDescriptor(request.MessageID);
            // Activator.CreateInstance uses the response type's parameterless constructor to get
            // an empty object for Send to fill.
            IMessageResponse resp = (desc.ResponseType == null) ? null : (IMessageResponse)Activator.CreateInstance(desc.ResponseType);

            try
            {
                return oltComm.Send(request, resp);
            }
            catch (Exception ex)
            {
                Utilities.ExceptionDialog.ShowDialog(ex);
                return null;
            }
        }

        /// <summary>
        /// The request is unpacked from its stored bytes on every send, so bytes saved by an editor
        /// take effect on the next send. Any failure clears the stored response, so a row never
        /// keeps a reply from an earlier send.
        /// </summary>
        private void SendEntry(MessageBufferEntry entry)
        {
            // The stored bytes are decoded against the live message catalogue, so the request
            // always matches the current message definitions.
            IMessageRequest request = MessagePacker.UnpackRequest(oltComm.MessageManagement, entry.Request);
            SendMessageResponse response = SendRequest(request);
            // IsSuccess is not checked here, so a reply whose return code reports failure is still
            // stored, and the response cell shows that code.
            if (response != null)
            {
                // Whichever branch runs, the entry ends up holding ReceivedBytes, which is null
                // when nothing came back.
                if (response.ReceivedBytes == null)
                    entry.Response = null;
                else
                    entry.Response = response.ReceivedBytes;
            }
            else
            {
                entry.Response = null;
            }
        }

        private void DoEditSelectedRequest()
        {
            // Like every Do method, this acts on the active row, not on the row that was clicked.
            int index = this.GetSelectedIndex();
            if (index >= 0)
            {
                MessageBufferEntry entry = this.buffer.Entries[index];

                if (!editors.ContainsKey(entry))
                {
                    // The editor opens on the entry's stored request bytes as they are right now.
                    RequestEditorForm editor = new RequestEditorForm(this.oltComm.MessageManagement, entry.Request);
                    // The lambda captures the form, so the hooks read olt when they need it rather
                    // than when the editor opens.
                    editor.Hooks = new GuiMessageEditorHooks(() => olt);
                    // The Tag carries the entry, so the save and close handlers still reach it
                    // after the row has been moved.
                    editor.Tag = entry;
                    editor.MdiParent = this.MdiParent;
                    // Each successful send opens a new viewer, so sending three times leaves three
                    // viewer windows.
                    editor.SendClicked += (sender, e) =>
                    {
                        // Sends the editor's current contents without saving them into the entry.
                        // The reply opens in a separate, untracked viewer, and the entry's stored
                        // response stays as it was.
                        SendMessageResponse _response = SendRequest(((RequestEditorForm)sender).RequestMessage);
                        if (_response != null && _response.IsSuccess)
                        {
                            ResponseViewerForm newViewer = new ResponseViewerForm(this.oltComm.MessageManagement, _response.ReceivedBytes);
                            newViewer.MdiParent = this.MdiParent;
                            newViewer.Show();
                        }
                    };
                    // Only the request bytes change. The entry keeps the response from its last
                    // send until it is sent again.
                    editor.SaveClicked += (sender, e) =>
                    {
                        RequestEditorForm _editor = (RequestEditorForm)sender;
                        ((MessageBufferEntry)_editor.Tag).Request = _editor.RequestBytes;
                        // The row count is unchanged, so a repaint is enough.
                        this.grid.Invalidate();
                    };
                    editor.FormClosed += (sender, e) =>
                    {
                        // Uses the Tag rather than the captured entry, so the same entry object
                        // used as the key is removed.
                        editors.Remove((MessageBufferEntry)((Form)sender).Tag);
                    };
                    // The dictionary is updated only after Show returns, and Activate is used to
                    // bring this editor forward on later requests.
                    editor.Show();
                    editors[entry] = editor;
                }
                else
                {
                    // A second request for an entry that already has an editor brings that editor
                    // forward instead of opening another.
                    editors[entry].Activate();
                }
            }
        }

        private void DoViewSelectedResponse()
        {
            // A row with no stored response does nothing. The response cell still calls here when
            // clicked.
            int index = this.GetSelectedIndex();
            if (index >= 0)
            {
                MessageBufferEntry entry = this.buffer.Entries[index];

                if (entry.Response != null)
                {
                    if (!viewers.ContainsKey(entry))
                    {
                        // The viewer opens on the response bytes stored when the viewer is
                        // created.
                        ResponseViewerForm viewer = new ResponseViewerForm(this.oltComm.MessageManagement, entry.Response);
                        // Viewers get the same hooks as editors, built from the same olt lambda.
                        viewer.Hooks = new GuiMessageEditorHooks(() => olt);
                        viewer.Tag = entry;
                        viewer.MdiParent = this.MdiParent;
                        viewer.FormClosed += (sender, e) =>
                        {
                            // Removing the key on close lets the next request for this entry open
                            // a new viewer.
                            viewers.Remove((MessageBufferEntry)((Form)sender).Tag);
                        };
                        viewer.Show();
                        viewers[entry] = viewer;
                    }
                    else
                    {
                        viewers[entry].Activate();
                    }
                }
            }
        }

        private void DoSendSelected()
        {
            // Sends only the active row, then repaints so its response cell shows the new return
            // code or "(No Response)".
            int index = this.GetSelectedIndex();
            if (index >= 0)
            {
                MessageBufferEntry entry = this.buffer.Entries[index];
                // The entry is updated in place, so its row index and any open editor or viewer
                // key stay valid.
                this.SendEntry(entry);
                this.grid.Invalidate();
            }
        }

        private void DoDeleteSelected()
        {
            // With nothing selected the index is negative and the list is left alone.
            int index = this.GetSelectedIndex();
            if (index >= 0)
            {
                // RemoveAt shifts every later entry up by one, so the row that was below now sits
                // at this index.
                this.buffer.Entries.RemoveAt(index);
                // The count changed, so RowsChanged is needed rather than Invalidate.
                this.grid.Rows.RowsChanged();
            }
        }

        private void DoMoveSelectedUp()
        {
            // For example, with index 2 the entries at 2 and 1 swap, and the selection moves to
            // row 1.
            int index = this.GetSelectedIndex();
            // Rules out both the first row and no selection.
            if (index > 0)
            {
                {
                    // The inner braces keep the swap's temporary variable local to these three
                    // lines.
                    MessageBufferEntry entry = this.buffer.Entries[index];
                    this.buffer.Entries[index] = this.buffer.Entries[index - 1];
                    this.buffer.Entries[index - 1] = entry;
                }
                // Moves the selection along with the entry, so repeated moves keep acting on the
                // same entry.
                this.SetSelectedIndex(index - 1);
                // The count is unchanged, so a repaint is enough.
                this.grid.Invalidate();
            }
        }

        private void DoMoveSelectedDown()
        {
            // For example, with three entries and index 0, entries 0 and 1 swap and the selection
            // moves to row 1. With index 2 the test 2 < 2 fails, so nothing moves.
            int index = this.GetSelectedIndex();
            // The last row cannot move further down.
            if (index < this.buffer.Entries.Count - 1)
            {
                {
                    // Same three-step swap as moving up, with the next entry instead of the
                    // previous one.
                    MessageBufferEntry entry = this.buffer.Entries[index];
                    this.buffer.Entries[index] = this.buffer.Entries[index + 1];
                    this.buffer.Entries[index + 1] = entry;
                }
                this.SetSelectedIndex(index + 1);
                this.grid.Invalidate();
            }
        }

        /// <summary>
        /// Editors opened here are not tracked in editors. Each Save appends another entry, so
        /// saving twice adds two rows.
        /// </summary>
        private void DoNew()
        {
            // A concrete request is needed for PackRequest to produce the starting bytes the
            // editor opens on.
            IMessageRequest request = new GetOltInformationRequest();
            // Starts from a default GetOltInformationRequest, and the visible selector lets the
            // user switch to another message type.
            RequestEditorForm editor = new RequestEditorForm(this.oltComm.MessageManagement, MessagePacker.PackRequest(request, (ushort)0));
            // The hooks read olt through the same lambda used for row editors.
            editor.Hooks = new GuiMessageEditorHooks(() => olt);
            // The message-type selector is shown only for new messages. Row editors keep the type
            // they were opened with.
            editor.IsSelectorVisible = true;
            editor.MdiParent = this.MdiParent;
            // Same send behaviour as a row editor: the reply opens in its own viewer and nothing
            // is stored in the buffer.
            editor.SendClicked += (sender, e) =>
            {
                SendMessageResponse _response = SendRequest(((RequestEditorForm)sender).RequestMessage);
                if (_response != null && _response.IsSuccess)
                {
                    ResponseViewerForm newViewer = new ResponseViewerForm(this.oltComm.MessageManagement, _response.ReceivedBytes);
                    newViewer.MdiParent = this.MdiParent;
                    newViewer.Show();
                }
            };
            editor.SaveClicked += (sender, e) =>
            {
                // Each Save appends a new entry built from the editor's current bytes. The new
                // entry starts with no response.
                this.buffer.Entries.Add(new MessageBufferEntry(((RequestEditorForm)sender).RequestBytes));
                // The count grew by one, so the rows object must be told to pick up the new row.
                this.grid.Rows.RowsChanged();
            };
            editor.Show();
        }

        private void DoSendAll()
        {
            // Sends in list order on the calling thread. A failing entry shows its dialog and gets
            // no response, and the loop carries on with the next entry.
            foreach (MessageBufferEntry entry in this.buffer.Entries)
            {
                // SendEntry shows its own dialog on failure and returns normally, so one failing
                // entry does not stop the loop.
                this.SendEntry(entry);
            }
            // One repaint after the whole loop, rather than one per entry.
            this.grid.Invalidate();
        }

        private void DoClear()
        {
            // Open editors and viewers stay open, but their entries are no longer in the list.
            this.buffer.Entries.Clear();
            // The count dropped to zero, so the rows must be refreshed rather than only repainted.
            this.grid.Rows.RowsChanged();
        }

        private void DoCopy()
        {
            // With nothing selected, the clipboard is left unchanged.
            int index = this.GetSelectedIndex();
            if (index >= 0)
            {
                // The entry is serialized in full, so a copy carries its request and its stored
                // response.
                MessageBufferEntry entry = this.buffer.Entries[index];
                // Passing true keeps the serialized bytes on the clipboard after the application
                // exits.
                Clipboard.SetDataObject(entry.Serialize(), true);
            }
        }

        private void DoPaste()
        {
            // The clipboard holds whatever byte array DoCopy placed there, and DoPaste looks for
            // that same byte array type.
            IDataObject iData = Clipboard.GetDataObject();
            // Any byte array on the clipboard is tried. Data that fails to deserialize is dropped
            // without a message.
            if (iData.GetDataPresent(typeof(byte[])))
            {
                // This local buffer hides the field, so the list below is reached through
                // this.buffer.
                byte[] buffer = (byte[])iData.GetData(typeof(byte[]));
                // Stays false when deserializing fails, so no refresh happens for bad data.
                bool deserialized = false;
                try
                {
                    // Deserialize may throw on bytes that did not come from Serialize. The empty
                    // catch below turns that into doing nothing.
                    MessageBufferEntry entry = MessageBufferEntry.Deserialize(buffer);
                    // A pasted entry starts without a response and is appended at the end, not at
                    // the selection.
                    entry.Response = null;
                    // Appended at the end, so the pasted entry becomes the last row.
                    this.buffer.Entries.Add(entry);
                    deserialized = true;
                }
                catch
                {
                }

                // Rows are refreshed only when an entry was actually added.
                if (deserialized)
                    this.grid.Rows.RowsChanged();
            }
        }

        private void DoSave()
        {
            // The .plb filter is listed first, so it is the default choice in the dialog.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Playback Editor Files (*.plb)|*.plb|All Files (*.*)|*.*";
            // Suggests a default file name. The user can change it before saving.
            sfd.FileName = "buffer.plb";

            // Cancelling the dialog leaves the buffer unsaved.
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                // SavePlb writes the whole list in its current order.
                this.buffer.SavePlb(sfd.FileName);
            }
        }

        private void DoOpen()
        {
            // Uses the same filter and default name as DoSave.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Playback Editor Files (*.plb)|*.plb|All Files (*.*)|*.*";
            ofd.FileName = "buffer.plb";

            // Cancelling leaves the current list as it is.
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // LoadPlb changes the list, and the row count may differ afterwards, so the
                    // rows are refreshed on success.
                    this.buffer.LoadPlb(ofd.FileName);
                    // Load errors are shown in a dialog instead of propagating.
                    this.grid.Rows.RowsChanged();
                }
                catch (Exception ex)
                {
                    // Only the dialog is shown. The grid is not refreshed after a failed load.
                    Utilities.ExceptionDialog.ShowDialog(ex);
                }
            }
        }

        private int GetSelectedIndex()
        {
            // Grid rows map one to one onto buffer entries with no header row, so the active row
            // is the entry index. A negative value means no row is selected.
            return this.grid.Selection.ActivePosition.Row;
        }

        /// <summary>
        /// FocusRow moves the active position, which GetSelectedIndex reads back, so later moves
        /// act on the moved entry.
        /// </summary>
        private void SetSelectedIndex(int idx)
        {
            // Used only by the two move methods.
            this.grid.Selection.FocusRow(idx);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns cxtMnuMain, which InitializeComponent created with this container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBufferForm));
            this.tsGlobal = new System.Windows.Forms.ToolStrip();
            this.tsBtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsBtnOpen = new System.Windows.Forms.ToolStripButton();
            this.tsBtnNew = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDelete = new System.Windows.Forms.ToolStripButton();
            this.tsBtnCopy = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPaste = new System.Windows.Forms.ToolStripButton();
            this.tsBtnMoveUp = new System.Windows.Forms.ToolStripButton();
            this.tsBtnMoveDown = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSend = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSendAll = new System.Windows.Forms.ToolStripButton();
            this.tsBtnClear = new System.Windows.Forms.ToolStripButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.cxtMnuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSend = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditRequest = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewResponse = new System.Windows.Forms.ToolStripMenuItem();
            this.tsGlobal.SuspendLayout();
            this.cxtMnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsGlobal
            // 
            this.tsGlobal.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsGlobal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnSave,
            this.tsBtnOpen,
            this.tsBtnNew,
            this.tsBtnDelete,
            this.tsBtnCopy,
            this.tsBtnPaste,
            this.tsBtnMoveUp,
            this.tsBtnMoveDown,
            this.tsBtnSend,
            this.tsBtnSendAll,
            this.tsBtnClear});
            this.tsGlobal.Location = new System.Drawing.Point(0, 0);
            this.tsGlobal.Name = "tsGlobal";
            this.tsGlobal.Size = new System.Drawing.Size(615, 25);
            this.tsGlobal.TabIndex = 0;
            // 
            // tsBtnSave
            // 
            this.tsBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSave.Image = global::PcHostGui.Properties.Resources.disk;
            this.tsBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSave.Name = "tsBtnSave";
            this.tsBtnSave.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSave.Text = "Save Message Buffer";
            this.tsBtnSave.Click += new System.EventHandler(this.tsBtnSave_Click);
            // 
            // tsBtnOpen
            // 
            this.tsBtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnOpen.Image = global::PcHostGui.Properties.Resources.folder;
            this.tsBtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnOpen.Name = "tsBtnOpen";
            this.tsBtnOpen.Size = new System.Drawing.Size(23, 22);
            this.tsBtnOpen.Text = "Open Message Buffer";
            this.tsBtnOpen.Click += new System.EventHandler(this.tsBtnOpen_Click);
            // 
            // tsBtnNew
            // 
            this.tsBtnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnNew.Image = global::PcHostGui.Properties.Resources.add;
            this.tsBtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnNew.Name = "tsBtnNew";
            this.tsBtnNew.Size = new System.Drawing.Size(23, 22);
            this.tsBtnNew.Text = "Add Message";
            this.tsBtnNew.Click += new System.EventHandler(this.tsBtnNew_Click);
            // 
            // tsBtnDelete
            // 
            this.tsBtnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnDelete.Image = global::PcHostGui.Properties.Resources.delete;
            this.tsBtnDelete.Name = "tsBtnDelete";
            this.tsBtnDelete.Size = new System.Drawing.Size(23, 22);
            this.tsBtnDelete.Text = "Delete Message";
            this.tsBtnDelete.Click += new System.EventHandler(this.tsBtnDelete_Click);
            // 
            // tsBtnCopy
            // 
            this.tsBtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnCopy.Image = global::PcHostGui.Properties.Resources.page_copy;
            this.tsBtnCopy.Name = "tsBtnCopy";
            this.tsBtnCopy.Size = new System.Drawing.Size(23, 22);
            this.tsBtnCopy.Text = "Copy Message";
            this.tsBtnCopy.Click += new System.EventHandler(this.tsBtnCopy_Click);
            // 
            // tsBtnPaste
            // 
            this.tsBtnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPaste.Image = global::PcHostGui.Properties.Resources.page_paste;
            this.tsBtnPaste.Name = "tsBtnPaste";
            this.tsBtnPaste.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPaste.Text = "Paste Message";
            this.tsBtnPaste.Click += new System.EventHandler(this.tsBtnPaste_Click);
            // 
            // tsBtnMoveUp
            // 
            this.tsBtnMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnMoveUp.Image = global::PcHostGui.Properties.Resources.arrow_up;
            this.tsBtnMoveUp.Name = "tsBtnMoveUp";
            this.tsBtnMoveUp.Size = new System.Drawing.Size(23, 22);
            this.tsBtnMoveUp.Text = "Move Message Up";
            this.tsBtnMoveUp.Click += new System.EventHandler(this.tsBtnMoveUp_Click);
            // 
            // tsBtnMoveDown
            // 
            this.tsBtnMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnMoveDown.Image = global::PcHostGui.Properties.Resources.arrow_down;
            this.tsBtnMoveDown.Name = "tsBtnMoveDown";
            this.tsBtnMoveDown.Size = new System.Drawing.Size(23, 22);
            this.tsBtnMoveDown.Text = "Move Message Down";
            this.tsBtnMoveDown.Click += new System.EventHandler(this.tsBtnMoveDown_Click);
            // 
            // tsBtnSend
            // 
            this.tsBtnSend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSend.Image = global::PcHostGui.Properties.Resources.control_play;
            this.tsBtnSend.Name = "tsBtnSend";
            this.tsBtnSend.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSend.Text = "Send Selected Message";
            this.tsBtnSend.Click += new System.EventHandler(this.tsBtnSend_Click);
            // 
            // tsBtnSendAll
            // 
            this.tsBtnSendAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSendAll.Image = global::PcHostGui.Properties.Resources.control_fastforward;
            this.tsBtnSendAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSendAll.Name = "tsBtnSendAll";
            this.tsBtnSendAll.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSendAll.Text = "Send All Messages";
            this.tsBtnSendAll.Click += new System.EventHandler(this.tsBtnSendAll_Click);
            // 
            // tsBtnClear
            // 
            this.tsBtnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnClear.Image = global::PcHostGui.Properties.Resources.cross;
            this.tsBtnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnClear.Name = "tsBtnClear";
            this.tsBtnClear.Size = new System.Drawing.Size(23, 22);
            this.tsBtnClear.Text = "Clear All Messages";
            this.tsBtnClear.Click += new System.EventHandler(this.tsBtnClear_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 25);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(615, 290);
            this.pnlMain.TabIndex = 1;
            // 
            // cxtMnuMain
            // 
            this.cxtMnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSend,
            this.mnuDelete,
            this.mnuPaste,
            this.mnuCopy,
            this.mnuMoveUp,
            this.mnuMoveDown,
            this.mnuEditRequest,
            this.mnuViewResponse});
            this.cxtMnuMain.Name = "contextMenuStrip1";
            this.cxtMnuMain.Size = new System.Drawing.Size(159, 180);
            // 
            // mnuSend
            // 
            this.mnuSend.Image = global::PcHostGui.Properties.Resources.control_play;
            this.mnuSend.Name = "mnuSend";
            this.mnuSend.Size = new System.Drawing.Size(158, 22);
            this.mnuSend.Text = "&Send";
            this.mnuSend.Click += new System.EventHandler(this.mnuSend_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Image = global::PcHostGui.Properties.Resources.delete;
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(158, 22);
            this.mnuDelete.Text = "&Delete";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Image = global::PcHostGui.Properties.Resources.page_paste;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.Size = new System.Drawing.Size(158, 22);
            this.mnuPaste.Text = "&Paste";
            this.mnuPaste.Click += new System.EventHandler(this.mnuPaste_Click);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Image = global::PcHostGui.Properties.Resources.page_copy;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(158, 22);
            this.mnuCopy.Text = "&Copy";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // mnuMoveUp
            // 
            this.mnuMoveUp.Image = global::PcHostGui.Properties.Resources.arrow_up;
            this.mnuMoveUp.Name = "mnuMoveUp";
            this.mnuMoveUp.Size = new System.Drawing.Size(158, 22);
            this.mnuMoveUp.Text = "Move &Up";
            this.mnuMoveUp.Click += new System.EventHandler(this.mnuMoveUp_Click);
            // 
            // mnuMoveDown
            // 
            this.mnuMoveDown.Image = global::PcHostGui.Properties.Resources.arrow_down;
            this.mnuMoveDown.Name = "mnuMoveDown";
            this.mnuMoveDown.Size = new System.Drawing.Size(158, 22);
            this.mnuMoveDown.Text = "Move &Down";
            this.mnuMoveDown.Click += new System.EventHandler(this.mnuMoveDown_Click);
            // 
            // mnuEditRequest
            // 
            this.mnuEditRequest.Name = "mnuEditRequest";
            this.mnuEditRequest.Size = new System.Drawing.Size(158, 22);
            this.mnuEditRequest.Text = "Edit &Request...";
            this.mnuEditRequest.Click += new System.EventHandler(this.mnuEditRequest_Click);
            // 
            // mnuViewResponse
            // 
            this.mnuViewResponse.Name = "mnuViewResponse";
            this.mnuViewResponse.Size = new System.Drawing.Size(158, 22);
            this.mnuViewResponse.Text = "View Resp&onse...";
            this.mnuViewResponse.Click += new System.EventHandler(this.mnuViewResponse_Click);
            // 
            // MessageBufferForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(615, 315);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.tsGlobal);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MessageBufferForm";
            this.Text = "Message Buffer";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MessageBufferForm_KeyDown);
            this.tsGlobal.ResumeLayout(false);
            this.tsGlobal.PerformLayout();
            this.cxtMnuMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion






        /// <summary>
        /// A virtual grid that stores no cells: every value is read from the buffer when it is
        /// drawn. After changing Entries, call RowsChanged if the count changed and Invalidate
        /// otherwise, or the grid keeps showing old rows.
        /// </summary>
        private class BufferGrid : GridVirtual
        {
            /// <summary>
            /// This Parent hides the control's own Parent property and refers to the owning form,
            /// not to the panel that holds the grid.
            /// </summary>
            public MessageBufferForm Parent { get; private set; }
            /// <summary>
            /// Reads the form's field on each access, so the grid always sees the live list.
            /// </summary>
            public MessageBuffer Buffer { get { return this.Parent.buffer; } }
            /// <summary>
            /// Every cell looks up message names and descriptors through this.
            /// </summary>
            public MessageManagement Management { get { return this.Parent.oltComm.MessageManagement; } }

            public BufferGrid(MessageBufferForm parent)
            {
                this.Parent = parent;
                // Clicking any cell makes its whole row the active position, which is what
                // GetSelectedIndex reads.
                this.SelectionMode = GridSelectionMode.Row;
                // Focus and selection colours are transparent, so a selected row is drawn like any
                // other row.
                this.Selection.FocusStyle = FocusStyle.None;
                this.Selection.FocusBackColor = Color.Transparent;
                this.Selection.BackColor = Color.Transparent;
                // Lets the ToolTip models added by each cell show their text.
                this.Controller.AddController(new ToolTipText { IsBalloon = false });
                // Right-clicks on any cell go through this controller, which opens the form's
                // context menu.
                this.Controller.AddController(new ContextMenuController(parent.cxtMnuMain));
            }

            /// <summary>
            /// One shared cell per column serves every row, so the cells keep no row state and read
            /// the row from the CellContext they are given.
            /// </summary>
            private ICellVirtual[] cells = new ICellVirtual[] { new RequestCell(), new ResponseCell(), new SendCell() };

            public override SourceGrid.Cells.ICellVirtual GetCell(int row, int col)
            {
                // The row is ignored: each column always returns its one shared cell.
                return cells[col];
            }

            protected override SourceGrid.ColumnsBase CreateColumnsObject()
            {
                // Supplies the fixed three-column layout.
                return new BufferGridColumns(this);
            }

            protected override SourceGrid.RowsBase CreateRowsObject()
            {
                // Supplies a row count read live from the buffer.
                return new BufferGridRows(this);
            }

            private class BufferGridColumns : ColumnsBase
            {
                /// <summary>
                /// Both fixed widths are in pixels. The request column's width is worked out from
                /// them in GetWidth.
                /// </summary>
                const int ResponseColumnWidth = 180;
                const int ButtonColumnWidth = 24;

                /// <summary>
                /// Fixed at three columns to match the cells array; GetWidth throws for any other
                /// index.
                /// </summary>
                public override int Count { get { return 3; } }

                public BufferGridColumns(BufferGrid parent)
                    : base(parent)
                {
                }

                public override SourceGrid.AutoSizeMode GetAutoSizeMode(int column)
                {
                    // Default auto-sizing, with the widths coming from GetWidth.
                    return SourceGrid.AutoSizeMode.Default;
                }

                public override int GetWidth(int column)
                {
                    int scrollbarWidth;
                    switch (column)
                    {
                        case 0:
                            // The two fixed columns take 180 + 24 = 204 pixels, so the request
                            // column fills the rest. At a client width of 615 it gets 411, less
                            // the scrollbar width while the vertical scrollbar is visible.
                            scrollbarWidth = 204;
                            if (this.Grid.VScrollBarVisible)
                                scrollbarWidth += SystemInformation.VerticalScrollBarWidth;
                            return this.Grid.ClientSize.Width - scrollbarWidth;
                        case 1:
                            return ResponseColumnWidth;
                        case 2:
                            return ButtonColumnWidth;
                        default:
                            // Only indexes 0 to 2 exist, matching Count and the cells array.
                            throw new NotSupportedException();
                    }
                }

                public override void SetWidth(int column, int width)
                {
                    // Column widths come only from GetWidth, so any attempt to set a width throws.
                    throw new NotSupportedException();
                }
            }

            private class BufferGridRows : RowsSimpleBase
            {
                /// <summary>
                /// Casts the base Grid back to BufferGrid to reach the buffer.
                /// </summary>
                public BufferGrid Parent { get { return (BufferGrid)this.Grid; } }

                public BufferGridRows(BufferGrid parent)
                    : base(parent)
                {
                }

                /// <summary>
                /// Read on every call, which is why the form must call RowsChanged after adding,
                /// removing or clearing entries.
                /// </summary>
                public override int Count { get { return Parent.Buffer.Entries.Count; } }

                public override SourceGrid.AutoSizeMode GetAutoSizeMode(int row)
                {
                    // Default auto-sizing for every row.
                    return SourceGrid.AutoSizeMode.Default;
                }
            }

            private class ContextMenuController : ControllerBase
            {
                /// <summary>
                /// The menu belongs to the form. This controller only shows it.
                /// </summary>
                public ContextMenuStrip ContextMenu { get; private set; }

                public ContextMenuController(ContextMenuStrip menu)
                {
                    this.ContextMenu = menu;
                }

                public override void OnMouseUp(CellContext sender, MouseEventArgs e)
                {
                    // The base handler runs first, and the menu is handled only on the right
                    // button.
                    base.OnMouseUp(sender, e);

                    if (e.Button == MouseButtons.Right)
                    {
                        // Focuses the clicked row before showing the menu, so the menu commands
                        // act on that row rather than on the one selected earlier.
                        sender.Grid.Selection.FocusRow(sender.Position.Row);
                        // e.X and e.Y are used as a point on the grid control where the menu
                        // opens.
                        ContextMenu.Show(sender.Grid, new Point(e.X, e.Y));
                    }
                }
            }

            private class RequestCell : BetterLink
            {
                public RequestCell()
                    : base()
                {
                    // The value model gives the cell its text for each row. Without it the shared
                    // cell would have no per-row text.
                    this.Model.AddModel(new CellModel());
                    // The border is edited as a separate value and then assigned back to the view.
                    DevAge.Drawing.RectangleBorder border = (DevAge.Drawing.RectangleBorder)this.View.Border;
                    // The right border width is set to zero, so no vertical line is drawn between
                    // this cell and the next.
                    border.Right.Width = 0;
                    this.View.Border = border;
                    // The ToolTipText controller added in the BufferGrid constructor shows this
                    // text.
                    this.Model.AddModel(new SourceGrid.Cells.Models.ToolTip { ToolTipText = "View/edit the message request structure" });
                }

                /// <summary>
                /// Acts on the selected row, not on context.Position.
                /// </summary>
                protected override void OnClick(CellContext context)
                {
                    ((BufferGrid)context.Grid).Parent.DoEditSelectedRequest();
                }

                private class CellModel : SourceGrid.Cells.Models.IValueModel
                {
                    public object GetValue(CellContext cellContext)
                    {
                        BufferGrid grid = (BufferGrid)cellContext.Grid;
                        // The grid row is the entry index, since rows map one to one onto entries.
                        MessageBufferEntry entry = grid.Buffer.Entries[cellContext.Position.Row];
                        // The descriptor is looked up on every draw, so the name follows the
                        // current message catalogue.
                        IMessageDescriptor desc = grid.Management.GetMessageDescriptor(entry.RequestHeader.MessageID);
                        // A row whose request has ID n and a descriptor LongName of L shows as "n
                        // -- L".
                        return string.Format("{0} -- {1}", entry.RequestHeader.MessageID, desc.LongName);
                    }

                    public void SetValue(CellContext cellContext, object p_Value)
                    {
                        // The cell is read-only, so SetValue throws.
                        throw new NotSupportedException();
                    }
                }
            }

            private class ResponseCell : BetterLink
            {
                public ResponseCell()
                    : base()
                {
                    this.Model.AddModel(new CellModel());
                    // Right-aligned so the return code sits next to the send button column.
                    this.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                    DevAge.Drawing.RectangleBorder border = (DevAge.Drawing.RectangleBorder)this.View.Border;
                    border.Right.Width = 0;
                    this.View.Border = border;
                    this.Model.AddModel(new SourceGrid.Cells.Models.ToolTip { ToolTipText = "View the message response structure" });
                }

                /// <summary>
                /// Like the request cell, this acts on the selected row rather than on
                /// context.Position.
                /// </summary>
                protected override void OnClick(CellContext context)
                {
                    ((BufferGrid)context.Grid).Parent.DoViewSelectedResponse();
                }

                protected override bool ShouldShowAsLink(CellContext context)
                {
                    // Shown as a link only when a response header exists and its return code is
                    // valid. A click still calls DoViewSelectedResponse, which does nothing when
                    // the entry has no response.
                    MessageHeader header = ((BufferGrid)context.Grid).Buffer.Entries[context.Position.Row].ResponseHeader;
                    // A header whose return code is not valid still shows its text, but not as a
                    // link.
                    return header != null && header.IsReturnCodeValid;
                }

                private class CellModel : SourceGrid.Cells.Models.IValueModel
                {
                    public object GetValue(CellContext cellContext)
                    {
                        BufferGrid grid = (BufferGrid)cellContext.Grid;
                        MessageBufferEntry entry = grid.Buffer.Entries[cellContext.Position.Row];
                        // An entry with no response header shows "(No Response)". Otherwise the
                        // return code's name is shown in brackets.
                        if (entry.ResponseHeader == null)
                            return "(No Response)";
                        else
                            return string.Format("({0})", PcHostGuiCommon.GetReturnCodeName(entry.ResponseHeader.ReturnCode));
                    }

                    public void SetValue(CellContext cellContext, object p_Value)
                    {
                        // The cell is read-only, so SetValue throws.
                        throw new NotSupportedException();
                    }
                }
            }

            private class SendCell : ImageCell
            {
                public SendCell()
                    : base()
                {
                    // The border edit is the same as in the other two cells: a zero-width right
                    // edge.
                    DevAge.Drawing.RectangleBorder border = (DevAge.Drawing.RectangleBorder)this.View.Border;
                    border.Right.Width = 0;
                    this.View.Border = border;
                    this.Model.AddModel(new SourceGrid.Cells.Models.ToolTip { ToolTipText = "Send this message" });
                }

                public override System.Drawing.Image GetImage(CellContext cellContext)
                {
                    // The same image is drawn on every row, whatever its state.
                    return global::PcHostGui.Properties.Resources.control_play;
                }

                public override System.Drawing.Image GetMouseOverImage(CellContext cellContext)
                {
                    // The blue image is drawn while the mouse is over the cell.
                    return global::PcHostGui.Properties.Resources.control_play_blue;
                }

                /// <summary>
                /// Like the other cells, this sends the selected row rather than the row given in
                /// sender.Position.
                /// </summary>
                protected override void OnClick(CellContext sender, MouseEventArgs e)
                {
                    ((BufferGrid)sender.Grid).Parent.DoSendSelected();
                }
            }
        }
    }
}
