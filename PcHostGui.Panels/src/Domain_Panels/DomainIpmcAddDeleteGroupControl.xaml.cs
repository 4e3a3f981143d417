/*
 * Shows a modal dialog that edits one multicast group entry, either a join or a leave, and returns
 * a new state built from the edits, or null when the user does not confirm. Each ShowWindow
 * overload wraps the caller's start state in a join or leave data adapter. The adapter groups the
 * supplied queue descriptors by EPON port and pre-ticks each port whose queue already appears in
 * the start state. The adapter is the control's DataContext, and the control copies its source
 * address list into and out of an IP list editor. When the dialog returns true, the adapter turns
 * the edited label, the chosen local and remote states, and each ticked port's selected queue into
 * the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.Domain_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace PcHostGui.Panels.Domain_Panels
{
    public partial class DomainIpmcAddDeleteGroupControl
    {
        /// <summary>
        /// Raised while UpdateSAEditor writes to lnkIpEditor, so that lnkIpEditor_ValueChanged
        /// ignores those writes and does not clear and refill the source lists from a half-updated
        /// editor. A counter rather than a flag keeps nested updates suppressed until the outermost
        /// one ends.
        /// </summary>
        private int suspendSourceEditorChangedEvents;
        /// <summary>
        /// Adapter shared by the bindings, through DataContext, and by the editor sync code; set
        /// once in the constructor.
        /// </summary>
        private DataAdapterBase data;

        #region Public Static Methods

        /// <summary>
        /// Returns the edited join state only when ShowDialog returns true; Cancel (false) or
        /// closing the window without a result (null) both give null.
        /// </summary>
        public static DomainIgmpGroupsTemplate.GroupStateAdd ShowWindow(
            IEnumerable<DomainIpmcGroupsControl.IpmcQueueDescriptor> queues,
            DomainIgmpGroupsTemplate.GroupStateAdd start)
        {
            var data = new DataAdapterJoin(queues, start);
            var result = ShowDialogWindow(data);
            return (result.GetValueOrDefault() && result.HasValue) ? data.GetGroupStateAdd() : null;
        }

        /// <summary>
        /// Leave counterpart of the join overload, with the same rule: a non-null result only when
        /// the dialog returns true.
        /// </summary>
        public static DomainIgmpGroupsTemplate.GroupStateLeave ShowWindow(
            IEnumerable<DomainIpmcGroupsControl.IpmcQueueDescriptor> queues,
            DomainIgmpGroupsTemplate.GroupStateLeave start)
        {
            var data = new DataAdapterLeave(queues, start);
            var result = ShowDialogWindow(data);
            return (result.GetValueOrDefault() && result.HasValue) ? data.GetGroupStateLeave() : null;
        }

        #endregion

        #region Static Helpers

        /// <summary>
        /// Hosts the control in a fixed-size tool window with its top-left corner 100 units up and
        /// to the left of the mouse pointer, then blocks until it closes. The returned value is the
        /// window's DialogResult, which OKClicked and CancelClicked set.
        /// </summary>
        private static bool? ShowDialogWindow(DataAdapterBase data)
        {
            var control = new DomainIpmcAddDeleteGroupControl(data) { Padding = new Thickness(4) };
            var w = new Window
            {
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStyle = WindowStyle.ToolWindow,
                ResizeMode = ResizeMode.NoResize,
                Content = control,
                WindowStartupLocation = WindowStartupLocation.Manual
            };

            var pos = System.Windows.Forms.Cursor.Position;
            w.Left = pos.X - 100;
            w.Top = pos.Y - 100;
            return w.ShowDialog();
        }
        #endregion Static Helpers

        #region Constructors

        /// <summary>
        /// The PropertyChanged handler and DataContext are set before InitializeComponent so
        /// bindings find the adapter at once. UpdateSAEditor must come after it, because
        /// lnkIpEditor is only assigned during InitializeComponent.
        /// </summary>
        private DomainIpmcAddDeleteGroupControl(DataAdapterBase data)
        {
            this.data = data;
            this.data.PropertyChanged += DataPropertyChanged;
            DataContext = this.data;
            InitializeComponent();
            UpdateSAEditor();
        }
        #endregion Constructors

        #region Private Methods

        /// <summary>
        /// A null property name follows the INotifyPropertyChanged convention for "all properties
        /// changed", so the editor is refreshed then as well as on a protocol switch.
        /// </summary>
        private void DataPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == null || e.PropertyName == "IsIPv6")
                UpdateSAEditor();
        }

        /// <summary>
        /// The editor's IPv6 mode is set before its value so the new list is shown in the right
        /// address family. Only the list for the active protocol is loaded.
        /// </summary>
        private void UpdateSAEditor()
        {
            suspendSourceEditorChangedEvents++;
            lnkIpEditor.EditIPv6 = data.IsIPv6;
            if (data.IsIPv4)
                lnkIpEditor.Value = data.IPv4SAs.Select(ip => new GenericIPAddress(ip)).ToList();
            else
                lnkIpEditor.Value = data.IPv6SAs.Select(ip => new GenericIPAddress(ip)).ToList();
            suspendSourceEditorChangedEvents--;
        }

        /// <summary>
        /// Writes the user's edits back to the label. Both lists are cleared and only the active
        /// family's list is refilled; for example, editing in IPv4 mode leaves IPv6SAs empty.
        /// </summary>
        private void lnkIpEditor_ValueChanged(object sender, EventArgs e)
        {
            if (suspendSourceEditorChangedEvents > 0) return;

            data.IPv4SAs.Clear();
            data.IPv6SAs.Clear();
            if (data.IsIPv4)
            {
                ListOps.AddRange(data.IPv4SAs, lnkIpEditor.Value.Select(ip => ip.IPv4Address));
                return;
            }
            ListOps.AddRange(data.IPv6SAs, lnkIpEditor.Value.Select(ip => ip.IPv6Address));
        }

        /// <summary>
        /// DialogResult true is what ShowDialog returns to ShowDialogWindow, so ShowWindow then
        /// builds the result.
        /// </summary>
        private void OKClicked(object sender, RoutedEventArgs e)
        {
            WpfExtensions.GetParentWindow(this).DialogResult = true;
            WpfExtensions.GetParentWindow(this).Close();
        }

        /// <summary>
        /// DialogResult false makes ShowWindow return null.
        /// </summary>
        private void CancelClicked(object sender, RoutedEventArgs e)
        {
            WpfExtensions.GetParentWindow(this).DialogResult = false;
            WpfExtensions.GetParentWindow(this).Close();
        }
        #endregion Private Methods

        #region Private Members

        /// <summary>
        /// Binding surface shared by the join and leave dialogs. It exposes the multicast label's
        /// fields, one EponPortQueue per EPON port, and abstract local and remote state choices.
        /// Subclasses supply the state tables and add their own validity rule.
        /// </summary>
        private abstract class DataAdapterBase : NotifyPropertyChangedBase
        {
            /// <summary>
            /// The label is edited in place through the properties below. myQueues are the start
            /// state's queues; allQueues are every offered queue. Ports are visited once each in
            /// ascending order; for example, descriptors on ports 2, 1 and 2 give rows EPON-1 then
            /// EPON-2. Each row lists its queues by QueueID, and the first queue matching any entry
            /// in myQueues is preselected.
            /// </summary>
            protected DataAdapterBase(MulticastLabel label, IEnumerable<Ixnedex.Host.Messages.Tip.Structures.OltQueueLabel> myQueues,
                IEnumerable<DomainIpmcGroupsControl.IpmcQueueDescriptor> allQueues)
            {
                MulticastLabel = label;
                EponPortQueues = new System.Collections.ObjectModel.ObservableCollection<EponPortQueue>();

                foreach (var p in allQueues.Select(s => s.EponPort).Distinct().OrderBy(o => o))
                {
                    var lst = new EponPortQueue(p);

                    // Find all of the queues on the EPON port
                    foreach (var q in allQueues.Where(s => s.EponPort == p).OrderBy(o => o.QueueID))
                        lst.QueueLabels.Add(new OltQueueWithNni(q.QueueID, q.NniPort));

                    // Try to find my selected queue
                    var idx = ListOps.FindIndex(lst.QueueLabels, lbl => myQueues.Any(q => lbl.OltQueue.ToMsgLabel().Equals(q)));
                    // A port with no matching queue stays unticked, so its SelectedQueueIndex
                    // reads -1 until the user ticks it.
                    if (idx >= 0)
                    {
                        lst.SelectedQueueIndex = idx;
                        lst.InUse = true;
                    }

                    // Ticking or unticking a port changes the base IsValid, so the row's changes
                    // are relayed as an IsValid notification on the adapter.
                    lst.PropertyChanged += (sender, e) => NotifyPropertyChanged("IsValid");

                    EponPortQueues.Add(lst);
                }
            }

            public MulticastLabel MulticastLabel { get; private set; }

            public System.Collections.ObjectModel.ObservableCollection<EponPortQueue> EponPortQueues { get; private set; }

            /// <summary>
            /// Inverse view of IsIPv6; setting it goes through the IsIPv6 setter and its side
            /// effects.
            /// </summary>
            public bool IsIPv4
            {
                get { return !IsIPv6; }
                set { IsIPv6 = !value; }
            }

            /// <summary>
            /// The getter reads the label's ProtocolType. The setter does nothing when the value is
            /// unchanged. Otherwise it clears the outgoing family's destination and source list and
            /// installs that family's default user multicast destination for the incoming one.
            /// </summary>
            public bool IsIPv6
            {
                get { return MulticastLabel.ProtocolType == MulticastLabel.ProtocolTypes.IPv6; }
                set
                {
                    if (IsIPv6 == value) return;

                    if (value)
                    {
                        MulticastLabel.IPv4DestAddress = null;
                        MulticastLabel.IPv4SourceAddresses.Clear();
                        MulticastLabel.IPv6DestAddress = Ipv6Address.DefaultUserMulticast;
                    }
                    else
                    {
                        MulticastLabel.IPv6DestAddress = null;
                        MulticastLabel.IPv6SourceAddresses.Clear();
                        MulticastLabel.IPv4DestAddress = IpAddress.DefaultUserMulticast;
                    }

                    // Destination, sources and IsIPv4 all depend on the protocol, so every
                    // property is re-raised. The control's DataPropertyChanged then reloads the
                    // source editor.
                    NotifyAllPropertiesChanged();
                }
            }

            /// <summary>
            /// Reads IpAddress.Default when the label has no IPv4 destination. Writes are ignored
            /// in IPv6 mode, so a binding on the hidden IPv4 field cannot put an IPv4 destination
            /// into an IPv6 label.
            /// </summary>
            public IpAddress IPv4DA
            {
                get { return MulticastLabel.IPv4DestAddress ?? IpAddress.Default; }
                set
                {
                    if (IPv4DA.Equals(value)) return;
                    if (IsIPv4 == false) return;
                    MulticastLabel.IPv4DestAddress = value;
                    NotifyPropertyChanged("IPv4DA");
                }
            }

            /// <summary>
            /// Same pattern as IPv4DA: reads Ipv6Address.Default when unset, and accepts writes
            /// only in IPv6 mode.
            /// </summary>
            public Ipv6Address IPv6DA
            {
                get { return MulticastLabel.IPv6DestAddress ?? Ipv6Address.Default; }
                set
                {
                    if (IPv6DA.Equals(value)) return;
                    if (IsIPv6 == false) return;
                    MulticastLabel.IPv6DestAddress = value;
                    NotifyPropertyChanged("IPv6DA");
                }
            }

            /// <summary>
            /// Returns the label's own list, so lnkIpEditor_ValueChanged edits the label directly
            /// rather than a copy kept here.
            /// </summary>
            public System.Collections.Generic.IList<IpAddress> IPv4SAs
            {
                get { return MulticastLabel.IPv4SourceAddresses; }
            }

            public System.Collections.Generic.IList<Ipv6Address> IPv6SAs
            {
                get { return MulticastLabel.IPv6SourceAddresses; }
            }

            /// <summary>
            /// Enabling sets the VID to 1 and disabling removes it. Vid is re-raised too, because
            /// it reads 0 while no VID is set.
            /// </summary>
            public bool HasVid
            {
                get { return MulticastLabel.Vid.HasValue; }
                set
                {
                    if (HasVid == value) return;

                    MulticastLabel.Vid = value ? (ushort)1 : (ushort?)null;
                    NotifyPropertyChanged("HasVid");
                    NotifyPropertyChanged("Vid");
                }
            }

            /// <summary>
            /// Reads 0 when no VID is set. A write is stored only while HasVid is true, but the
            /// notification is still raised, so a bound field re-reads 0 instead of keeping the
            /// typed value.
            /// </summary>
            public ushort Vid
            {
                get { return MulticastLabel.Vid ?? 0; }
                set
                {
                    if (Vid == value) return;

                    if (MulticastLabel.Vid.HasValue) MulticastLabel.Vid = value;
                    NotifyPropertyChanged("Vid");
                }
            }

            /// <summary>
            /// Subclasses map these indexes onto their own state tables; option strings and indexes
            /// share the same table order.
            /// </summary>
            public abstract System.Collections.Generic.IEnumerable<String> LocalStateOptions { get; }
            public abstract int LocalStateIndex { get; set; }

            public abstract System.Collections.Generic.IEnumerable<String> RemoteStateOptions { get; }
            public abstract int RemoteStateIndex { get; set; }

            /// <summary>
            /// Needs at least one ticked EPON port; subclasses also reject state combinations that
            /// do nothing.
            /// </summary>
            public virtual bool IsValid
            {
                get { return EponPortQueues.Any(e => e.InUse); }
            }
        }

        private class DataAdapterJoin : DataAdapterBase
        {
            /// <summary>
            /// Array order is the option order shown to the user, and LocalStateIndex indexes into
            /// it. First holds the state and Second the display text.
            /// </summary>
            private static readonly NamedState[] LocalStates =
            {
                new NamedState(MulticastGroupJoinState.NoChange, "Do Not Join"),
                new NamedState(MulticastGroupJoinState.Stateless, "Stateless"),
                new NamedState(MulticastGroupJoinState.Pinned, "Pinned"),
                new NamedState(MulticastGroupJoinState.Normal, "Normal"),
            };

            /// <summary>
            /// Here "Do Not Join" maps to Stateless rather than NoChange; IsValid relies on that
            /// pairing.
            /// </summary>
            private static readonly NamedState[] RemoteStates =
            {
                new NamedState(MulticastGroupJoinState.Stateless, "Do Not Join"),
                new NamedState(MulticastGroupJoinState.RemoteDoNotSendReport, "Join Remotely, Do Not Send Report"),
                new NamedState(MulticastGroupJoinState.RemoteSendReport, "Join Remotely, Send Report Upstream"),
            };

            /// <summary>
            /// Current selections, taken from the start state and written unchanged into
            /// GetGroupStateAdd's result.
            /// </summary>
            private MulticastGroupJoinState localJoinState;
            private MulticastGroupJoinState remoteJoinState;

            #region Constructors

            public DataAdapterJoin(IEnumerable<DomainIpmcGroupsControl.IpmcQueueDescriptor> queues,
                DomainIgmpGroupsTemplate.GroupStateAdd state)
                : base(MulticastLabel.FromMsgLabel(state.Value.McastLabel), state.Value.Queues, queues)
            {
                localJoinState = state.LocalState;
                remoteJoinState = state.RemoteState;
            }
            #endregion Constructors

            #region Public Members

            /// <summary>
            /// Only ports that have queues and are ticked contribute, each with its selected queue.
            /// For example, EPON-1 ticked with index 1 adds the second queue, by QueueID, on that
            /// port, while an unticked EPON-2 adds nothing.
            /// </summary>
            public DomainIgmpGroupsTemplate.GroupStateAdd GetGroupStateAdd()
            {
                var ret = new DomainIgmpGroupsTemplate.GroupStateAdd
                {
                    LocalState = localJoinState,
                    RemoteState = remoteJoinState,
                    Value = { McastLabel = MulticastLabel.ToMsgLabelOlt() },
                };
                foreach (var e in EponPortQueues)
                    if (e.HasQueues && e.InUse)
                        ret.Value.Queues.Add(e.SelectedQueue.OltQueue.ToMsgLabel());
                return ret;
            }
            #endregion Public Members

            #region Overrides

            public override IEnumerable<string> LocalStateOptions
            {
                get { return LocalStates.Select(s => s.Second); }
            }

            public override int LocalStateIndex
            {
                // The getter gives -1 when the current state is not in the table. A value written
                // to the setter must be a valid index into LocalStates, or the array lookup throws
                // IndexOutOfRangeException.
                get { return Array.FindIndex(LocalStates, s => s.First == localJoinState); }
                set
                {
                    localJoinState = LocalStates[value].First;
                    NotifyPropertyChanged("LocalStateIndex");
                    NotifyPropertyChanged("IsValid");
                }
            }

            public override IEnumerable<string> RemoteStateOptions
            {
                get { return RemoteStates.Select(s => s.Second); }
            }

            /// <summary>
            /// Same rules as LocalStateIndex, over RemoteStates.
            /// </summary>
            public override int RemoteStateIndex
            {
                get { return Array.FindIndex(RemoteStates, s => s.First == remoteJoinState); }
                set
                {
                    remoteJoinState = RemoteStates[value].First;
                    NotifyPropertyChanged("RemoteStateIndex");
                    NotifyPropertyChanged("IsValid");
                }
            }

            /// <summary>
            /// Also rejects the pairing where neither side does anything: local "Do Not Join"
            /// (NoChange) with remote "Do Not Join" (Stateless).
            /// </summary>
            public override bool IsValid
            {
                get
                {
                    return base.IsValid && !(localJoinState == MulticastGroupJoinState.NoChange &&
                                             remoteJoinState == MulticastGroupJoinState.Stateless);
                }
            }

            #endregion Overrides

            /// <summary>
            /// Pairs a join state with its display text for the option tables.
            /// </summary>
            private class NamedState : Pair<MulticastGroupJoinState, string>
            {
                public NamedState(MulticastGroupJoinState state, string name) : base(state, name) { /*None*/ }
            }
        }

        private class DataAdapterLeave : DataAdapterBase
        {
            /// <summary>
            /// Array order is the option order shown to the user; First is the leave state and
            /// Second its display text.
            /// </summary>
            private static readonly NamedState[] LocalStates =
            {
                new NamedState(MulticastGroupLeaveState.NoChange, "Do Not Leave"),
                new NamedState(MulticastGroupLeaveState.DoNotGenerateLeave, "Leave Local"),
                new NamedState(MulticastGroupLeaveState.GenerateLeave, "Leave Local, Generate Leave"),
            };

            private static readonly NamedState[] RemoteStates =
            {
                new NamedState(MulticastGroupLeaveState.DoNotGenerateLeave, "Do Not Leave"),
                new NamedState(MulticastGroupLeaveState.RemoteDoNotGenerate, "Leave Remote, Do Not Generate"),
                new NamedState(MulticastGroupLeaveState.RemoteGenerate, "Leave Remote, Generate Leave Report"),
            };

            /// <summary>
            /// Current selections, taken from the start state and written into GetGroupStateLeave's
            /// result.
            /// </summary>
            private MulticastGroupLeaveState localLeaveState;
            private MulticastGroupLeaveState remoteLeaveState;

            #region Constructors

            public DataAdapterLeave(IEnumerable<DomainIpmcGroupsControl.IpmcQueueDescriptor> queues, DomainIgmpGroupsTemplate.GroupStateLeave state)
                :base(MulticastLabel.FromMsgLabel(state.Value.McastLabel), state.Value.Queues, queues)
            {
                localLeaveState = state.LocalState;
                remoteLeaveState = state.RemoteState;
            }
            #endregion Constructors

            #region PublicMembers

            /// <summary>
            /// Uses the same queue rule as the join result: one selected queue for each port that
            /// has queues and is ticked.
            /// </summary>
            public DomainIgmpGroupsTemplate.GroupStateLeave GetGroupStateLeave()
            {
                var ret = new DomainIgmpGroupsTemplate.GroupStateLeave
                {
                    LocalState = localLeaveState,
                    RemoteState = remoteLeaveState,
                    Value = { McastLabel = MulticastLabel.ToMsgLabelOlt() },
                };
                foreach (var e in EponPortQueues)
                    if (e.HasQueues && e.InUse)
                        ret.Value.Queues.Add(e.SelectedQueue.OltQueue.ToMsgLabel());
                return ret;
            }
            #endregion PublicMembers

            #region Overrides

            public override IEnumerable<string> LocalStateOptions
            {
                get { return LocalStates.Select(s => s.Second); }
            }

            /// <summary>
            /// The getter gives -1 for a state missing from the table; the setter needs an index
            /// within LocalStates.
            /// </summary>
            public override int LocalStateIndex
            {
                get { return Array.FindIndex(LocalStates, s => s.First == localLeaveState); }
                set
                {
                    localLeaveState = LocalStates[value].First;
                    NotifyPropertyChanged("LocalStateIndex");
                    NotifyPropertyChanged("IsValid");
                }
            }

            public override IEnumerable<string> RemoteStateOptions
            {
                get { return RemoteStates.Select(s => s.Second); }
            }

            /// <summary>
            /// Same rules as LocalStateIndex, over RemoteStates.
            /// </summary>
            public override int RemoteStateIndex
            {
                get { return Array.FindIndex(RemoteStates, s => s.First == remoteLeaveState); }
                set
                {
                    remoteLeaveState = RemoteStates[value].First;
                    NotifyPropertyChanged("RemoteStateIndex");
                    NotifyPropertyChanged("IsValid");
                }
            }

            /// <summary>
            /// Rejects local "Do Not Leave" (NoChange) together with remote "Do Not Leave"
            /// (DoNotGenerateLeave), since that pairing changes nothing.
            /// </summary>
            public override bool IsValid
            {
                get
                {
                    return base.IsValid && !(localLeaveState == MulticastGroupLeaveState.NoChange &&
                                             remoteLeaveState == MulticastGroupLeaveState.DoNotGenerateLeave);
                }
            }
            #endregion Overrides

            /// <summary>
            /// Pairs a leave state with its display text for the option tables.
            /// </summary>
            private class NamedState : Pair<MulticastGroupLeaveState, string>
            {
                public NamedState(MulticastGroupLeaveState state, string name) : base(state, name) { /*None*/ }
            }
        }

        /// <summary>
        /// One EPON port row: the port number, its queues with NNI ports, whether the port is
        /// ticked, and which queue is chosen.
        /// </summary>
        private class EponPortQueue : NotifyPropertyChangedBase
        {
            private bool inUse;
            private int selectedQueue;

            public EponPortQueue(ushort eponPort)
            {
                EponPort = eponPort;
                QueueLabels = new System.Collections.ObjectModel.ObservableCollection<OltQueueWithNni>();
            }

            public ushort EponPort { get; private set; }

            public string EponLabel { get { return string.Format("EPON-{0}", EponPort); } }

            public System.Collections.ObjectModel.ObservableCollection<OltQueueWithNni> QueueLabels { get; private set; }

            public bool HasQueues { get { return QueueLabels.Count > 0; } }

            /// <summary>
            /// Toggling also re-raises SelectedQueueIndex and SelectedQueue, because both read
            /// differently depending on whether the port is ticked.
            /// </summary>
            public bool InUse
            {
                get { return inUse; }
                set
                {
                    if (InUse == value) return;
                    inUse = value;
                    NotifyPropertyChanged("InUse");
                    NotifyPropertyChanged("SelectedQueueIndex");
                    NotifyPropertyChanged("SelectedQueue");
                }
            }

            /// <summary>
            /// Reads -1 while unticked but keeps the stored index, so re-ticking restores the
            /// earlier choice. For example, a stored 2 with InUse false reads -1, then reads 2
            /// again once InUse is true.
            /// </summary>
            public int SelectedQueueIndex
            {
                get { return inUse ? selectedQueue : -1; }
                set
                {
                    if (SelectedQueueIndex == value) return;
                    selectedQueue = value;
                    NotifyPropertyChanged("SelectedQueueIndex");
                    NotifyPropertyChanged("SelectedQueue");
                }
            }

            /// <summary>
            /// Indexes QueueLabels with SelectedQueueIndex, so reading it on an unticked port (-1)
            /// or a port with no queues throws. The GetGroupState methods check HasQueues and InUse
            /// before reading it.
            /// </summary>
            public OltQueueWithNni SelectedQueue { get { return QueueLabels[SelectedQueueIndex]; } }
        }

        /// <summary>
        /// Queue label paired with the NNI port it maps to, for display in the port rows.
        /// </summary>
        private class OltQueueWithNni
        {
            public PcHostGui.Templates.OltQueueLabel OltQueue { get; private set; }

            public ushort NniPort { get; private set; }

            public OltQueueWithNni(PcHostGui.Templates.OltQueueLabel oltQueue, ushort nniPort)
            {
                OltQueue = oltQueue;
                NniPort = nniPort;
            }

            /// <summary>
            /// Display text shows the queue's own text followed by its NNI port, as in "(NNI-3)".
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0} (NNI-{1})", OltQueue, NniPort);
            }
        }
        #endregion Private Members
    }
}
