/*
 * Provides a searchable list of message IDs and names from which one message is chosen. On first
 * load it copies the IDs below 0x8000, with their names, from MessageManagement into a dictionary
 * and into the displayed collection. Typing a filter restarts a one-shot timer, and its handler
 * rebuilds the displayed collection on the control's thread. A mouse click, Enter, or
 * FinalizeSelection after keyboard stepping commits a choice through ChangeSelection, which raises
 * PropertyChanged and then SelectedMessageChanged.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using System.Windows.Controls;

namespace SharedControls.MessageMutator
{
    /// <summary>
    /// Interaction logic for MessageSelector.xaml
    /// </summary>
    public partial class MessageSelector : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        public event EventHandler SelectedMessageChanged;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public ObservableCollection<MessageHolder> DisplayedMessages { get; private set; }
        public MessageHolder SelectedMessageHolder { get; private set; }
        /// <summary>
        /// A one-shot 100 ms timer that delays filtering until typing pauses; its Elapsed event is
        /// raised on a thread-pool thread, not on the UI thread.
        /// </summary>
        private System.Timers.Timer timer;

        private string messageFilter = "";

        public string MessageFilter
        {
            get { return messageFilter; }
            set
            {
                messageFilter = value;
                // Disabling and then re-enabling the timer restarts its countdown, so a burst of
                // keystrokes triggers only one refilter, 100 ms after the last keystroke.
                timer.Enabled = false;
                timer.Enabled = true;
            }
        }

        public string SelectedMessageName
        {
            // Requires a selection; until one is made, SelectedMessageHolder is null.
            get { return SelectedMessageHolder.ToString(); }
        }

        /// <summary>
        /// Filled once in UserControl_Loaded and not changed afterwards; it is the source for both
        /// filtering and SelectMessage.
        /// </summary>
        private Dictionary<ushort, string> Messages;

        public MessageSelector()
        {
            InitializeComponent();

            DisplayedMessages = new ObservableCollection<MessageHolder>();

            timer = new System.Timers.Timer();
            timer.AutoReset = false;
            timer.Interval = 100;
            timer.Enabled = false;
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
        }

        private MessageManagement messageManagement;

        public MessageManagement MessageManagement
        {
            get
            {
                // When no management has been assigned, a default built on a new MessageSet is
                // created on first access. Assign the real one before the control loads, because
                // loading reads it only once.
                if (messageManagement == null)
                {
                    messageManagement = new MessageManagement(new MessageSet());
                }

                return messageManagement;
            }
            set
            {
                messageManagement = value;
            }
        }

        internal void SelectMessage(UInt16 m)
        {
            // Looks the name up in Messages, so the ID must already be loaded, or the dictionary
            // throws KeyNotFoundException. It sets the selection without raising either change
            // event.
            var messageHolder = new MessageHolder(m, m + " - " + Messages[m]);
            this.SelectedMessageHolder = messageHolder;
        }

        internal void SelectNext()
        {
            if (lstMessages.Items.Count == 0)
                return;

            // Moves the list highlight and wraps from the last item to the first; with nothing
            // highlighted it starts at the first item. Neither this method nor SelectPrevious
            // calls ChangeSelection.
            if (lstMessages.SelectedIndex >= 0)
            {
                if (lstMessages.SelectedIndex == lstMessages.Items.Count - 1)
                    lstMessages.SelectedIndex = 0;
                else
                    lstMessages.SelectedIndex++;
            }
            else
            {
                lstMessages.SelectedIndex = 0;
            }

            lstMessages.ScrollIntoView(lstMessages.SelectedItem);
        }

        internal void FinalizeSelection()
        {
            // Commits the highlighted item as the selection and raises the change events; with no
            // highlight it does nothing.
            if (lstMessages.SelectedItem != null)
            {
                ChangeSelection((MessageHolder)lstMessages.SelectedItem);
            }
        }

        internal void SelectPrevious()
        {
            if (lstMessages.Items.Count == 0)
                return;

            if (lstMessages.SelectedIndex >= 0)
            {
                // Wraps from the first item to the last; with nothing highlighted it starts at the
                // first item, as SelectNext does.
                if (lstMessages.SelectedIndex == 0)
                    lstMessages.SelectedIndex = lstMessages.Items.Count - 1;
                else
                    lstMessages.SelectedIndex--;
            }
            else
            {
                lstMessages.SelectedIndex = 0;
            }

            lstMessages.ScrollIntoView(lstMessages.SelectedItem);
        }

        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The null check keeps loading to a single run, even if Loaded is raised again.
            if (Messages == null)
            {
                Messages = new Dictionary<UInt16, string>();

                foreach (ushort mid in MessageManagement.GetAllMessageIDs())
                {
                    if (mid < 0x8000)
                    {
                        Messages.Add(mid, MessageManagement.GetMessageName(mid));

                        var messageHolder = new MessageHolder(mid, mid + " - " + MessageManagement.GetMessageName(mid));
                        DisplayedMessages.Add(messageHolder);

                        // The entry with ID 7, if present, becomes the initial selection, and
                        // selecting it raises the change events during loading.
                        if (mid == 7)
                        {
                            ChangeSelection(messageHolder);
                        }
                    }
                }
            }
        }

        private void ChangeSelection(MessageHolder mh)
        {
            SelectedMessageHolder = mh;
            OnSelectionChanged();
        }

        private void MessageClicked(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ChangeSelection((MessageHolder)((ListBoxItem)sender).Content);
        }

        private void MessageKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                ChangeSelection((MessageHolder)((ListBoxItem)sender).Content);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly"), SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        private void OnSelectionChanged()
        {
            // PropertyChanged is raised before SelectedMessageChanged, and each is skipped when it
            // has no subscribers.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("SelectedMessageHolder"));
            }

            if (SelectedMessageChanged != null)
            {
                SelectedMessageChanged(this, new EventArgs());
            }
        }

        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Invoke runs the rebuild on the control's dispatcher thread instead of the timer's
            // thread.
            Dispatcher.Invoke(() =>
            {
                DisplayedMessages.Clear();
                // The filter is lowercased and split on spaces, and every token must occur in the
                // tested text. An empty filter gives one empty token, which matches every message.
                string[] filters = messageFilter.ToLower().Split(' ');
                foreach (ushort msg in Messages.Keys)
                {
                    bool passed = true;
                    foreach (string filter in filters)
                    {
                        // The tested text is the ID, " - ", and the lowercased name with its
                        // spaces removed. For example, ID 12 named "Get Status" is tested as "12 -
                        // getstatus", so both "12 stat" and "get status" match it.
                        if (!(msg + " - " + Messages[msg].ToLower().Replace(" ", "")).Contains(filter))
                        {
                            passed = false;
                            break;
                        }
                    }

                    if (passed)
                    {
                        // Each run replaces every holder with a new object, so a holder selected
                        // earlier is no longer in the displayed list.
                        DisplayedMessages.Add(new MessageHolder(msg, msg + " - " + Messages[msg]));
                    }
                }
            }
                                                     );
        }
    }

    /// <summary>
    /// Pairs a message ID with its display text; ToString returns that text, which is also what
    /// SelectedMessageName reports.
    /// </summary>
    public class MessageHolder
    {
        public ushort Message { get; private set; }
        public string Display { get; private set; }

        public MessageHolder(ushort id, string display)
        {
            this.Message = id;
            this.Display = display;
        }

        public override string ToString()
        {
            return Display;
        }
    }
}
