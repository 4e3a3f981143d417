using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Ixnedex.Host.MessageFramework;
using Ixnedex.PcHostGui.Plugin;
using OltCommunicationLib;
using PcHostGui.CustomStats;
using PcHostGui.Templates;
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.Domain_Templates;
using PcHostGui.Templates.Dest_Templates;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.ONU_Templates;
using Utilities;

namespace PcHostGui
{
    /// <summary>
    /// The main window: an MDI container with the device tree of every connection on the left,
    /// the console log at the bottom and one window per opened device.
    /// </summary>
    public class MainForm : Form
    {
        private const int OamDebugPacketMessageID = 0x8013;
        private const int GpioChangeAlertMessageID = 0x8004;

        private readonly MenuStrip menu = new MenuStrip();
        private readonly StatusStrip status = new StatusStrip();
        private readonly ToolStripStatusLabel statusLabel = new ToolStripStatusLabel();
        private readonly TreeView tree = new TreeView();
        private readonly Splitter splitterLeft = new Splitter();
        private readonly TextBox console = new TextBox();
        private readonly Splitter splitterBottom = new Splitter();
        private readonly ToolStripMenuItem mnuConnections = new ToolStripMenuItem("&Connections");
        private readonly ToolStripMenuItem mnuPlugins = new ToolStripMenuItem("&Plugins");
        private readonly System.Windows.Forms.Timer treeTimer = new System.Windows.Forms.Timer();

        private readonly List<Session> sessions = new List<Session>();
        private readonly Dictionary<DeviceTemplate, DeviceForm> deviceForms = new Dictionary<DeviceTemplate, DeviceForm>(ReferenceComparer.Instance);
        private readonly List<IPlugin> openPlugins = new List<IPlugin>();
        private int treeRefreshRequested;
        private int connectsPending;
        private bool groupsToLoad;

        public MainForm()
        {
            Text = "PC Host GUI";
            Size = new Size(1024, 768);
            IsMdiContainer = true;

            BuildMenu();

            tree.Dock = DockStyle.Left;
            tree.Width = Settings.Current.SavedLeftSplitterPos > 0 ? Settings.Current.SavedLeftSplitterPos : 280;
            tree.HideSelection = false;
            tree.AfterSelect += Tree_AfterSelect;
            splitterLeft.Dock = DockStyle.Left;

            console.Dock = DockStyle.Bottom;
            console.Height = Settings.Current.SavedBottomSplitterPos > 0 ? Settings.Current.SavedBottomSplitterPos : 150;
            console.Multiline = true;
            console.ReadOnly = true;
            console.ScrollBars = ScrollBars.Both;
            console.WordWrap = false;
            console.Font = new Font(FontFamily.GenericMonospace, 8.25f);
            splitterBottom.Dock = DockStyle.Bottom;

            status.Items.Add(statusLabel);

            // Docking goes from the last added control to the first: menu, status bar, console
            // across the bottom, then the tree on the left of what is left, then the MDI area.
            Controls.Add(splitterLeft);
            Controls.Add(tree);
            Controls.Add(splitterBottom);
            Controls.Add(console);
            Controls.Add(status);
            Controls.Add(menu);
            MainMenuStrip = menu;

            if (Settings.Current.SavedWindowWidth > 0 && Settings.Current.SavedWindowHeight > 0)
                Size = new Size(Settings.Current.SavedWindowWidth, Settings.Current.SavedWindowHeight);
            if (Settings.Current.SavedWindowMaximized)
                WindowState = FormWindowState.Maximized;

            treeTimer.Interval = 200;
            treeTimer.Tick += (s, e) =>
            {
                if (Interlocked.Exchange(ref treeRefreshRequested, 0) != 0)
                    RefreshTree();
            };
            treeTimer.Start();

            GuiDebug.LineWritten += GuiDebug_LineWritten;

            foreach (NamedConnectionInfo info in Settings.Current.Connections)
                sessions.Add(new Session(info));
            RebuildConnectionsMenu();
        }

        #region Public view of the window (used by the tests as by the menus)

        public IList<Session> Sessions
        {
            get { return sessions.AsReadOnly(); }
        }

        public TreeView DeviceTree
        {
            get { return tree; }
        }

        public string ConsoleText
        {
            get { return console.Text; }
        }

        #endregion

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ConnectAll();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel)
                return;

            Settings s = Settings.Current;
            s.SavedWindowMaximized = WindowState == FormWindowState.Maximized;
            if (WindowState == FormWindowState.Normal)
            {
                s.SavedWindowWidth = Width;
                s.SavedWindowHeight = Height;
            }
            s.SavedLeftSplitterPos = tree.Width;
            s.SavedBottomSplitterPos = console.Height;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            treeTimer.Stop();
            GuiDebug.LineWritten -= GuiDebug_LineWritten;
            if (!groupsToLoad)
                ProtectionSwitchingControl.SaveToFile();
            foreach (Session session in sessions)
                session.Disconnect();
            try
            {
                Settings.Current.Save();
            }
            catch (Exception ex)
            {
                GuiDebug.WriteLine("Settings not saved: {0}", ex.Message);
            }
            base.OnFormClosed(e);
        }

        #region Connections

        /// <summary>
        /// Connects every enabled connection that is not connected, each on its own thread; when
        /// all are done and their OLTs discovered, the protection switching groups are loaded.
        /// </summary>
        public void ConnectAll()
        {
            var toConnect = sessions.Where(s => Settings.Current.GetIsConnectionEnabled(s.ConnectionInfo) && !s.Connected).ToList();
            Interlocked.Add(ref connectsPending, toConnect.Count + 1);
            foreach (Session session in toConnect)
                Connect(session);
            ConnectFinished();
        }

        private void Connect(Session session)
        {
            Log("Connecting to {0}...", session.ConnectionInfo.GetNameOrDescription());
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    bool first = session.StateManager == null;
                    session.Connect();
                    if (first && session.StateManager != null)
                        BeginInvoke(new MethodInvoker(() => AttachSession(session)));
                    Log("Connected to {0}.", session.ConnectionInfo.GetNameOrDescription());
                }
                catch (Exception ex)
                {
                    Log("Connecting to {0} failed: {1}", session.ConnectionInfo.GetNameOrDescription(), ex.Message);
                }
                finally
                {
                    RequestTreeRefresh();
                    if (IsHandleCreated)
                        BeginInvoke(new MethodInvoker(ConnectFinished));
                }
            });
        }

        private void ConnectFinished()
        {
            if (Interlocked.Decrement(ref connectsPending) != 0)
                return;
            groupsToLoad = true;
            LoadGroupsOnceDiscovered();
            NotifyPluginsOfConnections();
            RebuildConnectionsMenu();
        }

        /// <summary>
        /// The groups read their OLTs' number of EPON ports, so they are loaded once every
        /// connected session's OLT is discovered; until then closing leaves their file as it is.
        /// </summary>
        private void LoadGroupsOnceDiscovered()
        {
            var connected = sessions.Where(s => s.Connected).ToList();
            if (!groupsToLoad || connected.Any(s => s.Olt.State != OltTemplate.States.Discovered))
                return;
            groupsToLoad = false;
            ProtectionSwitchingControl.LoadFromFile(connected);
        }

        /// <summary>
        /// Follows a session whose state manager has just been created.
        /// </summary>
        private void AttachSession(Session session)
        {
            StateManager sm = session.StateManager;
            sm.DeviceAdded += (s, e) => { RequestTreeRefresh(); LogDeviceAdded(e.Device); };
            sm.DeviceRemoved += (s, e) => { RequestTreeRefresh(); CloseDeviceForms(e.Device); };
            sm.DeviceStateChanged += (s, e) => { RequestTreeRefresh(); if (e.Device == session.Olt) BeginInvoke(new MethodInvoker(LoadGroupsOnceDiscovered)); };
            sm.DeviceAlarmSet += (s, e) => LogAlarm(e.Label, e.Alarm.ToString(), true);
            sm.DeviceAlarmCleared += (s, e) => LogAlarm(e.Label, e.Alarm.ToString(), false);
            sm.DeviceStatisticAlarmSet += (s, e) => LogAlarm(e.Label, "Statistic " + e.StatID.Group + "/" + e.StatID.Element, true);
            sm.DeviceStatisticAlarmCleared += (s, e) => LogAlarm(e.Label, "Statistic " + e.StatID.Group + "/" + e.StatID.Element, false);
            sm.Logs.GpioChangeLog.EntryAdded += (s, e) =>
            {
                if (Settings.Current.LogGpioChangeAlerts)
                    Log("GPIO {0} changed to {1}", e.Item.GpioPort, e.Item.Value ? 1 : 0);
            };
            sm.Logs.UnallowedLinkRegistrationLog.EntryAdded += (s, e) => Log("Link {0} is not allowed to register", e.Item.LinkMac);
            sm.Logs.IPv4BindLog.EntryAdded += (s, e) => Log("IPv4 bind: {0} {1} on link {2}", e.Item.IPAddress, e.Item.ClientMac, e.Item.LinkMac);
            sm.Logs.IPv4UnbindLog.EntryAdded += (s, e) => Log("IPv4 unbind: {0} {1} on link {2}", e.Item.IPAddress, e.Item.ClientMac, e.Item.LinkMac);
            sm.Logs.HostCopiedFrameLog.EntryAdded += (s, e) => Log("Frame copied to host from {0} ({1} bytes)", e.Item.Entity.GetFullLabel(), e.Item.Frame.Length);

            Templates.OltConnection conn = session.Connection;
            conn.AutonomousMessageSeen += (s, e) => LogMessage("AUTO", e.Message.MessageID, null);
            conn.BytesTransmittedRaw += (s, e) => LogRaw("TX", e.Bytes);
            conn.BytesReceivedRaw += (s, e) => LogRaw("RX", e.Bytes);
            session.BatchChangesStarted += (s, e) => BeginInvoke(new MethodInvoker(() => LockSessionForms(session, true)));
            session.BatchChangesEnded += (s, e) => BeginInvoke(new MethodInvoker(() => LockSessionForms(session, false)));
            RequestTreeRefresh();
        }

        private void Disconnect(Session session)
        {
            foreach (DeviceForm form in deviceForms.Values.Where(f => f.Session == session).ToList())
                form.Close();
            session.Disconnect();
            Log("Disconnected from {0}.", session.ConnectionInfo.GetNameOrDescription());
            RequestTreeRefresh();
            NotifyPluginsOfConnections();
        }

        /// <summary>
        /// Adds a connection to the settings and connects it.
        /// </summary>
        public void AddConnection(NamedConnectionInfo info)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => AddConnection(info)));
                return;
            }
            Settings.Current.AddConnection(info);
            Settings.Current.Save();
            var session = new Session(info);
            sessions.Add(session);
            RebuildConnectionsMenu();
            Interlocked.Increment(ref connectsPending);
            Connect(session);
        }

        /// <summary>
        /// Disconnects and forgets the connections to an OLT address.
        /// </summary>
        public void RemoveConnection(IpAddress oltIP)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => RemoveConnection(oltIP)));
                return;
            }
            foreach (Session session in sessions.Where(s => s.ConnectionInfo.Ethernet.OltIP.Equals(oltIP)).ToList())
            {
                Disconnect(session);
                sessions.Remove(session);
                Settings.Current.RemoveConnection(session.ConnectionInfo);
            }
            Settings.Current.Save();
            RebuildConnectionsMenu();
        }

        private void RebuildConnectionsMenu()
        {
            mnuConnections.DropDownItems.Clear();
            foreach (Session session in sessions)
            {
                Session s = session;
                var item = new ToolStripMenuItem(s.ConnectionInfo.GetNameOrDescription());
                item.DropDownItems.Add(s.Connected ? "Disconnect" : "Connect", null, (o, e) =>
                {
                    if (s.Connected)
                    {
                        Disconnect(s);
                    }
                    else
                    {
                        Settings.Current.SetIsConnectionEnabled(s.ConnectionInfo, true);
                        Interlocked.Increment(ref connectsPending);
                        Connect(s);
                    }
                    RebuildConnectionsMenu();
                });
                var enabled = new ToolStripMenuItem("Enabled") { Checked = Settings.Current.GetIsConnectionEnabled(s.ConnectionInfo) };
                enabled.Click += (o, e) => { Settings.Current.ToggleIsConnectionEnabled(s.ConnectionInfo); Settings.Current.Save(); RebuildConnectionsMenu(); };
                item.DropDownItems.Add(enabled);
                item.DropDownItems.Add("Remove", null, (o, e) => RemoveConnection(s.ConnectionInfo.Ethernet.OltIP));
                mnuConnections.DropDownItems.Add(item);
            }
            mnuConnections.DropDownItems.Add(new ToolStripSeparator());
            mnuConnections.DropDownItems.Add("&Add Connection...", null, (o, e) => RunGuarded(AddConnectionWithWindow));
            mnuConnections.DropDownItems.Add("Connect &All", null, (o, e) => ConnectAll());
        }

        /// <summary>
        /// The connection editor is a WPF window (not available under Mono).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddConnectionWithWindow()
        {
            var window = new SharedControls.ConnectionSetupWindow();
            if (window.ShowDialog() == true)
                AddConnection(window.NamedConnectionInfo);
        }

        private void LockSessionForms(Session session, bool locked)
        {
            foreach (DeviceForm form in deviceForms.Values.Where(f => f.Session == session))
            {
                if (locked && !InputLocker.Locked(form))
                    InputLocker.Lock(form);
                else if (!locked && InputLocker.Locked(form))
                    InputLocker.Unlock(form);
            }
            statusLabel.Text = locked ? "Applying changes to " + session.ConnectionInfo.GetNameOrDescription() + "..." : "";
        }

        #endregion

        #region Device tree

        public void RequestTreeRefresh()
        {
            Interlocked.Exchange(ref treeRefreshRequested, 1);
        }

        /// <summary>
        /// Rebuilds the tree from the sessions' templates, keeping which nodes are expanded and
        /// selected.
        /// </summary>
        public void RefreshTree()
        {
            var expanded = new HashSet<object>(ReferenceComparer.Instance);
            CollectExpanded(tree.Nodes, expanded);
            object selected = tree.SelectedNode == null ? null : NodeKey(tree.SelectedNode);

            tree.BeginUpdate();
            tree.AfterSelect -= Tree_AfterSelect;
            tree.Nodes.Clear();
            foreach (Session session in sessions)
                tree.Nodes.Add(BuildSessionNode(session));
            RestoreExpanded(tree.Nodes, expanded, selected);
            tree.AfterSelect += Tree_AfterSelect;
            tree.EndUpdate();
        }

        private static object NodeKey(TreeNode node)
        {
            if (node.Tag != null)
                return node.Tag;
            return (node.Parent == null ? "" : ReferenceComparer.Instance.GetHashCode(NodeKey(node.Parent)).ToString()) + "/" + node.Name;
        }

        private static void CollectExpanded(TreeNodeCollection nodes, HashSet<object> expanded)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.IsExpanded)
                    expanded.Add(NodeKey(node));
                CollectExpanded(node.Nodes, expanded);
            }
        }

        private void RestoreExpanded(TreeNodeCollection nodes, HashSet<object> expanded, object selected)
        {
            foreach (TreeNode node in nodes)
            {
                object key = NodeKey(node);
                // New devices open up so that they can be seen.
                if (expanded.Count == 0 || expanded.Contains(key) || node.Tag is Session || node.Tag is OltTemplate)
                    node.Expand();
                if (selected != null && ReferenceComparer.Instance.Equals(key, selected))
                    tree.SelectedNode = node;
                RestoreExpanded(node.Nodes, expanded, selected);
            }
        }

        private static TreeNode Folder(string name)
        {
            return new TreeNode(name) { Name = name };
        }

        private static TreeNode DeviceNode(string text, DeviceTemplate device)
        {
            return new TreeNode(text) { Tag = device, Name = text };
        }

        private TreeNode BuildSessionNode(Session session)
        {
            // The state manager changes the device lists on its own thread: the tree is built from copies.
            var node = new TreeNode(session.ConnectionInfo.GetNameOrDescription() + (session.Connected ? "" : " (not connected)"))
            {
                Tag = session
            };
            OltTemplate olt = session.Olt;
            if (olt == null || !session.Connected)
                return node;

            TreeNode oltNode = DeviceNode(string.Format("{0} ({1})", olt.GetLabelString(), olt.State), olt);
            node.Nodes.Add(oltNode);

            TreeNode ports = Folder("Ports");
            foreach (OltPortTemplate port in olt.Ports.ToArray())
                ports.Nodes.Add(DeviceNode(port.PortLabel.ToOltString(), port));
            oltNode.Nodes.Add(ports);

            TreeNode onus = Folder("ONUs");
            foreach (OnuTemplate onu in olt.GetAllOnus().ToArray())
            {
                TreeNode onuNode = DeviceNode(string.Format("{0} ({1})", onu.GetLabelString(), onu.State), onu);
                foreach (LinkTemplate link in onu.GetAllLinks().ToArray())
                    onuNode.Nodes.Add(DeviceNode(string.Format("{0} ({1})", link.GetLabelString(), link.State), link));
                TreeNode onuPorts = Folder("Ports");
                foreach (OnuPortTemplate port in onu.Ports.ToArray())
                    onuPorts.Nodes.Add(DeviceNode(string.Format("{0}-{1}", port.PortType == Ixnedex.Utils.Internal.PortType.Epon ? "EPON" : "UNI", port.PortNum), port));
                if (onuPorts.Nodes.Count > 0)
                    onuNode.Nodes.Add(onuPorts);
                onus.Nodes.Add(onuNode);
            }
            oltNode.Nodes.Add(onus);

            List<LinkTemplate> unassociated = olt.GetUnassociatedLinks();
            if (unassociated.Count > 0)
            {
                TreeNode links = Folder("Unassociated Links");
                foreach (LinkTemplate link in unassociated)
                    links.Nodes.Add(DeviceNode(string.Format("{0} ({1})", link.GetLabelString(), link.State), link));
                oltNode.Nodes.Add(links);
            }

            TreeNode domains = Folder("Domains");
            foreach (DomainTemplate domain in olt.GetAllDomains().ToArray())
            {
                TreeNode domainNode = DeviceNode(domain.GetLabelString(), domain);
                foreach (DestTemplate dest in domain.GetAllDests().ToArray())
                    domainNode.Nodes.Add(DeviceNode(dest.GetLabelString(), dest));
                domains.Nodes.Add(domainNode);
            }
            oltNode.Nodes.Add(domains);

            return node;
        }

        private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var device = e.Node.Tag as DeviceTemplate;
            Session session = GetSession(e.Node);
            if (device != null && session != null && session.Connected)
                OpenDevice(session, device);
        }

        private static Session GetSession(TreeNode node)
        {
            while (node != null && !(node.Tag is Session))
                node = node.Parent;
            return node == null ? null : (Session)node.Tag;
        }

        private Session GetSession(DeviceTemplate device)
        {
            FirstClassDeviceTemplate firstClass = device as FirstClassDeviceTemplate ?? device.FirstClassDevice;
            OltTemplate olt = firstClass.Olt;
            return sessions.FirstOrDefault(s => s.Olt == olt);
        }

        /// <summary>
        /// Shows the window of the device (opening it when it is not open).
        /// </summary>
        public DeviceForm OpenDevice(Session session, DeviceTemplate device)
        {
            DeviceForm form;
            if (!deviceForms.TryGetValue(device, out form))
            {
                form = new DeviceForm(session, device);
                form.MdiParent = this;
                form.NavigateToTemplateDesired += (s, e) => NavigateTo(e.Item);
                form.FormClosed += (s, e) => deviceForms.Remove(device);
                deviceForms[device] = form;
                form.Show();
            }
            else
            {
                form.Activate();
            }
            return form;
        }

        /// <summary>
        /// Opens the window of the device a template belongs to, on that template's tab.
        /// </summary>
        public void NavigateTo(DeviceTemplate template)
        {
            DeviceTemplate device = template.Parent as DeviceTemplate ?? template;
            if (template is FirstClassDeviceTemplate)
                device = template;
            Session session = GetSession(device);
            if (session == null)
                return;
            DeviceForm form = OpenDevice(session, device);
            if (device != template)
                form.SelectSetting(template);
        }

        private void CloseDeviceForms(FirstClassDeviceTemplate device)
        {
            BeginInvoke(new MethodInvoker(() =>
            {
                foreach (var pair in deviceForms.Where(p => p.Key == device || p.Key.FirstClassDevice == device).ToList())
                    pair.Value.Close();
            }));
        }

        #endregion

        #region Menu

        private void BuildMenu()
        {
            var mnuFile = new ToolStripMenuItem("&File");
            mnuFile.DropDownItems.Add("&Save System...", null, (s, e) => WithStateManager(sm => RunGuarded(() => ShowSaveSystem(sm))));
            mnuFile.DropDownItems.Add("&Load System...", null, (s, e) => WithStateManager(sm => RunGuarded(() => ShowLoadSystem(sm))));
            mnuFile.DropDownItems.Add(new ToolStripSeparator());
            mnuFile.DropDownItems.Add("&Export Device Profile...", null, (s, e) => RunGuarded(ExportDeviceProfile));
            mnuFile.DropDownItems.Add("&Import Device Profile...", null, (s, e) => RunGuarded(ImportDeviceProfile));
            mnuFile.DropDownItems.Add(new ToolStripSeparator());
            mnuFile.DropDownItems.Add("E&xit", null, (s, e) => Close());

            var mnuDevice = new ToolStripMenuItem("&Device");
            mnuDevice.DropDownItems.Add("&Rediscover OLT", null, (s, e) => WithStateManager(sm => sm.RediscoverOlt()));
            mnuDevice.DropDownItems.Add("Reset &OLT", null, (s, e) => WithStateManager(sm => RunGuarded(sm.ResetOlt)));
            mnuDevice.DropDownItems.Add("Reset O&NU", null, (s, e) => RunGuarded(ResetSelectedOnu));

            var mnuTools = new ToolStripMenuItem("&Tools");
            mnuTools.DropDownItems.Add("&Settings...", null, (s, e) => ShowSettings());
            mnuTools.DropDownItems.Add("&Message Buffer...", null, (s, e) => WithStateManager(sm => ShowMessageBuffer(sm.Olt)));
            mnuTools.DropDownItems.Add("&Custom Statistics...", null, (s, e) => ShowCustomStats());
            mnuTools.DropDownItems.Add("&Firmware Upgrade...", null, (s, e) => ShowFirmwareUpgrade());
            mnuTools.DropDownItems.Add(new ToolStripSeparator());
            mnuTools.DropDownItems.Add("Clear &Console", null, (s, e) => console.Clear());

            mnuPlugins.DropDownOpening += (s, e) => RebuildPluginsMenu();
            mnuPlugins.DropDownItems.Add("(none)");

            var mnuWindow = new ToolStripMenuItem("&Window");
            mnuWindow.DropDownItems.Add("&Cascade", null, (s, e) => LayoutMdi(MdiLayout.Cascade));
            mnuWindow.DropDownItems.Add("Tile &Horizontal", null, (s, e) => LayoutMdi(MdiLayout.TileHorizontal));
            menu.MdiWindowListItem = mnuWindow;

            menu.Items.AddRange(new ToolStripItem[] { mnuFile, mnuConnections, mnuDevice, mnuTools, mnuPlugins, mnuWindow });
        }

        private void RunGuarded(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ExceptionDialog.ShowDialog(this, ex);
            }
        }

        /// <summary>
        /// The session of the selected tree node (or the only connected one).
        /// </summary>
        public Session SelectedSession
        {
            get
            {
                Session session = GetSession(tree.SelectedNode);
                if (session == null)
                {
                    var connected = sessions.Where(s => s.Connected).ToList();
                    if (connected.Count == 1)
                        session = connected[0];
                }
                return session;
            }
        }

        private void WithStateManager(Action<StateManager> action)
        {
            Session session = SelectedSession;
            if (session == null || !session.Connected)
            {
                MessageBox.Show(this, "Select a connected OLT first.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            action(session.StateManager);
        }

        private void ResetSelectedOnu()
        {
            var onu = (tree.SelectedNode == null ? null : tree.SelectedNode.Tag) as OnuTemplate;
            Session session = GetSession(tree.SelectedNode);
            if (onu == null || session == null || !session.Connected)
            {
                MessageBox.Show(this, "Select an ONU first.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            session.StateManager.ResetOnu(onu);
        }

        /// <summary>
        /// Edits the settings; OK saves settings.ini and hands the timeouts to the connections.
        /// </summary>
        public void ShowSettings()
        {
            using (var dialog = new SettingsDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            ApplySettings();
        }

        /// <summary>
        /// Stores and uses the current settings.
        /// </summary>
        public void ApplySettings()
        {
            Settings.Current.Save();
            Program.ApplyTemplateSettings();
            foreach (Session session in sessions)
                session.ApplyOltConnectionSettings();
            RequestTreeRefresh();
        }

        public MessageBufferForm ShowMessageBuffer(OltTemplate olt)
        {
            var form = new MessageBufferForm(olt);
            form.MdiParent = this;
            form.Show();
            return form;
        }

        public CustomStatsForm ShowCustomStats()
        {
            var form = new CustomStatsForm(() => sessions.Where(s => s.Connected).Select(s => s.Olt).ToList());
            form.MdiParent = this;
            form.Show();
            return form;
        }

        /// <summary>
        /// The firmware upgrade of the connected OLTs and their ONUs; its refresh reads the network again.
        /// </summary>
        public SharedControls.FirmwareUpgrade.FirmwareUpgradeControl ShowFirmwareUpgrade()
        {
            var upgrade = new SharedControls.FirmwareUpgrade.FirmwareUpgradeControl { Dock = DockStyle.Fill };
            upgrade.FirmwareFileGetter = new SharedControls.FirmwareUpgrade.IxnedexFirmwareFileGetter();
            upgrade.NetworkMap = PcHostGuiCommon.GetNetworkMap(sessions.Where(s => s.Connected));
            upgrade.RefreshNetworkRequested += (s, e) => upgrade.NetworkMap = PcHostGuiCommon.GetNetworkMap(sessions.Where(c => c.Connected));
            var form = new Form { Text = "Firmware Upgrade", Size = new Size(800, 500), MdiParent = this };
            form.Controls.Add(upgrade);
            form.Show();
            return upgrade;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowSaveSystem(StateManager sm)
        {
            new SaveSystemWindow(sm).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowLoadSystem(StateManager sm)
        {
            using (var dialog = new OpenFileDialog { Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*", FileName = SaveSystemWindow.GetLastFile() })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    SystemSaverProgressWindow.GetImporter(sm, dialog.FileName, true, true).Show();
            }
        }

        private FirstClassDeviceTemplate SelectedFirstClassDevice
        {
            get
            {
                object tag = tree.SelectedNode == null ? null : tree.SelectedNode.Tag;
                var device = tag as FirstClassDeviceTemplate;
                if (device == null && tag is DeviceTemplate)
                    device = ((DeviceTemplate)tag).FirstClassDevice;
                return device;
            }
        }

        private void ExportDeviceProfile()
        {
            FirstClassDeviceTemplate device = SelectedFirstClassDevice;
            if (device == null)
                return;
            if (!Directory.Exists(ImportExportEngine.NetworkSavesFolder))
                Directory.CreateDirectory(ImportExportEngine.NetworkSavesFolder);
            using (var dialog = new SaveFileDialog { Filter = "XML files (*.xml)|*.xml", InitialDirectory = ImportExportEngine.NetworkSavesFolder, FileName = device.GetIDString().Replace(':', '-') + ".xml" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    ExportDeviceProfile(device, dialog.FileName);
            }
        }

        /// <summary>
        /// Writes every setting of the device (read from the device where never read) to a file.
        /// </summary>
        public List<DeviceTemplate> ExportDeviceProfile(FirstClassDeviceTemplate device, string fileName)
        {
            var profile = new ImportExportProfile();
            profile.LoadAllFromDevice(device);
            BatchOperationEngine.RevertAll(device, profile);
            var saved = ImportExportEngine.Export(device, profile, fileName);
            Log("Exported {0} settings of {1} to {2}", saved.Count, device.GetLabelString(), fileName);
            return saved;
        }

        private void ImportDeviceProfile()
        {
            FirstClassDeviceTemplate device = SelectedFirstClassDevice;
            if (device == null)
                return;
            using (var dialog = new OpenFileDialog { Filter = "XML files (*.xml)|*.xml", InitialDirectory = ImportExportEngine.NetworkSavesFolder })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    ImportDeviceProfile(device, dialog.FileName);
            }
        }

        /// <summary>
        /// Loads a profile file into the device's settings and applies the settings it changed.
        /// </summary>
        public List<DeviceTemplate> ImportDeviceProfile(FirstClassDeviceTemplate device, string fileName)
        {
            var profile = new ImportExportProfile();
            profile.LoadAllFromDevice(device);
            var loaded = ImportExportEngine.Import(device, profile, fileName);
            BatchOperationEngine.ApplyAll(loaded);
            Log("Imported {0} settings of {1} from {2}", loaded.Count, device.GetLabelString(), fileName);
            return loaded;
        }

        #endregion

        #region Plugins

        private void RebuildPluginsMenu()
        {
            mnuPlugins.DropDownItems.Clear();
            IList<IPlugin> plugins;
            try
            {
                plugins = PluginHost.GetAllPlugins();
            }
            catch (Exception ex)
            {
                Log("Plugins could not be loaded: {0}", ex.Message);
                plugins = new IPlugin[0];
            }
            foreach (IPlugin plugin in plugins)
            {
                IPlugin p = plugin;
                mnuPlugins.DropDownItems.Add(p.Name, null, (s, e) => RunGuarded(() => OpenPlugin(p))).ToolTipText = p.Description;
            }
            if (plugins.Count == 0)
                mnuPlugins.DropDownItems.Add("(none)").Enabled = false;
        }

        /// <summary>
        /// What the plugins get: the sessions and the actions on the connection list.
        /// </summary>
        public IConnectionData GetPluginConnectionData()
        {
            return new PluginConnectionData(sessions, new PluginGlobalActions(AddConnection, RemoveConnection));
        }

        public void OpenPlugin(IPlugin plugin)
        {
            plugin.OnOpen(this, GetPluginConnectionData());
            if (!openPlugins.Contains(plugin))
                openPlugins.Add(plugin);
        }

        private void NotifyPluginsOfConnections()
        {
            foreach (IPlugin plugin in openPlugins.Where(p => p.IsOpen).ToList())
            {
                try
                {
                    plugin.OnConnectionDataChanged(GetPluginConnectionData());
                }
                catch (Exception ex)
                {
                    Log("Plugin {0}: {1}", plugin.Name, ex.Message);
                }
            }
        }

        #endregion

        #region Console

        /// <summary>
        /// Adds a line to the console (from any thread).
        /// </summary>
        public void Log(string format, params object[] args)
        {
            string line = args.Length == 0 ? format : string.Format(format, args);
            if (Settings.Current.ShowTimestamps)
                line = DateTime.Now.ToString("HH:mm:ss.fff ") + line;

            if (!IsHandleCreated || IsDisposed)
            {
                AppendLine(line);
                return;
            }
            try
            {
                BeginInvoke(new MethodInvoker(() => AppendLine(line)));
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void AppendLine(string line)
        {
            console.AppendText(line + Environment.NewLine);
            int capacity = Settings.Current.BufferCapacity;
            if (capacity > 0 && console.Lines.Length > capacity + 1)
            {
                console.Text = console.Text.Substring(console.GetFirstCharIndexFromLine(console.Lines.Length - 1 - capacity));
                console.SelectionStart = console.TextLength;
                console.ScrollToCaret();
            }
        }

        private void GuiDebug_LineWritten(object sender, LogEventArgs e)
        {
            Log(e.Message);
        }

        private bool IsSuppressed(ushort messageID)
        {
            if (Settings.Current.SupressedMessageIDs.Contains(messageID))
                return true;
            if (messageID == OamDebugPacketMessageID && !Settings.Current.LogOamDebugMessages)
                return true;
            if (messageID == GpioChangeAlertMessageID && !Settings.Current.LogGpioChangeAlerts)
                return true;
            return false;
        }

        private void LogMessage(string direction, ushort messageID, byte[] bytes)
        {
            if (IsSuppressed(messageID))
                return;
            string name = PcHostGuiCommon.GetHostMessageName(messageID) ?? "Unknown message";
            if (bytes == null)
                Log("{0} {1} (0x{2:X4})", direction, name, messageID);
            else
                Log("{0} {1} (0x{2:X4}), {3} bytes", direction, name, messageID, bytes.Length);
        }

        /// <summary>
        /// Requests and responses; autonomous messages are logged when they are decoded.
        /// </summary>
        private void LogRaw(string direction, byte[] bytes)
        {
            if (bytes == null || bytes.Length < 2)
                return;
            ushort messageID = (ushort)((bytes[0] << 8) | bytes[1]);
            if (messageID >= 0x8000)
                return;
            LogMessage(direction, messageID, bytes);
        }

        private void LogDeviceAdded(FirstClassDeviceTemplate device)
        {
            if (device is LinkTemplate)
                Log("Link {0} registered", device.Label.Mac);
            else if (device is OnuTemplate)
                Log("ONU {0} discovered", device.Label.Mac);
        }

        private void LogAlarm(Templates.TaggedLabel entity, string alarm, bool set)
        {
            if (Settings.Current.LogAutoAlarms)
                Log("Alarm {0} {1} on {2}", alarm, set ? "raised" : "cleared", entity.GetFullLabel());
        }

        #endregion

        /// <summary>
        /// Templates compare by value (ExtensibleObject), and their values change; the window
        /// tells devices apart by reference. Strings (folder keys) still compare by value.
        /// </summary>
        private class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object x, object y)
            {
                if (x is string || y is string)
                    return string.Equals(x as string, y as string);
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                if (obj is string)
                    return obj.GetHashCode();
                return RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
