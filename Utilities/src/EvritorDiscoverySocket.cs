/*
 * Creates a broadcast-enabled UDP socket bound to the given host address on port 14080 and exposes
 * it as a public field; callers send and receive through that socket directly.
 */
namespace Utilities
{
    #region Using Directives
    using System.Net;
    using System.Net.Sockets;
    #endregion


    public class EvritorDiscoverySocket
    {
        public Socket DiscoverySocket;
        public EvritorDiscoverySocket(string HostIpAddress)
        {
            this.DiscoverySocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            this.DiscoverySocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            this.DiscoverySocket.Bind(new IPEndPoint(IPAddress.Parse(HostIpAddress), 14080));

        }
    }
}
