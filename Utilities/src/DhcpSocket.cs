/*
 * Wraps a broadcast-enabled UDP socket bound to the DHCP server port 67 on the given host address.
 * It reads incoming datagrams and sends replies as broadcasts to the client port 68.
 */
namespace Utilities
{
    #region Using Directives
    using System.Net;
    using System.Net.Sockets;
   #endregion

    public class DhcpSocket
    {
        public DhcpDialogState State;
        public Socket dhcpSocket;

        public DhcpSocket(string HostIpAddress)
        {
            this.dhcpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            this.dhcpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            this.dhcpSocket.Bind(new IPEndPoint(IPAddress.Parse(HostIpAddress), 67));
            
        }
        public int Available
        {
            get { return this.dhcpSocket.Available; }
        }

        /// <summary>
        /// Blocks until a datagram arrives, copies it into buf and returns its length.
        /// </summary>
        public int Recevie(byte[] buf)
        {
            return this.dhcpSocket.Receive(buf);
        }

        public int SendTo(byte[] rx)
        {
            IPEndPoint dhcpEndpoint = new IPEndPoint(System.Net.IPAddress.Broadcast, 68);
            // Always sends exactly the first 299 bytes of rx, so rx must hold at least that many.
            return this.dhcpSocket.SendTo(rx, 0, 299, System.Net.Sockets.SocketFlags.None, dhcpEndpoint);
        }


    }
}
