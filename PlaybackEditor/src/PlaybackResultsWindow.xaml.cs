/*
 * Window that lists MessagePlayback runs and tracks the most recently added one as active.
 * AddPlayback subscribes the window to that playback's captured packets. Each UDP packet becomes a
 * MessageRecord holding its time, its payload and whether it was sent to the OLT. The record is
 * then queued to the UI thread through the Dispatcher.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

using Utilities;

#region For pcap analysis
using Tamir.IPLib;
using Tamir.IPLib.Packets;
#endregion For pcap analysis

namespace PlaybackEditor
{
    /// <summary>
    /// Interaction logic for PlaybackResultsWindow.xaml
    /// </summary>
    public partial class PlaybackResultsWindow : Window
    {
        #region Properties
        public ObservableCollection<MessagePlayback> Playbacks { get; set; }
        public MessagePlayback ActivePlayback { get; set; }
        public bool IsPlaybackRunning
        {
            get
            {
                // False when there are no playbacks.
                return Playbacks.Any(p => p.IsRunning);
            }
        }
        #endregion Properties

        #region Constructors
        public PlaybackResultsWindow()
        {
            InitializeComponent();
            // Bindings in the XAML resolve against this window's own properties.
            this.DataContext = this;
            Playbacks = new ObservableCollection<MessagePlayback>();
        }
        #endregion Constructors

        public void AddPlayback(MessagePlayback playback)
        {
            playback.PacketCaptured += new SharpPcap.PacketArrivalEvent(OnPacketCaptured);
            Playbacks.Add(playback);
            // The newest playback always becomes active, replacing any earlier one.
            ActivePlayback = playback;
        }

        private void OnPacketCaptured(object sender, Packet packet)
        {
            if (packet is UDPPacket)
            {
                UDPPacket udpPacket = packet as UDPPacket;
                // okToMon is true only for datagrams addressed to the configured OLT IP; other UDP
                // traffic is still recorded, with false.
                bool okToMon = udpPacket.DestinationAddress == Settings.ConnInfo.Ethernet.OltIP;
                
                var rec = new MessageRecord(PacketFunctions.GetTime(udpPacket), PacketFunctions.GetPayload(udpPacket), okToMon);
                AddMessage(rec);
            }
        }

        /// <summary>
        /// Marshals the specified message to the GUI thread and looks up the tab of the active playback.
        /// </summary>
        /// <param name="msg">The captured message.</param>
        public void AddMessage(MessageRecord msg)
        {
            // BeginInvoke queues the work without blocking the capture thread, so ActivePlayback
            // is read when the delegate runs rather than when the packet arrived.
            Dispatcher.BeginInvoke(new Action<MessageRecord>((m) =>
                {
                    this.PlaybackTabs.ItemContainerGenerator.ContainerFromItem(ActivePlayback);
                }), msg);
        }
    }
}
