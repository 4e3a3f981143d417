/*
 * Describes one OLT found through the discovery protocol: its MAC and IP, the host IP it is bound
 * to and its network mask. Records can be built from a hail reply and turned into an assign packet
 * that carries the same four values.
 */
using System;
using Utilities;

namespace OltCommunicationLib.IxnedexDiscoveryProtocol
{
    public class OltRecord : IEquatable<OltRecord>
    {
        public MacAddress OltMac { get; private set; }
        public IpAddress OltIP { get; private set; }
        public IpAddress HostIP { get; private set; }
        public IpAddress NetworkMask { get; private set; }

        /// <summary>
        /// An OLT counts as available when its host IP address value is 0, meaning no host is bound
        /// to it.
        /// </summary>
        public bool IsAvailable
        {            
            get
            {
                return HostIP.Address == 0;
            }
        }

        public OltRecord(MacAddress oltMac, IpAddress oltIP, IpAddress hostIP, IpAddress netMask)
        {
            OltMac = oltMac;
            OltIP = oltIP;
            HostIP = hostIP;
            NetworkMask = netMask;
        }

        /// <summary>
        /// Two records are equal only when all four fields match, and a null argument gives false.
        /// </summary>
        public bool Equals(OltRecord other)
        {
            return other != null && OltMac.Equals(other.OltMac) && OltIP.Equals(other.OltIP) && HostIP.Equals(other.HostIP) && NetworkMask.Equals(other.NetworkMask);
        }

        /// <summary>
        /// Maps the OLT MAC and IP onto the packet's client fields and copies the host IP and mask
        /// unchanged.
        /// </summary>
        internal AssignPacket ToAssignPacket()
        {
            return new AssignPacket
            {
                ClientMac = OltMac,
                ClientIP = OltIP,
                HostIP = HostIP,
                NetworkMask = NetworkMask
            };
        }

        internal static OltRecord FromHailReplyPacket(HailReplyPacket packet)
        {
            return new OltRecord(packet.ClientMac, packet.ClientIP, packet.HostIP, packet.NetworkMask);
        }
    }
}
