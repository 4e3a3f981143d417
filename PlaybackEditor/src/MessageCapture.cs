/*
 * Captures packets from the pcap device whose address matches a given IP, tallying each packet's
 * direction, size and time in SessionStats. AcquireDevice must find a device before Start, because
 * Start opens, filters and starts capture on Device without a null check. Start attaches both the
 * internal OnPacketCaptured handler and the caller's handler, and Stop detaches both. The first
 * packet seen after Start adds its timestamp to the requested offset to fix StartTime. Property
 * changes are raised by name so bound views update.
 */
using System.Linq;
using System.Net.NetworkInformation;

using OltCommunicationLib;
using Tamir.IPLib;
using Tamir.IPLib.Packets;
using Utilities;
using System.Windows.Forms;

namespace PlaybackEditor
{
    public class MessageCapture : NotifyPropertyChangedBase
    {
        private event SharpPcap.PacketArrivalEvent packetCaptured;

        #region Properties
        public PcapDevice Device { get; private set; }
        public SessionStats Stats { get; private set; }
        public bool FirstPacketSeen { get; private set; }
        public bool IsCapturing { get; private set; }
        public decimal StartTime { get; private set; }
        public string Filter { get; private set; }
        #endregion Properties

        #region Constructors
        public MessageCapture()
        {
            Stats = new SessionStats();
            Device = null;
            IsCapturing = false;
            StartTime = 0;
            Reset();

        }
        #endregion Constructors

       
        public bool AcquireDevice(string ipAddress)
        {
            // Picks the first device whose PcapIpAddress equals ipAddress; FirstOrDefault yields
            // null when none matches, which leads to the message box and a false return.
            Device = SharpPcap.GetAllDevices().Cast<PcapDevice>().Where(dev => (dev as PcapDevice).PcapIpAddress == ipAddress).FirstOrDefault();
            NotifyPropertyChanged("Device");
            if (Device == null)
                MessageBox.Show("Unable to acquire device for " + ipAddress);

            return Device != null;
        }

		public void Start(SharpPcap.PacketArrivalEvent packetCaptured, string filter)
        {
            Start(packetCaptured, filter, 0);
        }

		public void Start(SharpPcap.PacketArrivalEvent packetCaptured, string filter, decimal startOffset)
        {
			IsCapturing = true;
            NotifyPropertyChanged("IsCapturing");

            // Clearing FirstPacketSeen makes the first packet of this run re-base StartTime, which
            // is set to the offset just below, before capture starts.
            Reset();
            this.packetCaptured = packetCaptured;

            Filter = filter;
            StartTime = startOffset;
            NotifyPropertyChanged("StartTime");
            NotifyPropertyChanged("Filter");

            Device.PcapOpen(true);
            Device.PcapSetFilter(Filter);
            // The internal handler keeps Stats and StartTime up to date, while the caller's
            // handler receives the same packets.
            Device.PcapOnPacketArrival += new SharpPcap.PacketArrivalEvent(OnPacketCaptured);
            Device.PcapOnPacketArrival += this.packetCaptured;
            Device.PcapStartCapture();
        }

        public void Stop()
        {
            if (Device != null)
            {
                Device.PcapStopCapture();
				Device.PcapClose();
                Device.PcapOnPacketArrival -= this.packetCaptured;
                // A new delegate for the same instance method compares equal to the one added in
                // Start, so this removes that subscription.
                Device.PcapOnPacketArrival -= new SharpPcap.PacketArrivalEvent(OnPacketCaptured);
            }
            IsCapturing = false;
            NotifyPropertyChanged("IsCapturing");
        }

        public void Reset()
        {
            FirstPacketSeen = false;
            NotifyPropertyChanged("FirstPacketSeen");

            Stats.Reset();
        }

        private void OnPacketCaptured(object sender, Packet packet)
        {
            if (!FirstPacketSeen)
            {
                FirstPacketSeen = true;
                // StartTime becomes the offset plus the first packet's time, e.g. offset 2.5 and
                // packet time 100 give 102.5.
                StartTime += PacketFunctions.GetTime(packet);
                NotifyPropertyChanged("FirstPacketSeen");
                NotifyPropertyChanged("StartTime");
            }


            //record the number of packets
            bool isIrx = true;
            if (packet is IPPacket)
            {
                IPPacket ipPacket = packet as IPPacket;
                // isIrx is true only when the destination equals the configured OLT address.
                isIrx = ipPacket.DestinationAddress == Settings.ConnInfo.Ethernet.OltIP;
            }
            Stats.AddPacket(isIrx, packet.Bytes.Length, PacketFunctions.GetTime(packet));
        }
    }
}
