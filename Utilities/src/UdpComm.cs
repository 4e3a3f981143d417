/*
 * Shares one bound UDP socket among all comms that have the same local address and port, and
 * passes each received datagram only to comms whose remote address and port match the sender.
 * GetComm or the constructor finds or creates the socket record, registers the comm and, for a new
 * socket, starts an asynchronous receive loop. AnySocketRx copies each datagram, raises
 * DataReceived and re-arms the receive. Dispose unregisters the comm and closes sockets that no
 * comm uses any more.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using SocketServer;

namespace Utilities
{
	public class UdpComm : IDisposable
	{
		/// <summary>
		/// Keyed through the overridden Equals and GetHashCode, so comms with identical local and
		/// remote end points count as the same key.
		/// </summary>
		private static Dictionary<UdpComm, SocketInfo> commToSock = new Dictionary<UdpComm, SocketInfo>();
		private static List<SocketInfo> socks = new List<SocketInfo>();

		/// <summary>
		/// One record per bound local end point: the socket, one receive buffer reused by every
		/// receive, the comms that share it, and the sender end point filled in by each receive.
		/// </summary>
		private class SocketInfo
		{
			public Socket Socket { get; private set; }
			public byte[] Buffer { get; private set; }
			public List<UdpComm> UdpComms { get; private set; }
			public EndPoint RemoteEndPoint = new IPEndPoint(IPAddress.None, 0);

			public SocketInfo(Socket socket)
			{
				this.Socket = socket;
				Buffer = new byte[1514];
				UdpComms = new List<UdpComm>();
			}
		}

		public IPAddress LocalIP { get; private set; }
		public int LocalPort { get; private set; }
		public IPAddress RemoteIP { get; private set; }
		public int RemotePort { get; private set; }
			
		#region Events

		public event EventHandler<UdpDataReceivedEventArgs> DataReceived;

		#endregion

		#region Constructor/Destructor

		public static UdpComm GetComm(IPAddress localIP, int localPort, IPAddress remoteIP, int remotePort)
		{
			UdpComm comm = new UdpComm();
			comm.LocalIP = localIP;
			comm.LocalPort = localPort;
			comm.RemoteIP = remoteIP;
			comm.RemotePort = remotePort;

			// Comms to different remotes from the same local address and port end up on one
			// socket.
			SocketInfo sinfo = GetSocketForLocal(localIP, localPort);

			lock (sinfo)
			{
				sinfo.UdpComms.Add(comm);
			}

			lock (commToSock)
			{
				commToSock[comm] = sinfo;
			}
			return comm;
		}

		/// <summary>
		/// Same as GetComm, for callers that hold the two end points.
		/// </summary>
		public UdpComm(IPEndPoint local, IPEndPoint remote)
		{
			LocalIP = local.Address;
			LocalPort = local.Port;
			RemoteIP = remote.Address;
			RemotePort = remote.Port;

			SocketInfo sinfo = GetSocketForLocal(LocalIP, LocalPort);

			lock (sinfo)
			{
				sinfo.UdpComms.Add(this);
			}

			lock (commToSock)
			{
				commToSock[this] = sinfo;
			}
		}

		#endregion

		#region Socket Management

		private static SocketInfo GetSocketForLocal(IPAddress localIP, int localPort)
		{
			List<SocketInfo> tempSocks;

			lock (socks)
			{
				// Copies the list under its lock, so each record can then be locked without also
				// holding the list lock.
				tempSocks = new List<SocketInfo>(socks);
			}

			foreach (SocketInfo sinfo in tempSocks)
			{
				lock (sinfo)
				{
					IPEndPoint remoteEndPoint = (IPEndPoint)sinfo.Socket.LocalEndPoint;

					// A socket bound to IPAddress.Any matches only a request for Any, not one for
					// a specific address.
					if (remoteEndPoint.Address.Equals(localIP) && remoteEndPoint.Port == localPort)
					{
						return sinfo;
					}
				}
			}

			try
			{
				SocketInfo sinfo = new SocketInfo(new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp));
				// Configure the receive buffer
				sinfo.Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, 524288);
				// We never fragment!
				sinfo.Socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.DontFragment, true);

				// The requested 524288 bytes is read back, and any other granted size fails setup.
				object rxSize = sinfo.Socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer);
				if((int)rxSize != 524288)
                {
					throw new UdpCommException("Socket rx size not correct!");
                }

				sinfo.Socket.Bind(new IPEndPoint(localIP,localPort));

				// Receiving is started once here. AnySocketRx re-arms it after every datagram.
				sinfo.Socket.BeginReceiveFrom(sinfo.Buffer, 0, sinfo.Buffer.Length, SocketFlags.None, ref sinfo.RemoteEndPoint, AnySocketRx, sinfo);

				lock (socks)
				{
					socks.Add(sinfo);
				}
				return sinfo;
			}
			catch (Exception ex)
			{
				// Every failure, including the buffer-size check, surfaces as a UdpCommException
				// that wraps the original.
				throw new UdpCommException("An error ocurred while connecting!", ex);
			}
		}

		private static void AnySocketRx(IAsyncResult result)
		{
			SocketInfo sinfo = result.AsyncState as SocketInfo;
			// A missing record or an unbound socket ends this socket's loop without re-arming it.
			if (sinfo == null || sinfo.Socket == null || !sinfo.Socket.IsBound)
			{
				return;
			}

			try
			{
				int size;
				byte[] newBuffer;
				IPAddress sourceIP;
				int sourcePort;
				lock (sinfo)
				{
					size = sinfo.Socket.EndReceiveFrom(result, ref sinfo.RemoteEndPoint);
					newBuffer = new byte[size];
					// The copy is required because sinfo.Buffer is overwritten by the next receive
					// started below.
					Array.Copy(sinfo.Buffer, 0, newBuffer, 0, size);

					IPAddress localNetworkAddress = ((IPEndPoint)sinfo.Socket.LocalEndPoint).Address;
					int localPort = ((IPEndPoint)sinfo.Socket.LocalEndPoint).Port;

					sourceIP = ((IPEndPoint)sinfo.RemoteEndPoint).Address;
					sourcePort = ((IPEndPoint)sinfo.RemoteEndPoint).Port;


					// Only bother the associated comms.
					foreach (UdpComm comm in sinfo.UdpComms)
					{
						if (comm.RemoteIP.Equals(sourceIP) && comm.RemotePort == sourcePort)
						{
							// Handlers run on the callback thread while sinfo is locked. A Send
							// from a handler re-enters the same lock, but this socket receives
							// nothing more until the handler returns.
							comm.OnDataReceived(new UdpDataReceivedEventArgs(newBuffer));
						}
					}
					sinfo.Socket.BeginReceiveFrom(sinfo.Buffer, 0, sinfo.Buffer.Length, SocketFlags.None, ref sinfo.RemoteEndPoint, AnySocketRx, sinfo);

				}
			}

			catch (ObjectDisposedException)
			{ }
			
			catch (SocketException)
            {
				// A failed receive (a port-unreachable report for an earlier send, a datagram larger
				// than the buffer) loses only that datagram: receiving starts again for every comm.
				try
				{
					lock (sinfo)
					{
						sinfo.Socket.BeginReceiveFrom(sinfo.Buffer, 0, sinfo.Buffer.Length, SocketFlags.None, ref sinfo.RemoteEndPoint, AnySocketRx, sinfo);
					}
				}
				catch (ObjectDisposedException)
				{ }
				catch (SocketException)
				{ }
			}

		}

		/// <summary>
		/// Closes and drops each record with no comms left, which ends that socket's receive loop
		/// without re-arming.
		/// </summary>
		private static void CleanUpDeadSockets()
		{
			List<SocketInfo> deadSocks;
			lock (socks)
			{
				deadSocks = socks.FindAll(s => s.UdpComms.Count == 0);
			}

			foreach (SocketInfo s in deadSocks)
			{
				lock (s)
				{
					s.Socket.Close();
				}
			}

			lock (socks)
			{
				socks.RemoveAll(s => deadSocks.Contains(s));
			}
		}
		#endregion

		#region Public methods

		private UdpComm()
		{ }

		private ushort nextCorrTag;
		private readonly object corrTagLock = new object();

		/// <summary>
		/// Correlation tag for the next request sent through this comm: 0, 1, ... 65535, then 0
		/// again.
		/// </summary>
		public ushort GetNextCorrTag()
		{
			// The lock makes the read and the increment atomic, so concurrent callers never get
			// the same tag.
			lock (corrTagLock)
			{
				return nextCorrTag++;
			}
		}

		public void Send(byte[] data)
		{
			SocketInfo sinfo;

			lock (commToSock)
			{
				// A disposed comm has no entry here, so this lookup throws KeyNotFoundException.
				sinfo = commToSock[this];
			}

			if (sinfo == null)
			{
				throw new UdpCommException("No socket associated with " + LocalIP + ": " + LocalPort + "!");
			}

			try
			{
				lock (sinfo)
				{
					// Locking sinfo serialises sending with receive handling on the shared socket.
					sinfo.Socket.SendTo(data, new IPEndPoint(RemoteIP, RemotePort));
				}
			}
			catch (Exception ex)
			{
				throw new UdpCommException("Error while sending!", ex);
			}
		}

		public void Dispose()
		{
			SocketInfo sinfo;
			lock (commToSock)
			{
				// A second Dispose throws KeyNotFoundException here because the entry is already
				// gone.
				sinfo = commToSock[this];
				lock (sinfo)
				{
					sinfo.UdpComms.Remove(this);
				}
				commToSock.Remove(this);
			}
			CleanUpDeadSockets();
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Identity is the four end point values, and commToSock relies on this as its key.
		/// </summary>
		public override bool Equals(object obj)
		{
			UdpComm comm = obj as UdpComm;
			if (comm == null) return false;
			return comm.LocalIP.Equals(LocalIP) && comm.LocalPort == LocalPort && comm.RemoteIP.Equals(RemoteIP) && comm.RemotePort == RemotePort;
		}

		public override int GetHashCode()
		{
			return LocalIP.GetHashCode() ^ LocalPort ^ RemoteIP.GetHashCode() ^ RemotePort;
		}


		protected virtual void OnDataReceived(UdpDataReceivedEventArgs e)
		{
			if (DataReceived != null)
			{
				DataReceived(this, e);
			}
		}
		#endregion

	}
}
