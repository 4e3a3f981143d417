/*
 * Keeps one TCP connection per endpoint, cached in allPorts by "ip:port". Connect opens the socket
 * and starts a background receive thread. That thread polls, reads whatever is available and hands
 * each chunk to RxBytes subscribers. After a receive error the thread reopens the socket, unless
 * the previous reopen was within the configured number of seconds, in which case it stops. Its
 * finally block raises DisconnectOccured and closes the socket. Disconnect clears the connected
 * flag and waits for the thread to end.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using Utilities;
using System.Collections;


namespace ComtrolControl
{
    public class LowLevelComtrolPort
    {
        public event EventHandler DisconnectOccured;
        public static Hashtable allPorts= Hashtable.Synchronized(new Hashtable());
        private Socket serialSocket;
        private IpAddress comtrolIp;
        private UInt16 comtrolPort;
        private ByteSender rxBytes;

        public IpAddress ComtrolIp
        {
            get { return comtrolIp; }
        }

        public override string ToString()
        {
            return "Low level comtrol: "+ComtrolIp+":"+ComtrolPort;
        }
        public UInt16 ComtrolPort
        {
            get { return comtrolPort; }
        }
        public static LowLevelComtrolPort GetPort(IpAddress addr, UInt16 port)
        {
            if (!allPorts.ContainsKey(addr + ":" + port))
            {
                allPorts[addr + ":" + port] = new LowLevelComtrolPort(addr, port);
            }
            return (LowLevelComtrolPort)allPorts[addr + ":" + port];
        }
        protected LowLevelComtrolPort(IpAddress addr, UInt16 port)
        {
            comtrolIp = addr;
            comtrolPort = port;
            
        }
        public void Connect()
        {
            // Repeated Connect calls on an already connected port return here, so several users of
            // the same cached port do not open a second socket.
            if (connected)
            {
                return;
            }
            serialSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            serialSocket.Connect(new IPEndPoint(IPAddress.Parse(comtrolIp.ToString()), comtrolPort));
            rxThread = new Thread(RxThread);
            rxThread.Name = this + " receive";
            rxThread.IsBackground = true;
            // Set before Start so the thread's while (connected) loop does not exit on its first
            // check.
            connected = true;
            rxThread.Start();
        }
        public void Disconnect()
        {
            // Setting connected=false causes the receive thread to stop itself
            connected= false;
            // Join returns once the loop next checks connected, normally within one poll interval
            // plus any time spent in RxBytes handlers.
            rxThread.Join();
        }
        private bool connected;
        public bool Connected
        {
            get {return connected;}
        }
        public void SendBytes(byte[] b)
        {
            serialSocket.Send(b);
        }
        public void SendBytes(byte[] b, int offset, int length)
        {
            serialSocket.Send(b, offset, length, SocketFlags.None);
        }
        private Thread rxThread;

        /// <summary>
        /// The accessors lock because += and -= on the delegate field are read-modify-write, and
        /// subscriptions can change from other threads while the receive thread is running.
        /// </summary>
        public event ByteSender RxBytes
        {
            add
            {
                lock (this)
                {
                    rxBytes += value;
                }
            }
            remove
            {
                lock (this)
                {
                    rxBytes -= value;
                }
            }
        }
        void RxThread()
        {
            try
            {
                DateTime lastOpenAttempt = DateTime.MinValue;
                while (connected)
                {
                    try
                    {
                        // Poll waits 1000 microseconds; a readable socket with zero Available
                        // means the peer closed, and is handled like a socket error.
                        if (!serialSocket.Poll(1000, SelectMode.SelectRead))
                        {
                            continue;
                        }
                        if (serialSocket.Available == 0)
                        {
                            throw new SocketException((int)SocketError.ConnectionReset);
                        }
                        // Sized to Available, so each delivered chunk holds exactly the bytes
                        // queued at that moment.
                        byte[] b = new byte[serialSocket.Available];
                        serialSocket.Receive(b, 0, b.Length, SocketFlags.None);
                        // Handlers run on the receive thread; an exception they throw is caught
                        // below and treated like a socket error.
                        if (rxBytes != null)
                        {
                            rxBytes(b);
                        }
                    }
                    catch (Exception)
                    {
                        // lastOpenAttempt starts at MinValue, so the first error always tries a
                        // reopen. With a setting of 5, an error 2 s after the last reopen stops
                        // the thread, while one 10 s after it reopens again.
                        if(DateTime.Now-lastOpenAttempt<new TimeSpan(0,0,0,ComtrolSerialPort.Settings.SecondsToAttempComtrolPortOpening, 0))
                        {
                            connected = false;
                            break;
                        }
                        // Try opening the socket again
                        try
                        {
                            try
                            {
                                // Close errors are ignored so that a half-broken socket cannot
                                // block the reconnect attempt.
                                serialSocket.Close();
                            }
                            catch (Exception)
                            {
                            }
                            // Recorded before connecting, so a failed reopen still starts the
                            // window, and another error inside it ends the loop.
                            lastOpenAttempt = DateTime.Now;
                            serialSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                            serialSocket.Connect(new IPEndPoint(IPAddress.Parse(comtrolIp.ToString()), comtrolPort));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            finally
            {
                // Runs on every exit, including an orderly Disconnect, so subscribers such as
                // ComtrolTextStream are told whenever the thread ends.
                if (DisconnectOccured != null)
                {
                    DisconnectOccured(this, EventArgs.Empty);
                }
                serialSocket.Close();
            }
        }
    }
}
