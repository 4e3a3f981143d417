/*
 * A WPF editor for lists of timed messages, one list per tab, which can be loaded from and saved
 * to .plb files, captured from UDP traffic and played back over a connection. Static routed
 * commands carry the menu and toolbar actions. The window's Execute and CanExecute handlers mostly
 * forward to a private DataAdapter, which is also the DataContext and holds the open lists, the
 * active list, the connections, the message set and the open edit dialogs. The adapter reaches the
 * window through the static instance field to own its prompts and dialogs. Settings and
 * RecentFiles hold the persisted state, and several paths save Settings right after changing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using SharedControls;
using System.Windows.Forms.Integration;
using Microsoft.Win32;

namespace PlaybackEditor
{
    #region Data Type

    public partial class MainWindow : Window
    {

        /// <summary>
        /// Data adapter for the window
        /// </summary>
        private class DataAdapter : NotifyPropertyChangedBase
        {
            #region Properties

            /// <summary>
            /// The change is raised only when the reference differs, so reassigning the same list
            /// does not trigger bound updates. Most adapter methods read this property at call time
            /// rather than taking a list parameter.
            /// </summary>
            public IMessageRecordList ActiveMessageList
            {
                get { return activeMessageList; }
                set
                {
                    if (activeMessageList != value)
                    {
                        activeMessageList = value;
                        NotifyPropertyChanged("ActiveMessageList");
                    }
                }
            }

            /// <summary>
            /// Besides notifying, a non-null new connection has its connection info copied into
            /// Settings.ConnInfo and saved at once, so the chosen connection is what the next
            /// start-up restores. Setting null notifies but leaves Settings alone.
            /// </summary>
            public OltCommunicationLib.OltCommunication ActiveConnection
            {
                get { return activeConnection; }
                set
                {
                    if (activeConnection != value)
                    {
                        activeConnection = value;
                        NotifyPropertyChanged("ActiveConnection");

                        if (value != null)
                        {
                            Settings.ConnInfo.CopyFrom(ActiveConnection.ConnectionInfo);
                            Settings.Save();
                        }
                    }
                }
            }

            /// <summary>
            /// A new MessageManagement is built for each different set, so MsgMgmt and the window's
            /// CurMsgMgmt follow the current set. It is assigned before the change notification, so
            /// anything reacting to MessageSet already sees the matching MsgMgmt.
            /// </summary>
            public IMessageSet MessageSet
            {
                get { return messageSet; }
                set
                {
                    if (messageSet != value)
                    {
                        messageSet = value;
                        MsgMgmt = new MessageManagement(value);
                        NotifyPropertyChanged("MessageSet");
                    }
                }
            }

            public MessageManagement MsgMgmt { get; private set; }

            /// <summary>
            /// One capture object shared by every capture start. CanExecuteStartCapture and
            /// CanExecuteStopCapture read its IsCapturing flag.
            /// </summary>
            public MessageCapture Capture { get; private set; }

            /// <summary>
            /// This is the list that CapturePacketCaptured appends packets to. StartCapture sets it
            /// and raises the change by hand, because an auto-property does not notify.
            /// </summary>
            public IMessageRecordList CaptureTarget { get; private set; }



            // The message set libraries
            public ObservableCollection<IMessageSet> MessageLibraries { get; private set; }

            // The lists of messages (one per tab)
            public ObservableCollection<IMessageRecordList> MessageLists { get; private set; }

            // The list of OLT connections
            public ObservableCollection<OltCommunicationLib.OltCommunication> Connections { get; private set; }

            // The list of recently opened files
            public ObservableCollection<string> RecentFileList { get { return RecentFiles.FileList; } }

            // Returns the current list as an IMessageListControl that is not WPF based
            public IMessageListControl ActiveListControl { get { return ((MessageRecordList)ActiveMessageList).NonWpfListControl; } }
            #endregion


            private IMessageRecordList activeMessageList;
            private OltCommunicationLib.OltCommunication activeConnection;
            private IMessageSet messageSet;

            /// <summary>
            /// Edit dialogs that are currently open. SetupMessageDialog adds each one and removes
            /// it on FormClosing. FindDialog searches this list so PerformEdit can reuse an
            /// existing dialog instead of opening a second one for the same record.
            /// </summary>
            private List<DialogMessage> msgWindows = new List<DialogMessage>();

            /// <summary>
            /// One results window, created with the adapter and kept for its lifetime. Each
            /// playback run is handed to it, and its IsPlaybackRunning flag gates CanRun.
            /// </summary>
            private PlaybackResultsWindow playbackWin = new PlaybackResultsWindow();

            /// <summary>
            /// Constructor
            /// </summary>
            public DataAdapter()
            {
                Capture = new MessageCapture();
                MessageLibraries = new ObservableCollection<IMessageSet>();
                MessageLists = new ObservableCollection<IMessageRecordList>();
                Connections = new ObservableCollection<OltCommunicationLib.OltCommunication>();

                // The collections exist before LoadMessageSets fills MessageLibraries. MessageSet
                // is then set to the last library found, or to null when none are found. No list
                // is opened here, so ActiveMessageList starts as null.
                LoadMessageSets();

                MessageSet = MessageLibraries.LastOrDefault();
            }

            #region Public Methods
            /// <summary>
            /// Prompts for each open list in turn. All stops at the first list whose prompt returns
            /// false (Cancel, or Yes with the save dialog dismissed), so later lists are not asked
            /// about and the caller treats the whole operation as refused. With no lists open, the
            /// result is true.
            /// </summary>
            public bool HandleAllUnsavedChanges()
            {
                return MessageLists.All(HandleUnsavedChanges);
            }

            public bool HasList()
            {
                return ActiveMessageList != null;
            }

            public bool HasMessages()
            {
                return HasList() && ActiveMessageList.Count > 0;
            }

            public bool HasSelection()
            {
                // HasList is checked first because ActiveListControl casts and dereferences
                // ActiveMessageList.
                return HasList() && ActiveListControl.SelectedMessage != null;
            }

            public bool IsFirstSelected()
            {
                // True when the list's first record is among the selected ones. CanExecuteMoveUp
                // uses this to disable moving up, and IsLastSelected plays the same role for
                // moving down.
                return HasSelection() && ActiveListControl.SelectedMessages.Contains(ActiveMessageList.First);
            }

            public bool IsLastSelected()
            {
                return HasSelection() && ActiveListControl.SelectedMessages.Contains(ActiveMessageList.Last);
            }

            public bool CanRun()
            {
                // Running needs at least one message in the active list and no playback that the
                // results window reports as running.
                return HasMessages() && !playbackWin.IsPlaybackRunning;
            }

            /// <summary>
            /// Add a new message list and make it the active one
            /// </summary>
            /// <param name="list"></param>
            public IMessageRecordList AddList(IMessageRecordList list)
            {
                // The list becomes active before the handlers are attached, because
                // ActiveListControl reads the active list. The handlers go onto the new list's
                // control and are detached again in PerformClose. The same list is returned so
                // callers such as StartCapture can use it directly.
                MessageLists.Add(list);

                ActiveMessageList = list;

                ActiveListControl.EditRequested += PerformEdit;
                ActiveListControl.NotifyChanged += MarkListChanged;

                return list;
            }

            /// <summary>
            /// Performs an open on the specified filenames
            /// </summary>
            /// <param name="filenames"></param>
            public void PerformOpen(params string[] filenames)
            {
                // Matching is by exact string equality on File, so the same file reached through a
                // different path spelling opens a second tab. Each filename is added to the recent
                // files even when its unsaved-changes prompt is cancelled. Settings is saved once,
                // after the loop.
                foreach (string filename in filenames)
                {
                    // Try to find a list that is already open
                    IMessageRecordList alreadyOpenedList = MessageLists.FindLast(l => l.File == filename);

                    // There are three outcomes. If the file is not open yet, a new tab is loaded.
                    // If it is open and the prompt allows going on, the tab is either reloaded or
                    // reactivated. If it is open and the prompt is cancelled, nothing changes for
                    // that file.
                    if (alreadyOpenedList == null)
                    {
                        // No list currently open, add a new one
                        AddList(new MessageRecordList(filename));
                    }
                    else if (HandleUnsavedChanges(alreadyOpenedList))
                    {
                        // The list is open, but may be different than the one on disk
                        if (alreadyOpenedList.IsModified)
                        {
                            // The list is newer than the one on disk, close it and open the one from disk
                            PerformClose(alreadyOpenedList);
                            // Reached when the list still reports IsModified after the prompt, as
                            // after a No answer. The in-memory edits are dropped and the file is
                            // loaded fresh into a new tab.
                            AddList(new MessageRecordList(filename));
                        }
                        else
                        {
                            // The list is unmodified from the one on disk, just activate the existing list
                            ActiveMessageList = alreadyOpenedList;
                        }
                    }

                    RecentFiles.Add(filename);
                }

                Settings.Save();
            }

            /// <summary>
            /// Performs a close on the specified list
            /// </summary>
            public void PerformClose(IMessageRecordList list)
            {
                // Close any outstanding dialogs
                foreach (var message in list)
                {
                    // Closing a dialog fires its FormClosing, which removes it from msgWindows.
                    // The loop walks the list's records rather than msgWindows, so that removal
                    // does not disturb the iteration.
                    DialogMessage dlg = FindDialog(message);
                    if (dlg != null) dlg.Close();
                }

                // Disconnect events
                var listControl = ((MessageRecordList)list).NonWpfListControl;
                // Detaching both handlers stops a closed list's control from calling back into the
                // adapter. The cast expects a MessageRecordList, which is what every caller in
                // this window creates.
                listControl.EditRequested -= PerformEdit;
                listControl.NotifyChanged -= MarkListChanged;

                MessageLists.Remove(list);
            }

            /// <summary>
            /// Performs a close on the specified list after checking unsaved changes
            /// </summary>
            public void PerformConditionalClose(IMessageRecordList list)
            {
                // The close goes ahead on No or on a completed save. It stops on Cancel or when
                // the save dialog is dismissed.
                if (HandleUnsavedChanges(list))
                {
                    PerformClose(list);
                }
            }

            /// <summary>
            /// Performs a save on the specified list
            /// </summary>
            /// <param name="messages"></param>
            public void PerformSave(IMessageRecordList messages)
            {
                // A null File marks a list that was never saved, or one cleared by Save As, and
                // sends it to the dialog. Otherwise the list is saved in place and the recent
                // files are left untouched.
                if (messages.File != null)
                {
                    // The list already has a file name, we can just save it
                    messages.Save(messages.File);
                }
                else
                {
                    // The list hasn't been saved before, prompt for a name to use
                    if (SaveFileDialog.ShowDialog(instance) == true)
                    {
                        // Give the list the new file name, and save it
                        messages.File = SaveFileDialog.FileName;
                        // File is assigned before saving, so the list carries its new name from
                        // then on. If the dialog is dismissed, File stays null, and
                        // HandleUnsavedChanges reads that as a failed save.
                        messages.Save(messages.File);
                        // Add the filename to the recent files list
                        RecentFiles.Add(SaveFileDialog.FileName);
                        // Save the settings to insure the Recent Files List is remembered
                        Settings.Save();
                    }
                }
            }

            /// <summary>
            /// Performs an add
            /// </summary>
            public void PerformAdd()
            {
                var dialog = new DialogMessage(MessageSet);
                // The OK handler reads ActiveMessageList when OK is clicked, not when the dialog
                // opens. The dialog is modeless, so the new record goes to whichever tab is active
                // at that moment.
                SetupMessageDialog(dialog, () =>
                {
                    // Add the newly created message to the end of the list
                    ActiveMessageList.Add(dialog.MessageTime, dialog.MessageBytes, dialog.IsRequest);
                });

                // The suggested time is the last record's time plus Settings.DefaultOffset. For
                // example, a last time of 5.0 with an offset of 0.5 gives 5.5. For an empty list
                // the dialog keeps its own default.
                if (ActiveMessageList.Count > 0)
                {
                    // Provide a suggestion for when to send the new message
                    dialog.MessageTime = ActiveMessageList.Last.Time + Settings.DefaultOffset;
                }

                dialog.Show();
            }

            /// <summary>
            /// Performs an edit
            /// </summary>
            public void PerformEdit(object sender, EventArgs e)
            {
                // Do any messages in the set have open dialogs?
                DialogMessage dialog = FindDialog(ActiveListControl.SelectedMessage);
                // Yes, just re-activate that one
                if (dialog != null)
                {
                    // Activate brings the existing dialog to the front. Returning here avoids a
                    // second dialog holding separate edits to the same record.
                    dialog.Activate();
                    return;
                }
                else
                {
                    // No, we'll need to create a new dialog to work with
                    dialog = new DialogMessage(MessageSet, ActiveListControl.SelectedMessage);
                    // The list is captured now, so the OK handler marks the list that owned the
                    // record even if another tab is active when OK is clicked. The handler itself
                    // only sets IsModified.
                    var editedList = ActiveMessageList;
                    SetupMessageDialog(dialog, () =>
                    {
                        editedList.IsModified = true;
                    });
                    dialog.Show();
                }
            }

            /// <summary>
            /// Performs a delete
            /// </summary>
            public void PerformDelete()
            {
                // Each selected record's open dialog is closed before the record is removed from
                // the active list.
                var msgs = ActiveListControl.SelectedMessages;

                foreach (MessageRecord msg in msgs)
                {
                    //Close any outstanding DialogMessage
                    var dialog = FindDialog(msg);
                    if (dialog != null) dialog.Close();

                    ActiveMessageList.Remove(msg);
                }
            }

            /// <summary>
            /// Performs a toggle on the selected messages
            /// </summary>
            public void PerformToggle()
            {
                // Each selected record's Ignore flag is flipped on its own, so a mixed selection
                // stays mixed with every flag inverted. The list is then flagged as modified and
                // the control is refreshed to redraw the flags.
                foreach (var msg in ActiveListControl.SelectedMessages)
                {
                    msg.Ignore = !msg.Ignore;
                }

                ActiveMessageList.IsModified = true;

                ActiveListControl.Refresh();
            }

            /// <summary>
            /// Performs a move up on the selected messages
            /// </summary>
            public void PerformMoveUp()
            {
                foreach (var msg in ActiveListControl.SelectedMessages)
                {
                    // Records are moved in the order SelectedMessages yields them.
                    // CanExecuteMoveUp keeps this command off while the list's first record is
                    // selected.
                    ActiveMessageList.MoveUp(msg);
                }
            }

            /// <summary>
            /// Performs a move down on the selected messages
            /// </summary>
            public void PerformMoveDown()
            {
                // We want to swap from the last entry up, so we need to work with a reversed list
                var reversedItems = ActiveListControl.SelectedMessages;
                reversedItems.Reverse();
                foreach (var msg in reversedItems)
                {
                    ActiveMessageList.MoveDown(msg);
                }
            }

            /// <summary>
            /// Performs a Start Time adjustment
            /// </summary>
            public void PerformStartTime()
            {
                // The dialog is seeded with the time of the list's first record.
                var diag = new DialogStartTime(ActiveMessageList.First.Time);

                if (diag.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    switch (diag.ApplyTo)
                    {
                        case ApplyToSubset.AllMessages:
                            // The shift is the new start minus the list's first time, and every
                            // record gets it. For example, a first time of 10.0 and a new start of
                            // 4.0 pass -6.0 with a predicate that accepts all records.
                            ActiveMessageList.AdjustStartTime(diag.StartTime - ActiveMessageList.First.Time, m => true);
                            break;
                        case ApplyToSubset.Selection:
                            // Here the shift is measured from the first record SelectedMessages
                            // yields, not from the list. For example, selected records at 3.0 and
                            // 7.0 with a new start of 5.0 pass 2.0, and the predicate matches only
                            // those two records.
                            decimal timeAdjust = diag.StartTime - ActiveListControl.SelectedMessages.First().Time;
                            // The predicate re-reads SelectedMessages for each record it is asked
                            // about.
                            Func<MessageRecord, bool> isSelected = m => ActiveListControl.SelectedMessages.Contains(m);
                            ActiveMessageList.AdjustStartTime(timeAdjust, isSelected);
                            break;
                        // Any other ApplyTo value throws rather than silently doing nothing.
                        default: throw new InvalidEnumArgumentException("Unknown ApplyToSubset");
                    }
                }
            }

            /// <summary>
            /// Performs a Step Time adjustment
            /// </summary>
            public void PerformStepTime()
            {
                // No arithmetic happens here. StepTime receives the dialog's start time, its
                // interval and a predicate choosing either all records or the selected ones.
                var diag = new DialogStepTime(ActiveMessageList.First.Time);

                if (diag.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    switch (diag.ApplyTo)
                    {
                        case ApplyToSubset.AllMessages:
                            ActiveMessageList.StepTime(diag.StartTime, diag.Interval, m => true);
                            break;
                        case ApplyToSubset.Selection:
                            ActiveMessageList.StepTime(diag.StartTime, diag.Interval, m => ActiveListControl.SelectedMessages.Contains(m));
                            break;
                        default: throw new InvalidEnumArgumentException("Unknown ApplyToSubset");
                    }
                }
            }

            /// <summary>
            /// Shows the connection dialog
            /// </summary>
            public bool ShowConnectionDialog()
            {

                // Each call builds a new setup window, seeded with the saved address history and,
                // when a connection is active, its current info. Named info goes to
                // NamedConnectionInfo and any other kind goes to ConnectionInfo.
                var wnd = new ConnectionSetupWindow();

                wnd.IsSystemNameVisible = true;

                wnd.OltIPHistory = Settings.OltHistory.ConvertAll<IpAddress>(s => new IpAddress(s));

                if (ActiveConnection != null)
                {
                    if (ActiveConnection.ConnectionInfo is NamedConnectionInfo)
                    {
                        wnd.NamedConnectionInfo = ActiveConnection.ConnectionInfo as NamedConnectionInfo;
                    }
                    else
                    {
                        wnd.ConnectionInfo = ActiveConnection.ConnectionInfo;
                    }
                }

                if (wnd.ShowDialog() == true)
                {
                    // A new connection object is created even when the same settings were chosen
                    // before, and the ActiveConnection setter already saves its info. The lines
                    // below then overwrite the history and ConnInfo and save again.
                    // ConnHistory.Add is called on every OK.
                    ActiveConnection = new OltCommunicationLib.OltCommunication(wnd.NamedConnectionInfo);
                    Connections.Add(ActiveConnection);

                    //Store the latest information in the history
                    Settings.OltHistory = new List<string>(wnd.OltIPHistory.Select(i => i.IpString));

                    //Store information for restoring the current connection
                    Settings.ConnInfo = wnd.NamedConnectionInfo;

                    //Add to the connection history
                    Settings.ConnHistory.Add(wnd.NamedConnectionInfo);

                    //Save the settings after handling the history
                    Settings.Save();

                    return true;
                }

                // Callers such as QueryForConnectionInfoIfNeeded treat false as the user backing
                // out.
                return false;
            }

            /// <summary>
            /// Starts a capture
            /// </summary>
            /// <param name="filter"></param>
            public void StartCapture(string filter)
            {
                // The target is chosen before the connection check. With CaptureInNewTab a fresh
                // tab is added each time; otherwise the active list is used, or a new tab when
                // none is open. A tab added here stays even if the connection prompt is then
                // cancelled.
                CaptureTarget = Settings.CaptureInNewTab ? AddList(new MessageRecordList()) : (ActiveMessageList ?? AddList(new MessageRecordList()));
                NotifyPropertyChanged("CaptureTarget");

                // Wait for connection setup if we don't already have it
                if (!QueryForConnectionInfoIfNeeded()) return;

                // AcquireDevice gets the host IP as a string, and its result gates the start. When
                // it reports false, no capture begins and nothing is shown.
                if (Capture.AcquireDevice(ActiveConnection.ConnectionInfo.Ethernet.HostIP.ToString()))
                {
                    // The filter is the caller's prefix, a space and the OltIP address, which
                    // gives a pcap-style expression such as "udp and dst host" followed by that
                    // address. The last argument is the negated time of the target's last record,
                    // for example -12.5 when the last record is at 12.5, or 0 for an empty target.
                    Capture.Start(CapturePacketCaptured, filter + " " + ActiveConnection.ConnectionInfo.Ethernet.OltIP, CaptureTarget.Count > 0 ? -CaptureTarget.Last.Time : 0);
                }
            }

            /// <summary>
            /// Run the playback
            /// </summary>
            public void RunPlayback(int numTimes, bool compress, bool pauseOnError)
            {
                // Wait for connection setup if we don't already have it
                if (ActiveConnection == null && !QueryForConnectionInfoIfNeeded()) return;

                // The playback is set up with the active connection, the repeat count and the
                // pause flag. CompileMessages then builds its content from the active list, with
                // compress passed through.
                var messages = new MessagePlayback()
                {
                    OltComm = ActiveConnection,
                    TimesToRun = numTimes,
                    PauseOnError = pauseOnError
                };

                messages.CompileMessages(ActiveMessageList, compress);

                // An output form is shown for this run, and the run is registered with the shared
                // results window before Run is called.
                var win = new FormSimulationOutput(messages, MessageSet);
                win.Show();

                // Run the playback in another thread
                playbackWin.AddPlayback(messages);

                messages.Run();
            }

            #endregion

            #region Private Methods

            //Load the message sets available in the application
            private void LoadMessageSets()
            {
                // The order in which GetAllMessageSets returns the sets decides the default,
                // because the constructor picks the last one.
                MessageLibraries.AddRange(MessageSetHost.GetAllMessageSets());
            }

            private bool HandleUnsavedChanges(IMessageRecordList msgList)
            {
                bool retVal = true;

                // Unmodified lists pass without a prompt. No carries on; Yes saves and succeeds
                // only if the list ends up with a file name, which fails when the save dialog is
                // dismissed; Cancel refuses.
                if (msgList.IsModified == true)
                {
                    // String concatenation turns a null File into empty text, so a list that was
                    // never saved appears in the prompt as empty quotes.
                    MessageBoxResult res = MessageBox.Show(instance, "Save changes to \"" + msgList.File + "\"?", "Save Changes", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                    switch (res)
                    {
                        case MessageBoxResult.No:
                            break;
                        case MessageBoxResult.Yes:
                            PerformSave(msgList);
                            retVal = msgList.File != null;
                            break;
                        case MessageBoxResult.Cancel:
                            retVal = false;
                            break;
                        default:
                            throw new ApplicationException("Unknown MessageBoxResult");
                    }
                }

                return retVal;
            }

            private void MarkListChanged(object sender, EventArgs e)
            {
                // This is subscribed to each list control's NotifyChanged. It flags whichever list
                // is active when the event arrives, not the sender.
                ActiveMessageList.IsModified = true;
            }

            // Find a message dialog if a message is already open for editing
            private DialogMessage FindDialog(MessageRecord msg)
            {
                // Matches by reference on the dialog's MessageRecord. Returns null when no open
                // dialog holds that record.
                return msgWindows.Find(d => d.MessageRecord == msg);
            }

            // Sets up a message dialog to have events and be tracked in the list of open message dialogs
            private void SetupMessageDialog(DialogMessage dialog, Action onOk)
            {
                // The OK handler runs the caller's action each time OK is clicked. Closing the
                // form drops it from msgWindows, so FindDialog stops returning it. Callers show
                // the dialog only after this registration.
                dialog.OkClicked += (s, e) => { onOk(); };
                dialog.FormClosing += (s, e) => { msgWindows.Remove(dialog); };
                msgWindows.Add(dialog);
            }

            private bool QueryForConnectionInfoIfNeeded()
            {
                // An existing connection returns true without a prompt. Otherwise the result is
                // whether the user confirmed the connection dialog.
                return ActiveConnection != null || ShowConnectionDialog();
            }

            private void CapturePacketCaptured(object sender, Tamir.IPLib.Packets.Packet packet)
            {

                // Only UDP packets are recorded; every other packet is dropped.
                if (packet is Tamir.IPLib.Packets.UDPPacket)
                {
                    var up = packet as Tamir.IPLib.Packets.UDPPacket;
                    // A packet counts as a request when its destination equals the OltIP address;
                    // packets coming from that address are recorded as responses.
                    bool isRequest = (Utilities.IpAddress)up.DestinationAddress == ActiveConnection.ConnectionInfo.Ethernet.OltIP;
                    // Times are stored relative to Capture.StartTime. For example, a packet
                    // stamped 100.25 with a start time of 100.00 is stored at 0.25, together with
                    // the bytes from GetPayload.
                    CaptureTarget.Add(PacketFunctions.GetTime(packet) - Capture.StartTime, PacketFunctions.GetPayload(up), isRequest);
                }
            }

            #endregion
        }
        #endregion

        #region Application Commands

        public class PBEditCommand : RoutedCommand
        {
            /// <summary>
            /// A routed command owned by MainWindow whose key gestures come from the params array.
            /// Commands created without gestures have no shortcut.
            /// </summary>
            public PBEditCommand(string name, params InputGesture[] shortcuts)
                : base(name, typeof(MainWindow), new InputGestureCollection(shortcuts))
            { }
        }

        // Version number for the application
        public static readonly string Version = "3.0.5";
        // File Menu Commands
        public static readonly PBEditCommand NewCommand = new PBEditCommand("New", new KeyGesture(Key.N, ModifierKeys.Control));
        public static readonly PBEditCommand OpenCommand = new PBEditCommand("Open", new KeyGesture(Key.O, ModifierKeys.Control));
        public static readonly PBEditCommand CloseCommand = new PBEditCommand("Close", new KeyGesture(Key.W, ModifierKeys.Control));
        public static readonly PBEditCommand SaveCommand = new PBEditCommand("Save", new KeyGesture(Key.S, ModifierKeys.Control));
        public static readonly PBEditCommand SaveAsCommand = new PBEditCommand("SaveAs");
        public static readonly PBEditCommand SaveAllCommand = new PBEditCommand("SaveAll", new KeyGesture(Key.S, ModifierKeys.Control | ModifierKeys.Shift));
        public static readonly PBEditCommand ExitCommand = new PBEditCommand("Exit", new KeyGesture(Key.X, ModifierKeys.Alt));
        // Edit Menu Commands
        public static readonly PBEditCommand AddCommand = new PBEditCommand("Add", new KeyGesture(Key.Insert));
        public static readonly PBEditCommand EditCommand = new PBEditCommand("Edit", new KeyGesture(Key.E, ModifierKeys.Control));
        public static readonly PBEditCommand DeleteCommand = new PBEditCommand("Delete", new KeyGesture(Key.Delete));
        public static readonly PBEditCommand CutCommand = new PBEditCommand("Cut", new KeyGesture(Key.X, ModifierKeys.Control));
        public static readonly PBEditCommand CopyCommand = new PBEditCommand("Copy", new KeyGesture(Key.C, ModifierKeys.Control));
        public static readonly PBEditCommand PasteCommand = new PBEditCommand("Paste", new KeyGesture(Key.V, ModifierKeys.Control));
        public static readonly PBEditCommand ToggleCommand = new PBEditCommand("Toggle", new KeyGesture(Key.Space));
        public static readonly PBEditCommand MoveUpCommand = new PBEditCommand("MoveUp", new KeyGesture(Key.Up, ModifierKeys.Control));
        public static readonly PBEditCommand MoveDownCommand = new PBEditCommand("MoveDown", new KeyGesture(Key.Down, ModifierKeys.Control));
        public static readonly PBEditCommand StartTimeCommand = new PBEditCommand("StartTime");
        public static readonly PBEditCommand StepTimeCommand = new PBEditCommand("StepTime");
        public static readonly PBEditCommand MergeCommand = new PBEditCommand("Merge", new KeyGesture(Key.M, ModifierKeys.Control));
        public static readonly PBEditCommand ReplaceMacsCommand = new PBEditCommand("ReplaceMacs", new KeyGesture(Key.H, ModifierKeys.Control));
        public static readonly PBEditCommand AdjustCorrTagsCommand = new PBEditCommand("AdjustCorrTags", new KeyGesture(Key.J, ModifierKeys.Control));
        public static readonly PBEditCommand DiffCommand = new PBEditCommand("Diff", new KeyGesture(Key.D, ModifierKeys.Control));
        public static readonly PBEditCommand OptionsCommand = new PBEditCommand("Options");
        // Actions Menu Commands
        public static readonly PBEditCommand StopCaptureCommand = new PBEditCommand("StopCapture", new KeyGesture(Key.P, ModifierKeys.Control));
        public static readonly PBEditCommand CaptureCommand = new PBEditCommand("Capture", new KeyGesture(Key.P, ModifierKeys.Control | ModifierKeys.Shift));
        public static readonly PBEditCommand CaptureResponsesCommand = new PBEditCommand("CaptureResponses", new KeyGesture(Key.P, ModifierKeys.Control));
        public static readonly PBEditCommand CaptureStatsCommand = new PBEditCommand("CaptureStats");
        public static readonly PBEditCommand RunCommand = new PBEditCommand("Run", new KeyGesture(Key.R, ModifierKeys.Control));
        public static readonly PBEditCommand RunOptionsCommand = new PBEditCommand("RunOptions", new KeyGesture(Key.R, ModifierKeys.Control | ModifierKeys.Shift));
        public static readonly PBEditCommand SetupConnectionCommand = new PBEditCommand("SetupConnection");
        // Help Menu Commands
        public static readonly PBEditCommand HelpCommand = new PBEditCommand("Help", new KeyGesture(Key.F1));
        public static readonly PBEditCommand AboutCommand = new PBEditCommand("About");

        // Miscellaneous Commands
        public static readonly PBEditCommand SelectAllCommand = new PBEditCommand("SelectAll", new KeyGesture(Key.A, ModifierKeys.Control));
        public static readonly PBEditCommand SelectNoneCommand = new PBEditCommand("SelectNone", new KeyGesture(Key.A, ModifierKeys.Control | ModifierKeys.Shift));
        #endregion

        #region Dialog Controls
        /// <summary>
        /// Kept as a static instance that every open reuses. Multiselect lets ExecuteOpen pass
        /// several names to PerformOpen at once.
        /// </summary>
        public static readonly OpenFileDialog OpenFileDialog = new OpenFileDialog() { DefaultExt = "plb", Filter = "Playback Files (*.plb)|*.plb|All Files (*.*)|*.*", Multiselect = true };
        /// <summary>
        /// PerformSave uses this dialog for lists without a file name, including Save As.
        /// </summary>
        public static readonly SaveFileDialog SaveFileDialog = new SaveFileDialog() { DefaultExt = "plb", Filter = "Playback Files (*.plb)|*.plb|All Files (*.*)|*.*" };
        #endregion

        /// <summary>
        /// Set by each constructor call. DataAdapter uses it as the owner of its prompts, and
        /// CurMsgMgmt reads the adapter through it, so the most recently constructed window is the
        /// one used.
        /// </summary>
        private static MainWindow instance;
        /// <summary>
        /// Reading this before any MainWindow is constructed throws, because instance is still
        /// null.
        /// </summary>
        public static MessageManagement CurMsgMgmt { get { return instance.data.MsgMgmt; } }

        #region Fields
        /// <summary>
        /// Created by a field initializer, so the adapter and its results window exist before the
        /// constructor body runs and before Settings.Load.
        /// </summary>
        private DataAdapter data = new DataAdapter();
        /// <summary>
        /// Holds references to copied or cut records. Paste adds clones of them, so the same
        /// clipboard can be pasted repeatedly.
        /// </summary>
        private List<MessageRecord> clipboard = new List<MessageRecord>();
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public MainWindow()
        {
            // Assigned first, so adapter code that shows prompts has an owner window from the
            // start.
            instance = this;

            InitializeComponent();
            // data's initializer built the results window first, so WPF made that window MainWindow.
            Application.Current.MainWindow = this;

            // Allow WinForms controls in our WPF window
            WindowsFormsHost.EnableWindowsFormsInterop();

            // Hook up the datacontext for the window
            DataContext = data;

            // This must follow InitializeComponent, because the action sets and the actions are
            // resources loaded from XAML.
            BuildActionSets();

            #region Command Bindings
            // Select all and select none are bound in code with lambdas and share the has-messages
            // check.
            CommandBindings.Add(new CommandBinding(SelectAllCommand, (s, e) => data.ActiveListControl.Select(m => true), CanExecuteMessagesOp));
            CommandBindings.Add(new CommandBinding(SelectNoneCommand, (s, e) => data.ActiveListControl.Select(m => false), CanExecuteMessagesOp));
            #endregion

            // Loading happens here, after the adapter exists, so the connection history and the
            // last connection below come from the loaded settings.
            Settings.Load();

            // Load the connection history
            data.Connections.AddRange(Settings.ConnHistory.Select(nci => new OltCommunicationLib.OltCommunication(nci)));

            // Assigning through the setter copies this info back into Settings.ConnInfo and saves
            // the settings right after loading.
            data.ActiveConnection = new OltCommunicationLib.OltCommunication(Settings.ConnInfo);

            // This guards against a missing Application object and against no stored arguments.
            // Each argument is opened as its own file path, and each PerformOpen call saves the
            // settings.
            if (Application.Current != null && Application.Current.Properties[App.CommandLineArgs] != null)
            {
                var arg = (Application.Current.Properties[App.CommandLineArgs] as string[]);
                foreach (var fileName in arg)
                {
                    data.PerformOpen(fileName);
                }
            }
        }

        /// <summary>
        /// Chains to the default constructor, then adds the given connections after the saved
        /// history and makes the first one active. With none given, the connection restored from
        /// settings stays active.
        /// </summary>
        public MainWindow(params OltCommunicationLib.OltCommunication[] oltComm)
            : this()
        {
            data.Connections.AddRange(oltComm);
            data.ActiveConnection = oltComm.Length > 0 ? oltComm[0] : data.ActiveConnection;
        }
        #endregion

        #region Actions
        /// <summary>
        /// Fills the XAML-declared action sets for each toolbar and for the tools menu, in display
        /// order. The same Separator resource is reused wherever a divider appears, and the tools
        /// menu repeats most toolbar actions and adds Options.
        /// </summary>
        private void BuildActionSets()
        {
            // Note: this is really ugly!!! Using strings for static resource
            // references is just terrible!  WPF Apps NEED a better way to do they, 
            // but I don't know if there is a better way right now, so this will have 
            // to do.  But, this just screams coding errors in the making...

            // A list of the actions contained on the standard tool bar
            (Resources["StandardToolBarActions"] as AppActionSet).Actions.AddRange(new AppAction[]
            {
                Resources["NewAction"] as AppAction,
                Resources["OpenAction"] as AppAction,
                Resources["SaveAction"] as AppAction,
                Resources["SaveAllAction"] as AppAction
            }
            );

            // A list of the actions contained on the basic tool bar
            (Resources["BasicToolBarActions"] as AppActionSet).Actions.AddRange(new AppAction[]
            {
                 Resources["AddAction"] as AppAction,
                 Resources["EditAction"] as AppAction,
                 Resources["DeleteAction"] as AppAction,
                 Resources["Separator"] as AppAction,
                 Resources["CutAction"] as AppAction,
                 Resources["CopyAction"] as AppAction,
                 Resources["PasteAction"] as AppAction,
                 Resources["Separator"] as AppAction,
                 Resources["ToggleAction"] as AppAction,
                 Resources["MoveUpAction"] as AppAction,
                 Resources["MoveDownAction"] as AppAction
             }
            );
            // A list of the actions contained on the advanced tool bar
            (Resources["AdvancedToolBarActions"] as AppActionSet).Actions.AddRange(new AppAction[]
            {
                 Resources["StartTimeAction"] as AppAction,
                 Resources["StepTimeAction"] as AppAction,
                 Resources["MergeAction"] as AppAction,
                 Resources["Separator"] as AppAction,
                 Resources["ReplaceMacsAction"] as AppAction,
                 Resources["AdjustCorrTagsAction"] as AppAction,
                 Resources["Separator"] as AppAction,
                 Resources["DiffAction"] as AppAction
            }
            );
            // A list of the actions contained on the tool menu (NOTE: Some may not be on a tool bar)
            (Resources["ToolsMenuActions"] as AppActionSet).Actions.AddRange(new AppAction[]
            {
                Resources["AddAction"] as AppAction,
                Resources["EditAction"] as AppAction,
                Resources["DeleteAction"] as AppAction,
                Resources["Separator"] as AppAction,
                Resources["CutAction"] as AppAction,
                Resources["CopyAction"] as AppAction,
                Resources["PasteAction"] as AppAction,
                Resources["Separator"] as AppAction,
                Resources["ToggleAction"] as AppAction,
                Resources["MoveUpAction"] as AppAction,
                Resources["MoveDownAction"] as AppAction,
                Resources["Separator"] as AppAction,
                Resources["StartTimeAction"] as AppAction,
                Resources["StepTimeAction"] as AppAction,
                Resources["MergeAction"] as AppAction,
                Resources["Separator"] as AppAction,
                Resources["ReplaceMacsAction"] as AppAction,
                Resources["AdjustCorrTagsAction"] as AppAction,
                Resources["Separator"] as AppAction,
                Resources["DiffAction"] as AppAction,
                Resources["Separator"] as AppAction,
                Resources["OptionsAction"] as AppAction
            }
            );
            // A list of the actions contained on the playback tool bar
            (Resources["PlaybackToolBarActions"] as AppActionSet).Actions.AddRange(new AppAction[]
            {
                Resources["StopCaptureAction"] as AppAction,
                Resources["CaptureAction"] as AppAction,
                Resources["CaptureResponsesAction"] as AppAction,
                Resources["CaptureStatsAction"] as AppAction,
                Resources["Separator"] as AppAction,
                Resources["RunAction"] as AppAction,
                Resources["RunOptionsAction"] as AppAction
            }
            );
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// These three CanExecute handlers gate commands on an open list, on a list with records,
        /// and on a selection, in that order of strictness.
        /// </summary>
        private void CanExecuteListOp(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = data.HasList();
        }

        private void CanExecuteMessagesOp(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = data.HasMessages();
        }

        private void CanExecuteSelectionOp(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = data.HasSelection();
        }

        #region Menu Commands
        // File Menu
        private void ExecuteNew(object sender, ExecutedRoutedEventArgs e)
        {
            // Each New adds a list built without a file and makes it active.
            data.AddList(new MessageRecordList());
        }

        private void ExecuteOpen(object sender, ExecutedRoutedEventArgs e)
        {
            if (OpenFileDialog.ShowDialog(this) == true)
            {
                // FileNames holds every selected file because the dialog allows multiselect.
                data.PerformOpen(OpenFileDialog.FileNames);
            }
        }

        private void RecentFileClicked(object sender, RoutedEventArgs e)
        {
            // Maps the clicked menu item back to the path it was generated for.
            data.PerformOpen(RecentFilesMenu.ItemContainerGenerator.ItemFromContainer(sender as MenuItem) as string);
        }

        private void ExecuteClose(object sender, ExecutedRoutedEventArgs e)
        {
            // Closes the active tab after the unsaved-changes prompt.
            data.PerformConditionalClose(data.ActiveMessageList);
        }

        /// <summary>
        /// Attempt to close a message tab when a middle-click event occurs
        /// </summary>
        private void TabHeaderMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Middle)
            {
                // The tab header's DataContext is the list it shows, so a middle-click closes that
                // tab, which is not necessarily the active one.
                var messageList = (sender as FrameworkElement).DataContext as IMessageRecordList;
                if (messageList != null)
                {
                    data.PerformConditionalClose(messageList);
                }
            }
        }

        private void ExecuteSave(object sender, ExecutedRoutedEventArgs e)
        {
            data.PerformSave(data.ActiveMessageList);
        }

        /// <summary>
        /// Save the active message list using a new file name
        /// </summary>
        private void ExecuteSaveAs(object sender, ExecutedRoutedEventArgs e)
        {
            // Clearing File makes PerformSave show the save dialog, so Save As reuses the plain
            // save path.
            data.ActiveMessageList.File = null;
            data.PerformSave(data.ActiveMessageList);
        }

        private void ExecuteSaveAll(object sender, ExecutedRoutedEventArgs e)
        {
            // Saves each open list in turn, and each unnamed list raises its own save dialog.
            foreach (var lst in data.MessageLists)
            {
                data.PerformSave(lst);
            }
        }

        private void ExecuteExit(object sender, ExecutedRoutedEventArgs e)
        {
            // Close goes through OnClosing, where unsaved changes are checked.
            Close();
        }

        // Edit Menu
        private void ExecuteAdd(object sender, ExecutedRoutedEventArgs e)
        {
            data.PerformAdd();
        }

        private void ExecuteEdit(object sender, ExecutedRoutedEventArgs e)
        {
            // Forwards to the same handler that the list controls raise through EditRequested.
            data.PerformEdit(sender, e);
        }

        private void ExecuteDelete(object sender, ExecutedRoutedEventArgs e)
        {
            data.PerformDelete();
        }

        private void ExecuteCut(object sender, ExecutedRoutedEventArgs e)
        {
            // Cut fills the clipboard with the selected records before deleting them, so the
            // removed records stay available to paste.
            clipboard.Clear();
            clipboard.AddRange(data.ActiveListControl.SelectedMessages);
            data.PerformDelete();
        }

        private void ExecuteCopy(object sender, ExecutedRoutedEventArgs e)
        {
            clipboard.Clear();
            clipboard.AddRange(data.ActiveListControl.SelectedMessages);
        }

        private void CanExecutePaste(object sender, CanExecuteRoutedEventArgs e)
        {
            // Paste is enabled whenever the clipboard holds records.
            e.CanExecute = clipboard.Count > 0;
        }

        private void ExecutePaste(object sender, ExecutedRoutedEventArgs e)
        {
            foreach (var item in clipboard)
            {
                // Only clones are added, so pasting twice gives two independent copies and the
                // clipboard originals are never inserted.
                data.ActiveMessageList.Add(item.Clone());
            }
        }

        private void ExecuteToggle(object sender, ExecutedRoutedEventArgs e)
        {
            data.PerformToggle();
        }

        private void CanExecuteMoveUp(object sender, CanExecuteRoutedEventArgs e)
        {
            // Moving up is refused while the list's first record is among the selected ones.
            e.CanExecute = data.HasSelection() && !data.IsFirstSelected();
        }

        private void ExecuteMoveUp(object sender, ExecutedRoutedEventArgs e)
        {
            data.PerformMoveUp();
        }

        private void CanExecuteMoveDown(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = data.HasSelection() && !data.IsLastSelected();
        }

        private void ExecuteMoveDown(object sender, ExecutedRoutedEventArgs e)
        {
            data.PerformMoveDown();
        }

        private void ExecuteStartTime(object sender, ExecutedRoutedEventArgs e)
        {
            data.PerformStartTime();
        }

        private void ExecuteStepTime(object sender, ExecutedRoutedEventArgs e)
        {
            data.PerformStepTime();
        }

        private void ExecuteMerge(object sender, ExecutedRoutedEventArgs e)
        {
            // The merge file is loaded into a separate list that is not added as a tab. Merge
            // receives it together with the dialog's mode and start time.
            DialogMerge mergeDialog = new DialogMerge();
            if (mergeDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                MessageRecordList mergeList = new MessageRecordList(mergeDialog.Filename);
                data.ActiveMessageList.Merge(mergeList, mergeDialog.Mode, mergeDialog.StartTime);
            }
        }

        private void ExecuteReplaceMac(object sender, ExecutedRoutedEventArgs e)
        {
            // The MAC addresses found through the current MsgMgmt seed the replace form, and the
            // chosen pairs are applied through the same MsgMgmt.
            var macs = data.ActiveMessageList.GetMacs(data.MsgMgmt);
            FrmMacAddressReplace frm = new FrmMacAddressReplace(macs);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Get the mac address pairs and turn them into an array to operate on the data.
                data.ActiveMessageList.ReplaceMacs(data.MsgMgmt, frm.GetMacPairs().ToArray());
            }
        }

        private void ExecuteAdjustCorrTags(object sender, ExecutedRoutedEventArgs e)
        {
            DialogAdjustTags dialog = new DialogAdjustTags();
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Tag renumbering is handed to the list with the dialog's start tag and interval.
                data.ActiveMessageList.AdjustCorrTags(dialog.StartTag, dialog.Interval);
            }
        }

        private void ExecuteDiff(object sender, ExecutedRoutedEventArgs e)
        {
            // A fresh open dialog is used here, so it allows a single file and shares no state
            // with the static OpenFileDialog.
            OpenFileDialog openFileDlg = new OpenFileDialog();
            if (openFileDlg.ShowDialog(this) == true)
            {
                var rightList = new MessageRecordList(openFileDlg.FileName);
                // The diff compares the active list with the file's list, which is not opened as a
                // tab. The columns are titled "Current" and the file's name without its folder.
                var diff = new MessageSetDiff(data.ActiveMessageList, rightList);

                var win = new FormDiffSet(data.MsgMgmt, diff);
                win.LeftColumnTitle = "Current";
                win.RightColumnTitle = openFileDlg.SafeFileName;
                win.Show();


            }
        }


        private void ExecuteOptions(object sender, ExecutedRoutedEventArgs e)
        {
            // Shown modally, with this window as its owner.
            var dlg = new DialogOptions() { Owner = this };
            dlg.ShowDialog();
        }

        private void ExecuteSetupConnection(object sender, ExecutedRoutedEventArgs e)
        {
            // The result is ignored; a cancel simply leaves the active connection as it was.
            data.ShowConnectionDialog();
        }

        private void ExistingConnectionClicked(object sender, RoutedEventArgs e)
        {
            // Picks the connection object bound to the clicked history item. The setter saves its
            // info as the last connection.
            data.ActiveConnection = ConnectionHistoryMenu.ItemContainerGenerator.ItemFromContainer(sender as MenuItem) as OltCommunicationLib.OltCommunication;
        }

        // Action Menu
        private void CanExecuteStartCapture(object sender, CanExecuteRoutedEventArgs e)
        {
            // Start is enabled only while no capture runs, and stop only while one does.
            e.CanExecute = !data.Capture.IsCapturing;
        }

        private void CanExecuteStopCapture(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = data.Capture.IsCapturing;
        }

        private void ExecuteStopCapture(object sender, ExecutedRoutedEventArgs e)
        {
            data.Capture.Stop();
        }

        private void ExecuteCapture(object sender, ExecutedRoutedEventArgs e)
        {
            // Capture records UDP traffic sent to the address. Capture Responses drops "dst", so
            // the filter matches traffic in both directions.
            data.StartCapture("udp and dst host");
        }

        private void ExecuteCaptureResponses(object sender, ExecutedRoutedEventArgs e)
        {
            data.StartCapture("udp and host");
        }

        private void ExecuteCaptureStats(object sender, ExecutedRoutedEventArgs e)
        {
            // Shows the shared capture's Stats as they are when the form is created.
            var win = new FormStatsDisplay
            {
                Text = "Capture Statistics",
                Stats = data.Capture.Stats
            };
            win.Show();
        }

        private void CanExecuteRun(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = data.CanRun();
        }

        private void ExecuteRun(object sender, ExecutedRoutedEventArgs e)
        {
            // A plain run: played once, gaps kept, no pause on error.
            data.RunPlayback(1, false, false);
        }

        private void ExecuteRunOptions(object sender, ExecutedRoutedEventArgs e)
        {
            // The options dialog supplies the repeat count, gap compression and pause-on-error.
            DialogRun run = new DialogRun();
            if (run.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                data.RunPlayback(run.NumTimes, run.CompressGaps, run.PauseOnError);
            }
        }

        // Help Menu
        private void ExecuteHelp(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // The help file is expected next to the executable. Any failure to start it,
                // including a missing file, shows a generic error.
                Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PBEditHelp.chm"));
            }
            catch
            {
                MessageBox.Show("Failed to open help file", "Error");
            }
        }

        private void ExecuteAbout(object sender, ExecutedRoutedEventArgs e)
        {
            // The about box shows both the application's version and the packet library's version
            // string.
            var dlg = new AboutBox(Version, Tamir.IPLib.Version.GetVersionString());
            dlg.ShowDialog();
        }
        #endregion

        #endregion


        #region Overrides
        /// <summary>
        /// Settings are saved only when every list's prompt lets the close go ahead. Otherwise
        /// Cancel keeps the window open and nothing is saved. The base call follows in both cases,
        /// so Closing handlers see the final Cancel value.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Allow settings to be saved if users don't cancel
            if (data.HandleAllUnsavedChanges() == true)
            {
                Settings.Save();
            }
            else
            {
                e.Cancel = true;
            }

            base.OnClosing(e);
        }
        #endregion
    }
}
