/*
 * Runs UDP discovery of OLTs. Start binds a client to the local address on the listen port and
 * starts a background thread. About once a second that thread broadcasts a hail, waits, drains
 * every pending reply and rebuilds the sorted OLT list, raising DiscoveredOltsChanged when the
 * list differs. Setting autoHail or autoReceive to false hands that half of the loop to the caller
 * through SendHail or ReceiveAndUpdate. Caller threads and the runner thread share one UdpClient,
 * and syncObject serializes their sends and receives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Net.Sockets;
using System.Net;

using Utilities;

namespace OltCommunicationLib.IxnedexDiscoveryProtocol
{
    public class ProtocolRunner
    {
        private const int ListenPort = 14080;
        private const int SendPort = 14081;

        #region events and properties

        public IpAddress LocalIP { get; private set; }

        public bool IsRunning
        {
            // Stop clears mainThread only after Join returns, so this stays true until the loop
            // has exited and closed the client.
            get { return mainThread != null; }
        }

        public IEnumerable<OltRecord> DiscoveredOlts
        {
            // UpdateOlts swaps in a new list instead of editing this one, so an enumeration
            // obtained earlier keeps the older snapshot.
            get { return olts; }
        }

        /// <summary>
        /// Raised on the runner thread, not on the thread that called Start.
        /// </summary>
        public event EventHandler DiscoveredOltsChanged;

        #endregion

        #region private variables

        private object syncObject = new object();
        private Thread mainThread = null;
        private UdpClient client = null;
        private List<OltRecord> olts = new List<OltRecord>();
        private bool shouldStopThread = false;
        private bool autoHail = true;
        private bool autoReceive = true;

        #endregion

        #region constructors
        public ProtocolRunner(IpAddress localIP)
        {
            this.LocalIP = localIP;
        }

        public ProtocolRunner(IpAddress localIP, bool autoHail, bool autoReceive)
        {
            this.LocalIP = localIP;
            this.autoHail = autoHail;
            this.autoReceive = autoReceive;
        }

        #endregion

        #region public methods

        public void Start()
        {
            if (this.IsRunning)
                return;

            shouldStopThread = false;

            client = new UdpClient(new IPEndPoint(new IPAddress(LocalIP.ToArray()), ListenPort));
            client.EnableBroadcast = true;

            mainThread = new Thread(new ThreadStart(ThreadMain));
            mainThread.Name = "TDP Runner";
            mainThread.IsBackground = true;
            mainThread.Start();
        }

        public void Stop()
        {
            if (!this.IsRunning)
                return;

            shouldStopThread = true;
            // Can wait out the rest of the current one-second sleep plus a receive drain, because
            // the flag is only checked at the top of the loop.
            mainThread.Join();

            mainThread = null;
        }

        public void Assign(OltRecord olt, ushort timeout)
        {
            Assign(olt, timeout, LocalIP);
        }

        public void Assign(OltRecord olt, ushort timeout, IpAddress localIp)
        {
            // client exists only after Start and is closed when the loop ends, so sending is
            // refused outside a run.
            if (!this.IsRunning)
                throw new InvalidOperationException("You cannot call Assign when IsRunning is false");

            AssignPacket packet = olt.ToAssignPacket();
            packet.Timeout = timeout;
            packet.HostIP = localIp;
            byte[] data = packet.Pack();

            lock (syncObject)
            {
                client.Send(data, data.Length, GetBroadcastEndpoint());
            }
        }

        public void SendHail()
        {
            if (this.autoHail)
                throw new InvalidOperationException("You cannot call SendHail when AutoHail is true");

            SendHailPriv();
        }

        public IEnumerable<HailReplyPacket> ReceiveAndUpdate()
        {
            if (this.autoReceive)
                throw new InvalidOperationException("You cannot call ReceiveAndUpdate when AutoReceive is true");

            // ReceiveAllPackets is a lazy iterator. Copying it into a list first lets UpdateOlts
            // and the caller see the same packets, instead of the returned sequence reading the
            // socket a second time. No change event is raised on this path.
            var hails = new List<HailReplyPacket>(ReceiveAllPackets());
            UpdateOlts(hails);
            return hails;
        }

        #endregion

        protected virtual void OnDiscoveredOltsChanged(EventArgs e)
        {
            if (DiscoveredOltsChanged != null)
                DiscoveredOltsChanged(this, e);
        }

        #region private methods

        private void SendHailPriv()
        {
            HailPacket hailPacket = new HailPacket();
            byte[] data = hailPacket.Pack();
            lock (syncObject)
            {
                client.Send(data, data.Length, GetBroadcastEndpoint());
            }
        }

        private void ThreadMain()
        {
            while (!shouldStopThread)
            {
                if (autoHail)
                {
                    SendHailPriv();
                }

                // Gives OLTs time to answer the hail before the receive queue is drained.
                Thread.Sleep(1000);

                if (autoReceive)
                {
                    if (UpdateOlts(this.ReceiveAllPackets()))
                    {
                        OnDiscoveredOltsChanged(EventArgs.Empty);
                    }
                }
            }

            client.Close();
        }

        private IEnumerable<HailReplyPacket> ReceiveAllPackets()
        {
            // Stops as soon as nothing is queued, so replies arriving after the drain wait for the
            // next cycle.
            while (client.Available > 0)
            {
                IPEndPoint remoteEndPoint = null;
                byte[] receivedData;
                lock (syncObject)
                {
                    receivedData = client.Receive(ref remoteEndPoint);
                }

                Packet packet = Packet.Unpack(receivedData);
                // The assert only acts in debug builds; otherwise a packet of another type makes
                // the cast throw.
                System.Diagnostics.Debug.Assert(packet is HailReplyPacket);
                yield return (HailReplyPacket)packet;
            }
        }

        private IPEndPoint GetBroadcastEndpoint()
        {
            byte[] ip = LocalIP.ToArray();
            ip[3] = 255;
            var address = new IPAddress(ip);

            return new IPEndPoint(address, SendPort);
        }

        private bool UpdateOlts(IEnumerable<HailReplyPacket> hailReplies)
        {
            List<OltRecord> oldOlts = olts;
            olts = hailReplies.Select(h => OltRecord.FromHailReplyPacket(h)).ToList();
            // Sorting by MAC makes the comparison ignore arrival order: old [A, B] and replies B
            // then A give [A, B] and no change. A cycle with no replies empties the list and
            // reports a change if it was non-empty.
            olts.Sort((r1, r2) => r1.OltMac.CompareTo(r2.OltMac));

            if (oldOlts.Count != olts.Count)
            {
                return true;
            }

            for (int i = 0; i < olts.Count; i++)
            {
                if (!olts[i].Equals(oldOlts[i]))
                    return true;
            }

            return false;
        }

        #endregion
    }
}
