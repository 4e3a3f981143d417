/*
 * A WPF user control that shows one message log entry, with separate switches to show or hide its
 * timestamp and system parts. The entry and both switches are dependency properties, so they can
 * be set by binding. A double-click asks the bound entry to toggle its own expanded state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SharedControls
{
    public partial class MessageLogEntryControl : UserControl
    {
        #region Dependency Property Registration
        /// <summary>
        /// No default value is given, so Entry is null until it is set or bound.
        /// </summary>
        public static readonly DependencyProperty EntryProperty = 
            DependencyProperty.Register("Entry", typeof(MessageLogDisplayEntry),
                typeof(MessageLogEntryControl));
        public MessageLogDisplayEntry Entry
        {
            get { return (MessageLogDisplayEntry)GetValue(EntryProperty); }
            set { SetValue(EntryProperty, value); }
        }

        /// <summary>
        /// Both visibility properties start as Visible, so a new control shows the timestamp and
        /// system parts.
        /// </summary>
        public static readonly DependencyProperty TimestampVisibilityProperty =
            DependencyProperty.Register("TimestampVisibility", typeof(Visibility),
                typeof(MessageLogEntryControl),
                new FrameworkPropertyMetadata(Visibility.Visible));

        public Visibility TimestampVisibility
        {
            get { return (Visibility)GetValue(TimestampVisibilityProperty); }
            set { SetValue(TimestampVisibilityProperty, value); }
        }

        public static readonly DependencyProperty SystemVisibilityProperty =
            DependencyProperty.Register("SystemVisibility", typeof (Visibility),
                typeof (MessageLogEntryControl),
                new FrameworkPropertyMetadata(Visibility.Visible));

        public Visibility SystemVisibility
        {
            get { return (Visibility) GetValue(SystemVisibilityProperty); }
            set { SetValue(SystemVisibilityProperty, value); }
        }
        
        /// <summary>
        /// Setting false gives Collapsed, so the part gives up its layout space. The getter returns
        /// false for Hidden as well as Collapsed.
        /// </summary>
        public bool IsTimestampVisible
        {
            get { return TimestampVisibility == Visibility.Visible; }
            set { TimestampVisibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        public bool IsSystemVisible 
        {
            get { return SystemVisibility == Visibility.Visible; }
            set { SystemVisibility = value ? Visibility.Visible : Visibility.Collapsed; } 
        }
        #endregion

        public MessageLogEntryControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nothing happens until an Entry is set. Expansion state is kept in the entry, not in this
        /// control.
        /// </summary>
        public void MessageLogEntryDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (Entry != null)
            {
                Entry.ToggleExpanded();
            }
        }
    }
}
