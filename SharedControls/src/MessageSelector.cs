/*
 * Lists the messages of a MessageManagement source in a TreeBox and narrows the list to the
 * entries that contain every word typed in the search box below it. Setting MessageManagement
 * drops the item cache and calls Repopulate, which builds one TreeBoxItem per kept message ID and
 * then adds only the IDs that pass GetAllFilteredMessageIDs. Later text changes rerun Repopulate
 * but reuse the cached items. Selection changes in the tree are passed on as SelectionChanged
 * while the suppression counter is zero. MessageManagement has to be set first, because Repopulate
 * throws without it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ixnedex.Host.MessageFramework;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using Utilities;

namespace SharedControls
{
    /// <summary>
    /// A message selector UI component. This contains an incremental search bar and a treebox list of messages in the message library.
    /// </summary>
    [DefaultEvent("SelectionChanged")]
    [Description("A basic message list to allow the user to select any message from a message library.")]
    public partial class MessageSelector : UserControl
    {
        #region Private members
        /// <summary>
        /// IDs kept by GetAllAppropriateMessageIDs, in source order; filled together with the item
        /// cache and walked by the filter.
        /// </summary>
        List<ushort> allMsgIDs;
        /// <summary>
        /// Item cache keyed by message ID; null means Repopulate must rebuild it. Every ID in
        /// allMsgIDs has an entry, so the lookups during filtering find one.
        /// </summary>
        Dictionary<ushort, TreeBoxItem> msgIDToTreeBoxItem;
        /// <summary>
        /// While nonzero, selection changes in the tree do not raise SelectionChanged.
        /// </summary>
        int supressSelectionChanged;

        MessageManagement msgManagement;
        /// <summary>
        /// When false, IDs of 32768 or more are left out of the list.
        /// </summary>
        bool showAutonomous;
        #endregion //Private members

        #region Public Properties
        /// <summary>
        /// Should be set before being used at all! The user selector can't do anything without this.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MessageManagement MessageManagement
        {
            get { return msgManagement; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                msgManagement = value;

                // Dropping the cache makes Repopulate build items from the new source instead of
                // showing the previous source's items.
                msgIDToTreeBoxItem = null;
                Repopulate();
            }
        }

        /// <summary>
        /// Whether or not autonomous messages should be displayed in the list.
        /// </summary>
        [DefaultValue(false), Category("Behavior"), Description("Whether or not autonomous messages are shown in the selector.")]
        public bool ShowAutonomous
        {
            get { return showAutonomous; }
            set
            {
                showAutonomous = value;
                // Repopulate throws before a source is set, so in that case only the flag is
                // stored; setting MessageManagement later applies it.
                if (msgManagement != null)
                    Repopulate();
            }
        }

        /// <summary>
        /// The currently selected message, or null if none is selected.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMessageDescriptor SelectedMessage
        {
            get
            {
                // An index of -1 means nothing is selected. The result is the item's Tag, which
                // can be null if the source had no descriptor for that ID.
                if (treeBoxMain.SelectedIndex >= 0)
                {
                    TreeBoxItem selection = treeBoxMain.SelectedItem as TreeBoxItem;

                    return (IMessageDescriptor)selection.Tag;
                }
                return null;
            }
        }
        #endregion //Public Properties

        #region Events
        /// <summary>
        /// Called whenever the selected message changes.
        /// </summary>
        [Description("Called whenever a new message is selected.")]
        public event EventHandler SelectionChanged;
        #endregion //Events

        #region Constructor
        public MessageSelector()
        {
            InitializeComponent();
        }
        #endregion //Constructor

        #region Public Methods
        /// <summary>
        /// Clears any search text and any selected items.
        /// </summary>
        public void ClearSelection()
        {
            // Clearing the text raises TextChanged, which repopulates with an empty filter.
            // Splitting an empty string gives one empty word, which every name contains, so the
            // full list comes back.
            txtSearch.Clear();
        }

        /// <summary>
        /// Sets focus to the search text bar.
        /// </summary>
        public void SetSearchFocus()
        {
            txtSearch.Focus();
        }

        /// <summary>
        /// Selects a specific message in the selector.
        /// </summary>
        /// <returns>True if the item was found and selected.</returns>
        public bool Select(IMessageDescriptor msgDescriptor)
        {
            // Only items shown under the current filter are searched, so a message hidden by the
            // search text gives false. Descriptors are compared by reference.
            foreach (TreeBoxItem item in treeBoxMain.Items)
            {
                IMessageDescriptor check = (IMessageDescriptor)(item.Tag);

                if (check == msgDescriptor)
                {
                    treeBoxMain.SelectedItem = item;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Selects the message with the given message ID.
        /// </summary>
        /// <returns>True if an appropriate item was found.</returns>
        public bool SelectMessageID(ushort msgID)
        {
            foreach (TreeBoxItem item in treeBoxMain.Items)
            {
                // A null Tag passes the cast and is then skipped by the null check.
                MessageDescriptor check = (MessageDescriptor)(item.Tag);

                if (check != null && check.MessageID == msgID)
                {
                    treeBoxMain.SelectedItem = item;
                    return true;
                }
            }

            return false;
        }
        #endregion //Public Methods

        #region Protected Methods
        /// <summary>
        /// Raises the SelectionChanged event.
        /// </summary>
        protected virtual void OnSelectionChanged(EventArgs e)
        {
            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }
        #endregion //Protected Methods

        #region Private methods
        List<ushort> GetAllAppropriateMessageIDs()
        {
            // Drops IDs whose descriptor has the Incremental option; IDs without a descriptor
            // stay.
            List<ushort> allIDs = new List<ushort>(msgManagement.GetAllMessageIDs());

            allIDs.RemoveAll(
                delegate(ushort msgID)
                {
                    IMessageDescriptor msgDescriptor = msgManagement.GetMessageDescriptor(msgID);
                    if (msgDescriptor != null)
                    {
                        if ((msgDescriptor.Options & (MessageOptions.Incremental)) != 0)
                        {
                            return true;
                        }
                    }
                    return false;

                }
            );

            return allIDs;
        }

        private void Repopulate()
        {
            if (msgManagement == null)
                throw new InvalidOperationException("You cannot populate the selector until you set the MessageManagement property");

            // Redrawing is held off between this call and EndUpdate while the list is cleared and
            // refilled.
            treeBoxMain.BeginUpdate();

            treeBoxMain.Items.Clear();

            // Items are built only on the first call or after a new source is set; typing in the
            // search box reuses them.
            if (msgIDToTreeBoxItem == null)
            {
                msgIDToTreeBoxItem = new Dictionary<ushort, TreeBoxItem>();
                allMsgIDs = GetAllAppropriateMessageIDs();

                foreach (ushort msgID in allMsgIDs)
                {
                    string str = GetMessageTitle(msgID);
                    IMessageDescriptor descriptor = msgManagement.GetMessageDescriptor(msgID);
                    TreeBoxItem item = new TreeBoxItem(str, descriptor, true, true, 0);
                    msgIDToTreeBoxItem[msgID] = item;
                }
            }

            // Items are added in the order of allMsgIDs.
            foreach(ushort id in GetAllFilteredMessageIDs())
            {                
                treeBoxMain.Items.Add( msgIDToTreeBoxItem[id] );
            }

            treeBoxMain.EndUpdate();
        }

        IEnumerable<ushort> GetAllFilteredMessageIDs()
        {
            // Splitting on single spaces turns a double space into an empty word, which matches
            // any name and so does not narrow the list.
            string[] words = txtSearch.Text.Split(' ');
            for (int i = 0; i < words.Length; i++)
            {
                words[i] = words[i].Trim();
            }

            foreach (ushort id in allMsgIDs)
            {
                // 32768 is the top bit of a ushort; IDs from there up count as autonomous.
                if (id >= 32768 && ShowAutonomous == false)
                    continue;

                TreeBoxItem treeBoxItem = msgIDToTreeBoxItem[id];
                MessageDescriptor desc = (MessageDescriptor)treeBoxItem.Tag;

                // The text searched is the plain decimal ID and the long name, not the shown
                // title. For ID 5 with long name "Status" it is "5 Status" while the title reads
                // "005 - ...", so typing "005" or a hex form such as "0x8000" finds nothing.
                string name = desc != null ? String.Format("{0} {1}", desc.MessageID, desc.LongName) : id.ToString();

                bool containsAll = true;

                foreach (string str in words)
                {
                    // Every word must appear somewhere in the name, in any order, ignoring case
                    // under the current culture; "sta 5" matches "5 Status".
                    if (name.IndexOf(str, StringComparison.CurrentCultureIgnoreCase) < 0)
                    {
                        containsAll = false;
                        break;
                    }
                }

                if (containsAll)
                    yield return id;
            }
        }

        string GetMessageTitle(ushort msgID)
        {
            string name = msgManagement.GetMessageName(msgID);

            string idStr;
            // High IDs are shown as four hex digits, 32768 becoming "0x8000"; others are padded to
            // at least three digits, so 7 becomes "007" and 1234 stays "1234".
            if (msgID >= 32768)
            {
                idStr = "0x" + msgID.ToString("X4");
            }
            else
            {
                idStr = msgID.ToString().PadLeft(3, '0');
            }
            return String.Format("{0} - {1}", idStr, name);
        }

        #endregion //Private methods

        #region Event handlers
        private void treeBoxMain_SelectionReallyChanged(TreeBox sender, int oldSelection, int newSelection)
        {
            if (supressSelectionChanged == 0)
                this.OnSelectionChanged(EventArgs.Empty);
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Without this check, typing before a source is set would make Repopulate throw.
            if (msgManagement != null)
                Repopulate();
        }

        private void MessageSelector_Load(object sender, EventArgs e)
        {
            // Focus goes to the search box when the control loads, so the user can start typing a
            // filter at once.
            SetSearchFocus();
        }
        #endregion //Event handlers

    }
}
