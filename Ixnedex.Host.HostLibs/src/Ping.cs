/*
 * Finds which local IPv4 address can reach a remote host by sending an ICMP echo from each
 * candidate over a raw socket. FindLocal tries all candidates in parallel on a background thread
 * and wakes the caller on the first success, or once every attempt has finished. TryPing builds
 * the echo with FrameLib layers, sends it, waits up to three seconds and parses the IPv4 and ICMP
 * layers of the answer. Any failure gives false.
 */
using FrameLib;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Utilities;

namespace Ixnedex.Host.HostLibs
{
    public static class Ping
    {
        /// <summary>
        /// Zero is both the first echo argument and the port of both endpoints.
        /// </summary>
        const int SocketPort = 0;

        public static IpAddress FindLocal(IpAddress remote)
        {
            // The event starts unsignalled, so WaitOne blocks until a reachable address is found
            // or the search ends.
            var evt = new System.Threading.AutoResetEvent(false);
            IpAddress ip = null;
            var thread = new System.Threading.Thread(delegate()
            {
                Utilities.ParallelPattern.Parallel(Dns.GetHostAddresses(Dns.GetHostName()).Where(x => x.AddressFamily == AddressFamily.InterNetwork), potentialLocal =>
                    {
                        if (Ping.TryPing(new IpAddress(potentialLocal.ToString()), remote))
                        {
                            ip = new IpAddress(potentialLocal.ToString());
                            evt.Set();
                        }
                    });
                // When no candidate answers, this second Set releases the caller with ip still
                // null.
                evt.Set();
            });
            // Marked as background so a search still running after FindLocal returns does not keep
            // the process alive.
            thread.IsBackground = true;
            thread.Name = "Find local IP address that can connect to " + remote;
            thread.Start();
            evt.WaitOne();
            return ip;
        }

        /// <summary>
        /// Sends ping via raw socket to destination. This must be an IpAddress object because we only support IPv4. Local must be an ipv4 address for raw socket
        /// </summary>
        public static bool TryPing(IpAddress local, IpAddress remote)
        {
            try
            {
                FlLayerIcmpV4 packet = new FlLayerIcmpV4();
                packet.Echo = new FlLayerIcmpV4DataEcho((ushort)SocketPort, (ushort)10, new byte[30]);
                // The dynamic fields are filled before Pack so that the serialized bytes contain
                // them.
                packet.FillDynamicFields();

                //Serialize the packet for sending
                MemoryStream packetStream = new MemoryStream();
                BigEndianBinaryWriter writer = new BigEndianBinaryWriter(packetStream);
                packet.Pack(writer);
                var packetBytes = packetStream.ToArray();

                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.Icmp))
                {
                    // If no reply arrives within 3000 ms, ReceiveFrom throws, and the catch below
                    // turns that into false.
                    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 3000);
                    IPEndPoint localEp = new IPEndPoint(IPAddress.Parse(local.ToString()), SocketPort);
                    IPEndPoint remoteEp = new IPEndPoint(IPAddress.Parse(remote.ToString()), SocketPort);
                    EndPoint incoming = remoteEp;
                    byte[] buffer = new byte[0x808];

                    //Prepare Ping
                    socket.Bind(localEp);
                    socket.SendTo(packetBytes, remoteEp);

                    //Read the answer
                    int len = socket.ReceiveFrom(buffer, 0x808, SocketFlags.None, ref incoming);

                    // Only the len bytes actually received are copied, so the reader cannot run
                    // into leftover buffer space.
                    byte[] dumpBuffer = new byte[len];
                    Array.Copy(buffer, dumpBuffer, len);
                    packetStream = new MemoryStream(dumpBuffer);

                    BigEndianBinaryReader reader = new BigEndianBinaryReader(packetStream);

                    // The received bytes start with the IPv4 header, which is unpacked first; the
                    // ICMP layer is then read from the same reader.
                    FlLayerIpv4 responseIp = new FlLayerIpv4();
                    responseIp.Unpack(reader);

                    FlLayerIcmpV4 echoResponse = new FlLayerIcmpV4(reader, responseIp);

                    // An unrelated ICMP packet seen on the raw socket, or one from another source,
                    // gives false without waiting for another packet.
                    if (echoResponse.EchoReply != null && responseIp.Source.Equals(remote))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
