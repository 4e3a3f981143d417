/*
 * Captures OAM debug frames for one link and shows them in a filterable log. On construction the
 * window switches host OAM debugging on for the link MAC and subscribes to the connection's
 * autonomous messages. Frames from that MAC become MessageEntry objects, which are appended to
 * allEntries and, if they pass the filter tree, to filteredEntries, the collection bound to the
 * log list; entryLock guards both lists. Filter enable states are read from an XML file beside the
 * executable at startup and written back on close, and closing also switches debugging off and
 * unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Ixnedex.Host.Messages.Oam.Structures;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Resources.Common;
using Ixnedex.Utils.Internal;
using Ixnedex.Utils.SettingsSavers;
using Utilities;
using OltCommunicationLib;
using SharedControls.MessageMutator;


namespace SharedControls.OamDebug
{
    /// <summary>
    /// Interaction logic for OamDebugMainWindow.xaml
    /// </summary>
    public partial class OamDebugMainWindow : Window
    {

        #region Properties

        public OltCommunication OltComm { get; private set; }

        public MacAddress LinkMac { get; private set; }

        public NetworkMapOlt Olt { get; private set; }

        #endregion Properties

        #region Fields

        private const string FiltersRootNode = "Filters";
        private static readonly string FiltersSettingsFile = Path.Combine(FileFinder.ExecutablePath.DirectoryName, "OamDebugFilters.config"); 

        /// <summary>
        /// Holds every captured entry, whether it passed the filter or not, so the filtered view
        /// can be rebuilt when the filters change.
        /// </summary>
        private readonly List<MessageEntry> allEntries = new List<MessageEntry>();
        private SuspendableObservableCollection<MessageEntry> filteredEntries = new SuspendableObservableCollection<MessageEntry>();
        private readonly object entryLock = new object();
        private readonly SaveToXml<string> filterSaver = new SaveToXml<string>(FiltersSettingsFile, "Filters");

        #endregion Fields

        #region Constructors

        public OamDebugMainWindow(OltCommunication oltComm, MacAddress linkMac, NetworkMapOlt olt)
        {
            OltComm = oltComm;
            LinkMac = linkMac;
            Olt = olt;
            // Controls must exist before the editor and list are configured. The list is bound
            // before listening starts so that the first frames have somewhere to appear.
            InitializeComponent();
            Title = "OAM Debug: " + linkMac;
            Icon = Icons.Magnifier;
            msgEditor.MessageManagement = GlobalMessageManagement.Oam;
            lstLog.ItemsSource = filteredEntries;
            LoadFilters();
            StartListening();
        }

        #endregion Constructors

        #region Methods

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Filters are saved while the tree still holds its nodes. Unsubscribing stops frames
            // from arriving for a window that has already closed.
            SaveFilters();
            StopListening();
        }

        private void LoadFilters()
        {
            filterSaver.Load();
            filterTree.GetFilterNodes().ForEach(LoadFilters);

        }

        /// <summary>
        /// A node stored as disabled is switched off and its children are not visited, so they keep
        /// their default state. This matches SaveFilters, which writes nothing for the children of
        /// a disabled node.
        /// </summary>
        private void LoadFilters(OamDebugFilterNode node)
        {
            string val = filterSaver.GetSetting(node.GetFullPathID(), string.Empty);
            if (val == "disabled")
            {
                node.IsEnabled = false;
                return;
            }
            node.Children.ForEach(LoadFilters);
        }

        private void SaveFilters()
        {
            filterTree.GetFilterNodes().ForEach(SaveFilters);
            filterSaver.Save();
        }

        private void SaveFilters(OamDebugFilterNode node)
        {
            if (node.IsEnabled == false)
            {
                filterSaver.SetSetting(node.GetFullPathID(), "disabled");
                return;
            }
            // Writing an empty value for an enabled node clears any earlier disabled mark, so
            // re-enabled nodes stay enabled on the next load.
            filterSaver.SetSetting(node.GetFullPathID(), string.Empty);
            node.Children.ForEach(SaveFilters);
        }

        private void StartListening()
        {
            // The reply is cast to SendRawMessageResponse. On failure the user is told, but the
            // handler is still attached.
            var response = (SendRawMessageResponse)new SetHostOamDebugRequest(LinkMac, true).TrySend(OltComm);
            if (response.IsSuccess == false)
            {
                MessageBox.Show("Error setting Host OAM Debug on link!");
            }
            OltComm.AutonomousMessageReceived += OltCommAutonomousMessageReceived;
        }

        private void StopListening()
        {
            // The result of the request that switches debugging off is not checked.
            new SetHostOamDebugRequest(LinkMac, false).TrySend(OltComm);
            OltComm.AutonomousMessageReceived -= OltCommAutonomousMessageReceived;
        }

        private void OltCommAutonomousMessageReceived(object sender, AutonomousMessageEventArgs e)
        {
            if (!(e.Message is OamDebugPacketMessage)) return;
            OamDebugPacketMessage msg = e.Message as OamDebugPacketMessage;
            if(msg.Source.Equals(LinkMac))
                AddEntry(new TimeSpan(msg.TimeStampNs / 100), msg.Frame.ToArray());
        }

        private void LogSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            MessageEntry entry = lstLog.SelectedItem as MessageEntry;
            // Entries whose bytes failed to parse have no packet, so the field editor is cleared,
            // but their raw bytes are still shown in the hex view below.
            if (entry == null || entry.Packet == null) msgEditor.ClearSelection();
            else msgEditor.SetStructure(entry.Packet);
            if (entry == null) hexMain.Value = new byte[0];
            else hexMain.Value = entry.Bytes;
        }

        private void ClearLogClicked(object sender, RoutedEventArgs e)
        {
            lock (entryLock)
            {
                allEntries.Clear();
                filteredEntries.Clear();
            }
        }
        
        private void EditorSelectedFieldBytesChanged(object sender, SimpleEventArgs<SelectedByteRange> e)
        {
            // Highlights in the hex view the bytes of the field selected in the editor.
            hexMain.Select(e.Item.Start, e.Item.Width);
        }

        private void AddEntry(TimeSpan timeSpan, byte[] bytes)
        {
            // The frame is parsed on the calling thread before the entry is handed to the UI
            // thread, and Dispatcher.Invoke blocks until the entry has been added.
            var entry = new MessageEntry(timeSpan, bytes, Olt);
            Dispatcher.Invoke(new Action(() =>
            {
                lock (entryLock)
                {
                    allEntries.Add(entry);
                    // Unparsed entries bypass the filter, so parse failures always appear in the
                    // log.
                    if (entry.Packet == null || OamDebugFilterNode.ShouldBeShown(GlobalMessageManagement.Oam, filterTree.GetFilterNodes(), entry.Packet))
                        filteredEntries.Add(entry);
                }
            }));
        }

        private void FilterTreeNodesChanged(object sender, EventArgs e)
        {
            // The lock is held while the UI thread rebuilds the view.
            lock(entryLock)
                Dispatcher.Invoke(new Action(FilterEntries));
        }

        private void FilterEntries()
        {
            // Change events are suspended so that the bound list is notified once after the
            // rebuild instead of once per entry. The filter nodes are copied to a list once and
            // reused for every entry.
            filteredEntries.SuspendChangeEvents();
            filteredEntries.Clear();
            List<OamDebugFilterNode> nodes = filterTree.GetFilterNodes().ToList();
            foreach (MessageEntry entry in allEntries)
                if (entry.Packet == null || OamDebugFilterNode.ShouldBeShown(GlobalMessageManagement.Oam, nodes, entry.Packet))
                    filteredEntries.Add(entry);
            filteredEntries.ResumeChangeEvents();
        }
        #endregion Methods

        #region Internal Types

        /// <summary>
        /// One captured frame: its raw bytes, its timestamp, the OLT used to tell its direction,
        /// and the parsed PDU, or null if unpacking threw.
        /// </summary>
        private class MessageEntry
        {
            #region Properties

            public TimeSpan TimeStamp { get; private set; }

            public byte[] Bytes { get; private set; }

            public OamPduBase Packet { get; private set; }

            public NetworkMapOlt Olt { get; private set; }

            public string Direction
            {
                get
                {
                    // The null check comes first because IsDownstream reads Packet.
                    if (Packet == null)
                        return "Parse Failure";
                    if (IsDownstream)
                        return "Downstream (OLT to ONU)";
                    return "Upstream (ONU to OLT)";
                }   
            }

            public bool IsDownstream
            {
                get
                {
                    // A packet counts as downstream when its source address equals the OLT MAC
                    // plus the port number of any of the OLT's EPON ports; for example, port 2
                    // matches Mac + 2.
                    return Olt.Epons.Any(e => Packet.SA.Equals(Olt.Mac + (int)e.EponPort));
                }
            }
            
            #endregion Properties

            #region Constructors

            public MessageEntry(TimeSpan timeStamp, byte[] bytes, NetworkMapOlt olt)
            {
                TimeStamp = timeStamp;
                Bytes = bytes;
                Olt = olt;
                // The frame bytes are read big-endian, and any unpack error leaves Packet null
                // instead of throwing.
                BigEndianBinaryReader reader = new BigEndianBinaryReader(new MemoryStream(bytes));
                try
                {
                    Packet = OamPduBase.StaticUnpack(reader);
                }
                catch
                {
                    Packet = null;
                }
                
            }

            #endregion Constructors
        }
        
        #endregion Internal Types
    }
}
