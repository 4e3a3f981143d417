// Stand-in for the old Tamir.IPLib capture library: the packet types PlaybackEditor reads.
// Frames are decoded by PacketDotNet (NuGet).
using Utilities;
using Dot = PacketDotNet;
using Pcap6 = SharpPcap;

namespace Tamir.IPLib.Packets
{
    /// <summary>
    /// Capture time of a packet: whole seconds since the epoch and the microseconds past them.
    /// </summary>
    public class Timeval
    {
        public long Seconds { get; private set; }
        public long MicroSeconds { get; private set; }

        public Timeval(long seconds, long microSeconds)
        {
            Seconds = seconds;
            MicroSeconds = microSeconds;
        }
    }

    /// <summary>
    /// A captured frame: all of its bytes and when it was captured.
    /// </summary>
    public class Packet
    {
        public byte[] Bytes { get; private set; }
        public Timeval Timeval { get; private set; }

        public Packet(byte[] bytes, Timeval timeval)
        {
            Bytes = bytes;
            Timeval = timeval;
        }

        /// <summary>
        /// The most specific packet type the frame holds (UDP over IPv4, IPv4, or any frame).
        /// </summary>
        internal static Packet FromCapture(Pcap6.RawCapture raw)
        {
            var time = new Timeval((long)raw.Timeval.Seconds, (long)raw.Timeval.MicroSeconds);
            Dot.IPv4Packet ip = null;
            Dot.UdpPacket udp = null;
            try
            {
                Dot.Packet parsed = Dot.Packet.ParsePacket(raw.LinkLayerType, raw.Data);
                ip = parsed.Extract<Dot.IPv4Packet>();
                udp = parsed.Extract<Dot.UdpPacket>();
            }
            catch
            {
                // A frame PacketDotNet cannot decode is passed on as a plain packet.
            }

            if (ip == null)
                return new Packet(raw.Data, time);

            var destination = new IpAddress(ip.DestinationAddress.GetAddressBytes());
            if (udp == null)
                return new IPPacket(raw.Data, time, destination);

            return new UDPPacket(raw.Data, time, destination, udp.PayloadData ?? new byte[0], udp.Length);
        }
    }

    public class IPPacket : Packet
    {
        public IpAddress DestinationAddress { get; private set; }

        public IPPacket(byte[] bytes, Timeval timeval, IpAddress destinationAddress)
            : base(bytes, timeval)
        {
            DestinationAddress = destinationAddress;
        }
    }

    public class UDPPacket : IPPacket
    {
        /// <summary>
        /// The UDP payload.
        /// </summary>
        public byte[] Data { get; private set; }

        /// <summary>
        /// The UDP length field: payload plus the 8-byte UDP header.
        /// </summary>
        public int Length { get; private set; }

        public UDPPacket(byte[] bytes, Timeval timeval, IpAddress destinationAddress, byte[] data, int length)
            : base(bytes, timeval, destinationAddress)
        {
            Data = data;
            Length = length;
        }
    }
}
