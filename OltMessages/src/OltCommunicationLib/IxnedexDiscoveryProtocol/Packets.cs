using System;
using System.IO;
using Utilities;

namespace OltCommunicationLib.IxnedexDiscoveryProtocol
{
    /// <summary>
    /// A discovery protocol packet: the packet type (16 bits, big-endian) followed by the fields
    /// of that type. Addresses go as 6 (MAC) and 4 (IPv4) bytes.
    /// </summary>
    public abstract class Packet
    {
        public abstract PacketType Type { get; }

        public byte[] Pack()
        {
            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter writer = new BigEndianBinaryWriter(ms);
            writer.Write((ushort)Type);
            PackFields(writer);
            writer.Flush();
            return ms.ToArray();
        }

        protected virtual void PackFields(BinaryWriter writer)
        {
        }

        protected virtual void UnpackFields(BinaryReader reader)
        {
        }

        /// <summary>
        /// Builds the packet of the type the bytes start with.
        /// </summary>
        public static Packet Unpack(byte[] bytes)
        {
            BigEndianBinaryReader reader = new BigEndianBinaryReader(new MemoryStream(bytes));
            PacketType type = (PacketType)reader.ReadUInt16();
            Packet packet;
            switch (type)
            {
                case PacketType.Hail:
                    packet = new HailPacket();
                    break;
                case PacketType.HailReply:
                    packet = new HailReplyPacket();
                    break;
                case PacketType.Assign:
                    packet = new AssignPacket();
                    break;
                default:
                    throw new FormatException("Unknown discovery packet type " + (ushort)type);
            }
            packet.UnpackFields(reader);
            return packet;
        }

        protected static void WriteIp(BinaryWriter writer, IpAddress ip)
        {
            writer.Write(ip.ToArray());
        }

        protected static IpAddress ReadIp(BinaryReader reader)
        {
            return new IpAddress(reader.ReadBytes(4));
        }
    }

    /// <summary>
    /// Broadcast by the host to find the OLTs; it has no fields.
    /// </summary>
    public class HailPacket : Packet
    {
        public override PacketType Type
        {
            get { return PacketType.Hail; }
        }
    }

    /// <summary>
    /// An OLT's answer to a hail: its MAC and addresses, and the host it is assigned to
    /// (0.0.0.0 when free).
    /// </summary>
    public class HailReplyPacket : Packet
    {
        public MacAddress ClientMac { get; set; }
        public IpAddress ClientIP { get; set; }
        public IpAddress HostIP { get; set; }
        public IpAddress NetworkMask { get; set; }

        public HailReplyPacket()
        {
            ClientMac = MacAddress.Default;
            ClientIP = new IpAddress();
            HostIP = new IpAddress();
            NetworkMask = new IpAddress();
        }

        public override PacketType Type
        {
            get { return PacketType.HailReply; }
        }

        protected override void PackFields(BinaryWriter writer)
        {
            ClientMac.Pack(writer);
            WriteIp(writer, ClientIP);
            WriteIp(writer, HostIP);
            WriteIp(writer, NetworkMask);
        }

        protected override void UnpackFields(BinaryReader reader)
        {
            ClientMac = new MacAddress(reader);
            ClientIP = ReadIp(reader);
            HostIP = ReadIp(reader);
            NetworkMask = ReadIp(reader);
        }
    }

    /// <summary>
    /// Assigns an OLT (by MAC) to a host with the given addresses; Timeout is how long the
    /// assignment holds.
    /// </summary>
    public class AssignPacket : Packet
    {
        public MacAddress ClientMac { get; set; }
        public IpAddress ClientIP { get; set; }
        public IpAddress HostIP { get; set; }
        public IpAddress NetworkMask { get; set; }
        public ushort Timeout { get; set; }

        public AssignPacket()
        {
            ClientMac = MacAddress.Default;
            ClientIP = new IpAddress();
            HostIP = new IpAddress();
            NetworkMask = new IpAddress();
        }

        public override PacketType Type
        {
            get { return PacketType.Assign; }
        }

        protected override void PackFields(BinaryWriter writer)
        {
            ClientMac.Pack(writer);
            WriteIp(writer, ClientIP);
            WriteIp(writer, HostIP);
            WriteIp(writer, NetworkMask);
            writer.Write(Timeout);
        }

        protected override void UnpackFields(BinaryReader reader)
        {
            ClientMac = new MacAddress(reader);
            ClientIP = ReadIp(reader);
            HostIP = ReadIp(reader);
            NetworkMask = ReadIp(reader);
            Timeout = reader.ReadUInt16();
        }
    }
}
