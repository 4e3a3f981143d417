using AutoPacker;
using ComtrolControl;
using GenericSerialPort;
using OltCommunicationLib;
using OltMessages;
using SerialPort;
using SocketServer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Utilities;
using Message = OltMessages.Message;
using ByteConverter = Utilities.ByteConverter;

namespace OltCommunicationLib
{
    /// <summary>
    /// Contains the ability to send/receive OLT messages.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class contains a number of features that make it a very robust implementation
    /// of message transmission AND a rich environment to allow applications to react to
    /// autonomous messages.  
    /// </para>
    /// <para>
    /// <b>Features:</b>
    /// </para>
    /// <para>
    /// <b>Reliable Messaging Service</b>: The object wil reliably transmit a message always
    /// pairing messages with their responses via the Correlation Tag. In the event that a
    /// response to the message does not arrive, the message will be retried up to a number of
    /// times (specified in the driver settings).
    /// </para>
    /// <para>
    /// <b>Out of Bandwidth Optimized</b>: The object will wait for different
    /// ammounts of time periods dependant on the return codes received by the OLT. This lets
    /// the object quickly retry messages when it knows the OLT is busy and an Out Of Bandwidth
    /// issue is preventing a message from making it through.
    /// </para>
    /// Rich set of debugging statistics.
    /// <para>
    /// <b>Event Driven</b>: It is often the case that you want to be notified of certain events
    /// (and nonevents).  This calls she CAN send events for autonomous messages and events for
    /// instances where bytes are read or written from the OLT even if the messaging service
    /// doesn't expect that to happen.  When USING events it is useful to realize that callbacks
    /// can happen at ANY time, there is no guarantee except the mutual exclusion.
    /// </para>
    /// </remarks>
    public partial class OltMessaging : ILegacyOltComm
    {
        #region constants

        private const ushort HostCliStartSequence = 0x0300;
        private const ushort HostCliEndSequence = 0x0301;
        private const ushort HostCliEscapeSequence = 0x0303;
        private const byte HostCliEscape = 0x03;
        #endregion constants
        #region private/protected member variables
        protected OltCommSettings ds
        {
            get  
            { 
                return DriverSettings; 
            }
        }

        //These just hold ourself static version of the Driver settings
        //they are used to help deal with out of bandwidth messages (so we don't wait too long)
        public static OltCommSettings DriverSettings
        {
            get
            {
                return OltCommSettings.Ds;
            }
        }

        //The first signal that a debug event has taken place
        private static StringSender debugMessageHandlers;

        public static event StringSender debugMessages
        {
            add
            {
                debugMessageHandlers += value;
            }
            remove
            {
                debugMessageHandlers -= value;
            }
        }

        //Interesting events that one might want to listen to.
        private event MessageException txError;
        public event MessageException TxError
        {
            add
            {
                txError += value;
            }
            remove
            {
                txError -= value;
            }
        }
        private event TxDebugString txDebug;
        public event TxDebugString TxDebug
        {
            add
            {
                txDebug += value;
            }
            remove
            {
                txDebug -= value;
            }
        }
        private event MessagePackedUnpacked rxMessage;
        public event MessagePackedUnpacked RxMessage
        {
            add
            {
                rxMessage += value;
            }
            remove
            {
                rxMessage -= value;
            }
        }
        private event MessagePackedUnpacked txMessage;
        public event MessagePackedUnpacked TxMessage
        {
            add
            {
                txMessage += value;
            }
            remove
            {
                txMessage -= value;
            }
        }

        private event EventHandler<RawByteEventArgs> rxMessageRaw;
        public event EventHandler<RawByteEventArgs> RxMessageRaw
        {
            add
            {
                rxMessageRaw += value;
            }
            remove
            {
                rxMessageRaw -= value;
            }
        }

        private event EventHandler<RawByteEventArgs> txMessageRaw;
        public event EventHandler<RawByteEventArgs> TxMessageRaw
        {
            add
            {
                txMessageRaw += value;
            }
            remove
            {
                txMessageRaw -= value;
            }
        }

        public ConnectionType ConnType { get; set; }
        public string RemoteIP { get; set; }
        public string LocalIP { get; set; }
        public int RemotePort { get; set; }
        public int LocalPort { get; set; }
        public int BaudRate { get; set; }

        private MessageAlerter autonomousMessageSeen;
        public event MessageAlerter OnAutonomousMessageSeen
        {
            add
            {
                autonomousMessageSeen += value;
            }
            remove
            {
                autonomousMessageSeen -= value;
            }
        }


        //This just holds a lot of counters that are used for debugging purposes
        //eg. How many times did we run out of threads in our own thread pool, etc.
        public MessageStatistics Statistics = new MessageStatistics();

        #endregion

        #region messaging threads and event dispatch
        //This is how the other threads signal the event dispatch thread that there are events 
        //to be dispatched.
        private AutoResetEvent WaitForEventsToProcess = new AutoResetEvent(false);

        //Dispatch thread
        private Thread eventDispatchThread;

        //This is a queue of "Call" backs and the ticks of the delay system when they are
        //supposed to have fired
        private PriorityQueue eventsToReport = new PriorityQueue();


        //This is the thread that will sit around and dispatch events to report for 
        //us (calling user callbacks) at a point when it won't screw up mutual exclusion.
        private void EventDispatch()
        {
            // This loop never ends; it stops only when the thread is aborted or the process exits,
            // since it is a background thread.
            while (true)
            {
                try
                {
                    // With nothing queued, the thread wakes at least every 200 ms. Queue times are
                    // in microseconds, so 200000 us is 200 ms.
                    long usToNextEvent = 200000;
                    //Step 1. Determine when the next event should happen and wait that long
                    if (eventsToReport.Count != 0)
                    {
                        EventToReportHolder t;
                        lock (eventsToReport)
                        {
                            t = (EventToReportHolder)eventsToReport.Front();
                        }
                        // A negative value means the front event is already overdue; in that case
                        // the wait is skipped and the event is dispatched at once.
                        usToNextEvent = t.reportAtTicks - objectSw.Ticks_us; 
                    }
                    if (usToNextEvent >= 0)
                    {
                        // TimeSpan ticks are 100 ns, so microseconds times 10; for example 5000 us
                        // gives 50000 ticks, which is 5 ms. A Set from AddToEventQueue ends the
                        // wait early so a sooner event is not delayed.
                        WaitForEventsToProcess.WaitOne(new TimeSpan(usToNextEvent * 10), false); 
                    }
                    EventToReportHolder toDispatch = null;
                    long curTicks;

                    //Step 2. Loop through all the events to report and dispatch them all until
                    //there are no more in the queue to dispatch.
                    while (true)
                    {
                        // Count is read without the lock. This is acceptable only because the
                        // front item is read again under the lock before it is removed.
                        if (eventsToReport.Count == 0)
                        {
                            break;
                        }
                        
                        lock (eventsToReport)
                        {
                            toDispatch = (EventToReportHolder)eventsToReport.Front();

                            curTicks = objectSw.Ticks_us;
                            // Only events whose time has passed are removed; the first one not yet
                            // due ends the loop, since the queue is ordered by report time.
                            if (toDispatch.reportAtTicks < curTicks)
                            {
                                eventsToReport.Dequeue();
                            }
                            else
                            {
                                break;
                            }
                        }
                        if (toDispatch != null)
                        {
                            // The callback runs outside the lock so it can queue further events
                            // without blocking the queue.
                            toDispatch.c.Exec();
                        }
                    }
                }
                catch (Exception e)
                {
                    // At most 10 exceptions are kept for ExceptionsInEventQueue, while the counter
                    // keeps counting every one, so memory stays bounded.
                    if (exceptionsInEventDispatch.Count < 10)
                    {
                        exceptionsInEventDispatch.Add(e);
                    }
                    Statistics.ExceptionInEventDispatch++;
                }
            }
        }
        #endregion
        #region helpers
        private void ThreadPoolCallBack(object o)
        {
            ((CallHolder)o).Exec();
        }

        //Invoke a delegate to happen as soon as reasonably possible
        private void AddToEventQueue(CallHolder c)
        {
            AddToEventQueue(0, c);
        }
        //Invoke a delegate to happen in a certain amount of time
        private void AddToEventQueue(long usFromNow, CallHolder c)
        {
            lock(eventsToReport)
            {
                // The report time is absolute: now plus the delay, in microseconds from the same
                // stopwatch that the dispatch loop reads.
                eventsToReport.Enqueue(new EventToReportHolder(objectSw.Ticks_us + usFromNow, c));
            }
            // Wakes the dispatcher so it recalculates its wait, which matters when the new event
            // is due before the current front.
            WaitForEventsToProcess.Set();
        }

        //We are sending a message to the OLT so report BOTH the object and the raw bytes sent.
        protected void ReportTx(Message m, byte[] bytes)
        {
            if (txMessage != null)
            {
                AddToEventQueue(new CallHolder(txMessage, m, bytes));
            }
        }

        //We received a message from the OLT so report BOTH the object received and the raw bytes received.
        protected void ReportRx(Message m, byte[] bytes)
        {
            if (rxMessage != null)
            {
                AddToEventQueue(new CallHolder(rxMessage, m, bytes));
            }
        }

        //These just dispatch the Raw receive/transmit events.
        protected virtual void OnRxMessageRaw(RawByteEventArgs e)
        {
            if (LegacyReceivedBytes != null)
            {
                LegacyReceivedBytes(this, new SimpleEventArgs<byte[]>(e.Bytes));
            }
            if (rxMessageRaw != null)
            {
                rxMessageRaw(this, e);
            }
        }
        protected virtual void OnTxMessageRaw(RawByteEventArgs e)
        {
            if (txMessageRaw != null)
            {
                txMessageRaw(this, e);
            }

        }

        //Pass a message along that was unexpected while waiting for a response
        //Note that this function queues up the call to happen on an event thread -- never on a user thread.
        protected void AlertAutonomous(Message m)
        {
            if (autonomousMessageSeen != null)
            {
                AddToEventQueue(new CallHolder(autonomousMessageSeen, m));
            }
        }

        //Equiv of the C pre-processor variable -- report a debug event.
        private void debug(string s)
        {
            if (debugMessageHandlers != null)
            {
                AddToEventQueue(new CallHolder(debugMessageHandlers, s));
            }
        }

        //Something that queues up a delegate to happen immediately and a set of parameters
        //Used for OOB callbacks on events
        private class CallHolder
        {
            public CallHolder(Delegate d, params object [] param)
            {
                this.d = d;
                this.param = param;
            }
            public CallHolder()
            {
                param = new object[0];
            }
            /// <summary>
            /// Exceptions thrown by user callbacks are swallowed here so that one bad handler
            /// cannot stop the dispatch thread. The loop only walks down to the innermost
            /// exception.
            /// </summary>
            public void Exec()
            {
                try
                {
                    d.DynamicInvoke(param);
                }
                catch (Exception e)
                {
                    Exception cur=e;
                    while (cur != null)
                    {
                        // here, cur will contain some exception with more detailed explanation
                        cur = cur.InnerException;
                    }
                }
            }
            public Delegate d;
            public object[] param;
        }

        //This something that represents an event to be dispatached on the event thread
        //it contains a callholder and the ticks at which is should be reported
        //This version allows PriorityQueue to compare events
        private class EventToReportHolder : IComparable
        {
            public EventToReportHolder(long reportAtTicks, CallHolder c)
            {
                this.reportAtTicks = reportAtTicks;
                this.c = c;
            }
            /// <summary>
            /// Ordering is by report time alone, so the PriorityQueue returns the earliest-due
            /// event first; events with equal times have no defined order.
            /// </summary>
            public int CompareTo(object obj)
            {
                return reportAtTicks.CompareTo(((EventToReportHolder)obj).reportAtTicks);
            }
            public long reportAtTicks;
            public CallHolder c;
        }
        #endregion
        #region constructors

        public OltMessaging(string oltIPAddress, int oltPort, string hostIPAddress, int hostPort)
        {
            RemoteIP = oltIPAddress;
            RemotePort = oltPort;
            LocalPort = hostPort;
            LocalIP = hostIPAddress;

            AllConstruct();
        }
        public OltMessaging()
        {
            RemoteIP = "192.168.1.101";
            RemotePort = 14113;
            LocalIP = "192.168.1.100";
            LocalPort = 14113;
            AllConstruct();
        }
        /// <summary>
        /// ticksAtStart is the base for the relative times passed in the raw byte events.
        /// </summary>
        private void AllConstruct()
        {
            //This is used to compute microseconds since the processor started
            ticksAtStart = objectSw.Ticks_us;

            eventDispatchThread = new Thread(new ThreadStart(EventDispatch));
            eventDispatchThread.IsBackground = true;
            eventDispatchThread.Name = "Dispatch OLT COM events";
            eventDispatchThread.Start();
        }
        #endregion
        #region getters setters
        public void SetConnectionInfo(ConnectionInfo ci)
        {
            switch (ci.Type)
            {
                case ConnectionType.Ethernet:
                    ConnType = ConnectionType.Ethernet;
                    LocalIP = ci.Ethernet.HostIP.ToString();
                    LocalPort = ci.Ethernet.HostPort;
                    RemoteIP = ci.Ethernet.OltIP.ToString();
                    RemotePort = ci.Ethernet.OltPort;
                    break;
                case ConnectionType.Comtrol:
                    ConnType = ConnectionType.Comtrol;
                    RemoteIP = ci.Comtrol.IP.ToString();
                    RemotePort = ci.Comtrol.Port;
                    break;
                case ConnectionType.Serial:
                    ConnType = ConnectionType.Serial;
                    LocalPort = ci.Serial.Port;
                    BaudRate = ci.Serial.BaudRate;
                    break;
                default:
                    throw new ApplicationException("Unknown connection type");
            }
        }

        public ConnectionInfo GetConnectionInfo()
        {
            ConnectionInfo ci = new ConnectionInfo();
            switch (ConnType)
            {
                case ConnectionType.Ethernet:
                    ci.Type = ConnectionType.Ethernet;
                    ci.Ethernet.HostIP = new IpAddress(LocalIP);
                    ci.Ethernet.HostPort = LocalPort;
                    ci.Ethernet.OltIP = new IpAddress(RemoteIP);
                    ci.Ethernet.OltPort = RemotePort;
                    return ci;
                case ConnectionType.Comtrol:
                    ci.Type = ConnectionType.Comtrol;
                    ci.Comtrol.IP = new IpAddress(RemoteIP);
                    ci.Comtrol.Port = RemotePort;
                    return ci;
                case ConnectionType.Serial:
                    ci.Type = ConnectionType.Serial;
                    ci.Serial.Port = LocalPort;
                    ci.Serial.BaudRate = BaudRate;
                    return ci;
                default:
                    throw new ApplicationException("Unknown connection type");
            }
        }
        #endregion
        #region connection management methods

        //Who knows how long the object has been around, let's make sure we
        //kill any thread that we might have.
        public void Dispose()
        {
            eventDispatchThread.Abort();
        }

        public bool Connected
        {
            get
            {
                return oltSocket != null || hostSp != null;
            }
        }

        //This tears down all the data structures that made up the connection so that it is like when 
        //the object was first set up.
        private string serialDisconnectString;
        public void Disconnect()
        {
            // Pending events are cleared first; senders still waiting for a reply are then given
            // a timeout result so that they do not block after a disconnect.
            lock (this)
            {
                lock (eventsToReport)
                {
                    eventsToReport.Clear();
                }
                ArrayList pendingSends;
                lock (sentMsgTable.SyncRoot)
                {
                    pendingSends = new ArrayList(sentMsgTable.Values);
                }
                foreach (MessageSendInfo pending in pendingSends)
                {
                    TimeOutCheck(pending);
                }
                //If anything initiates communication with us it will have to go through this table
                //so if we make it return null for anything then we rule things out if we
                //disconnect we certainly won't handle responses.
                //Also any pending events will pass null back as the result, never a good idea due to deadlocks
                sentMsgTable.Clear();
                if (oltSocket != null)
                {
                    oltSocket.DataReceived -= new EventHandler<UdpDataReceivedEventArgs>(UdpComm_DataRx);
                    oltSocket.Dispose();
                    oltSocket = null;
                }

                if (hostSp != null)
                {
                    try
                    {
                        hostSp.RxByte -= new SerialByteDelegate(hostSp_RxByte);
                        if (serialDisconnectString != null)
                        {
                            // This sends the command recorded at connect time to switch the
                            // device's host CLI mode back off; it is sent before the port is
                            // closed.
                            hostSp.SendStringAutoNewLine(serialDisconnectString);
                        }
                        hostSp.Close();
                    }
                    finally
                    {
                        // These are reset in finally so that Connected reports false even if the
                        // disconnect command or Close throws.
                        hostSp = null;
                        compatabilityMode = false;
                    }
                }
            }
        }

        public GetOltInformationMessage OltInfo { get; private set; }

        public void Connect()
        {
            // Connected is checked outside the lock, so two threads calling Connect at once can
            // both get past the check.
            if (!Connected)
            {
                lock (this)
                {
                    try
                    {
                        switch (ConnType)
                        {
                            case ConnectionType.Ethernet:
                                ConnectToEthernet(RemoteIP, RemotePort, LocalIP, LocalPort);
                                break;
                            case ConnectionType.Comtrol:
                                ConnectToComtrol(RemoteIP, RemotePort);
                                break;
                            case ConnectionType.Serial:
                                ConnectToSerial(LocalPort, BaudRate);
                                break;
                            default:
                                throw new Exception("Unknown connection type");
                        }
                        
                        OltInfo = new GetOltInformationMessage();
                        // The connect timeout setting is multiplied by 1000 before being passed as
                        // the wait time. A failure in this probe, as in the connect itself, tears
                        // the connection down again through the catch block.
                        SendMessage(OltInfo,1000 * ds.OltConnectTimeout);
                    }
                    catch
                    {
                        // Any failure undoes the partial setup before rethrowing, so the object is
                        // left disconnected rather than half open.
                        Disconnect();
                        throw;
                    }
                }
            }
        }
        //The connection is now ethernet so create the UDP communications object
        UdpComm oltSocket;
        private void ConnectToEthernet(string oltIP, int oltPort, string hostIP, int hostPort)
        {
            debug("Connecting socket");
            oltSocket = new UdpComm(new IPEndPoint(System.Net.IPAddress.Parse(hostIP), hostPort), new IPEndPoint(System.Net.IPAddress.Parse(oltIP), oltPort));
            oltSocket.DataReceived += new EventHandler<UdpDataReceivedEventArgs>(UdpComm_DataRx);
        }

        //The connection is now serial over Comtrol so create the comtrol object
        private void ConnectToComtrol(string ip, int port)
        {
            hostSp = ComtrolServer.GetComtrolSerialPort(new IPEndPoint(System.Net.IPAddress.Parse(ip), port));
            
            if (hostSp.IsAvailable)
            {
                DetermineSerialMode();
            }
            else
            {
                throw new Exception("Could not open serial: " + ip + ":" + port);
            }
        }

        //Format a byte as two hex numbers
        private static string Format(Byte b)
        {
            int first = (b >> 4) & 0x0F;
            return first.ToString("x") + ((b) & 0x0F).ToString("x");
        }
        #endregion

        #region legacy debug stuff -- formatting bytes

        public static string WriteSentBytes(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            int offsetToNextWrite = 0;

            // The message id is read as two big-endian bytes. The casts apply before the addition,
            // so the enum is added to the low byte.
            sb.AppendFormat("Message Type (format 1): {0}: {1}{2}\n", (MessageIds)(((UInt16)bytes[offsetToNextWrite]) << 8) + bytes[offsetToNextWrite + 1], Format(bytes[offsetToNextWrite++]), Format(bytes[offsetToNextWrite++]));
            sb.Append("Correlation Tag: " + Format(bytes[offsetToNextWrite++]) + Format(bytes[offsetToNextWrite++]) + "\n");
            sb.Append("Length: " + Format(bytes[offsetToNextWrite++]) + Format(bytes[offsetToNextWrite++]) + "\n");
            sb.Append("Data: ");
            while (offsetToNextWrite < bytes.Length)
            {
                sb.Append(Format(bytes[offsetToNextWrite]) + " ");
                offsetToNextWrite++;
            }

            return sb.ToString();
        }

        public static string WriteReceivedBytes(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                int offsetToNextWrite = 0;

                // A reply starting with 'A' has a two-byte prefix, so the header fields begin at
                // offset 2.
                if (bytes[0] == 'A')
                {
                    offsetToNextWrite = 2;
                    sb.AppendFormat("Message Type (format 2): {0}: {1}{2}\n", (MessageIds)(((UInt16)bytes[offsetToNextWrite]) << 8) + bytes[offsetToNextWrite + 1], Format(bytes[offsetToNextWrite++]), Format(bytes[offsetToNextWrite++]));
                    sb.Append("Correlation Tag: " + Format(bytes[offsetToNextWrite++]) + Format(bytes[offsetToNextWrite++]) + "\n");
                    sb.Append("Length: " + Format(bytes[offsetToNextWrite++]) + Format(bytes[offsetToNextWrite++]) + "\n");
                    sb.Append("Data: ");
                    while (offsetToNextWrite < bytes.Length)
                    {
                        sb.Append(Format(bytes[offsetToNextWrite]) + " ");
                        offsetToNextWrite++;
                    }
                }
                else
                {
                    sb.AppendFormat("Message Type (format 1): {0}: {1}{2}\n", (MessageIds)(((UInt16)bytes[offsetToNextWrite]) << 8) + bytes[offsetToNextWrite + 1], Format(bytes[offsetToNextWrite++]), Format(bytes[offsetToNextWrite++]));
                    sb.Append("Correlation Tag: " + Format(bytes[offsetToNextWrite++]) + Format(bytes[offsetToNextWrite++]) + "\n");
                    sb.Append("Length: " + Format(bytes[offsetToNextWrite++]) + Format(bytes[offsetToNextWrite++]) + "\n");
                    sb.Append("Data: ");
                    while (offsetToNextWrite < bytes.Length)
                    {
                        sb.Append(Format(bytes[offsetToNextWrite]) + " ");
                        offsetToNextWrite++;
                    }
                }
            }
            catch (Exception)
            {
            }
            return sb.ToString();
        }

        #endregion
        #region public message sending interface

        //Send a message and wait for the default amount of time before trying it again.
        public Message SendMessage(Message msgToSend)
        {
            // The timeout setting is in milliseconds and the message path takes microseconds,
            // hence the times 1000.
            return SendMessage(msgToSend, ds.responseTimeoutMs * 1000);
        }
        //Send a message and wait for some amount of time before trying it again
        public Message SendMessage(Message msgToSend, int timeToWait)
        {
            return SendMessage(msgToSend, timeToWait, -1);
        }
        private Message SendMessage(Message msgToSend, int timeToWait, int retryOverride)
        {
            return SendMessage(msgToSend, timeToWait, retryOverride, -1);
        }


        [Flags]
        public enum MsgCorruptionType
        {
            MsgCorruptNone,
            MsgCorruptCRC,
            MsgCorruptShortLength
        }

        public Message SendMessage(Message msgToSend, int timeToWait, int retryOverride, int oobRetryOverride)
        {
            // The value passed in for oobRetryOverride is replaced by -1, so the out-of-bandwidth
            // retry count always comes from the settings.
            return SendMessage(msgToSend, timeToWait, retryOverride, -1, MsgCorruptionType.MsgCorruptNone);
        }

        #endregion


        #region internal message sending machinery
        //Each time we move, write this.
        private void debugSendMsg(string s)
        {
            debug(s);
            if (txDebug != null)
            {
                txDebug(s);
            }
        }

        //Send a message, possibly carrying out retries after event, OOB retries, etc.
        public Message SendMessage(Message msgToSend, int timeToWait, int retryOverride, int oobRetryOverride, MsgCorruptionType corrupt)
        {
            int cRetrys = retryOverride;
            int oobRetrysRemaining = 0;
            // Any negative value means "use the setting". If the override is zero or more, the
            // out-of-bandwidth retries stay at 0.
            if (oobRetryOverride < 0)
            {
                oobRetrysRemaining = ds.oamOutOfBandwidthRetrys;
            }

            if (retryOverride < 0)
            {
                cRetrys = ds.maxRetryCount;
            }
            // Autonomous messages are sent once, with no retry and no gap added between messages.
            if (msgToSend is IAutonomousMessage)
            {
                return SendMessagePrivate(msgToSend, timeToWait, corrupt);
            }
            while (true)
            {
                try
                {
                    Message returnMessage = SendMessagePrivate(msgToSend, timeToWait, corrupt);
                    // The checked addition throws on overflow here, while the same addition in the
                    // timeout branch wraps silently.
                    Statistics.InBetweenMessageDelayInsertedMs = checked(Statistics.InBetweenMessageDelayInsertedMs + (uint)ds.delayBetwenMessagesMs);
                    Thread.Sleep(ds.delayBetwenMessagesMs);
                    return returnMessage;
                }
                catch (Exception e)
                {
                    if (txError != null)
                    {
                        txError(e);
                    }
                    debug(e.Message);

                    if (e is FailedReturnCodeException)
                    {
                        // Out-of-bandwidth errors back off for the bandwidth timeout and then use
                        // their own retry budget first. Only when that budget is spent does the
                        // failure fall through to the normal retry count.
                        if (((FailedReturnCodeException)e).ReturnCode == ReturnCodes.NoOAMBandwidth )
                        {
                            Statistics.OamOutOfBandwidthBackoffMs += (uint)ds.OutOfBandwdithTimeout;
                            Thread.Sleep(ds.OutOfBandwdithTimeout);
                            if (oobRetrysRemaining > 0)
                            {
                                Statistics.OamOutOfBandwidthRetries++;
                                oobRetrysRemaining--;
                                debugSendMsg("Retrying Message (OOB Counter: " + oobRetrysRemaining + ")");
                                continue;
                            }
                        }
                    } 
                    else if (e is NoOltResponseException)
                    {
                        Statistics.InBetweenMessageDelayInsertedMs += (uint)ds.delayBetwenMessagesMs;
                        Thread.Sleep(ds.delayBetwenMessagesMs);
                    }
                    else
                    {
                        // Other exceptions, such as a correlation tag already in use or a reply
                        // out of sequence, are never retried.
                        throw;
                        
                    }
                    if (cRetrys > 0)
                    {
                        Statistics.RetriedMessage++;
                        cRetrys--;
                        debugSendMsg("Retrying Message (Retry Count: " + cRetrys + ")");
                        continue;
                    }

                    // When the retries run out, the last exception is rethrown, so the caller sees
                    // the final failure.
                    throw;
                }
               
            }
        }
       #endregion

        #region message sending and RX
        public int EventQueueDepth
        {
            get
            {
                return eventsToReport.Count;
            }
        }

        void hostSp_RxByte(byte b)
        {
            // Shift the new byte into a two-byte window so the 0x03 framing pairs can be spotted
            // across byte boundaries; the window always holds the last two bytes seen.
            last2 = (ushort)((last2 << 8) | b);
            // A doubled 0x03 is an escaped data byte: the second 0x03 is dropped and the window
            // cleared, so a following byte cannot pair with it to look like a start or end marker.
            if (last2 != HostCliEscapeSequence) //If it is an escape ignore it, next byte is real
            {
                curSpBuf.WriteByte(b);
            }
            else
            {
                last2 = 0; //Clear it so we don't accidentally trigger an event next time.
            }
            // The start marker discards whatever was buffered, including the 0x03 and 0x00 already
            // written, so a new frame always begins with an empty buffer.
            if (last2 == HostCliStartSequence)
            {
                curSpBuf = new MemoryStream();
            }
            // The end marker's two bytes have already been written to the buffer, so the last six
            // bytes are a four-byte CRC followed by the two marker bytes.
            if (last2 == HostCliEndSequence)
            {
                CRC32 crc = new CRC32(CRC32.MagicIxnedexCrcPoly);
                // CRC covers everything except the trailing CRC and end marker. Example: a 20-byte
                // buffer hashes bytes 0 to 13, and the CRC is read from bytes 14 to 17.
                uint myCrc = crc.ComputeHashAsInt(curSpBuf.ToArray(), 0, (int)(curSpBuf.Length - 6));
                BigEndianBinaryReader sr = new BigEndianBinaryReader(curSpBuf);
                sr.BaseStream.Position = sr.BaseStream.Length - 6;
                uint theirCrc = sr.ReadUInt32();
                if (theirCrc == myCrc)
                {
                    // Only the message bytes, without CRC and end marker, are passed on; frames
                    // failing the CRC are counted and dropped without any event.
                    byte[] toSend = new byte[sr.BaseStream.Length - 6];
                    curSpBuf.Position = 0;
                    curSpBuf.Read(toSend, 0, toSend.Length);

                    OnRxMessageRaw(new RawByteEventArgs(toSend, (objectSw.Ticks_us - ticksAtStart)));
                    // Parsing runs on the dispatch thread, not on the serial receive thread, so
                    // all reply matching happens on one thread.
                    AddToEventQueue(new CallHolder(new ByteSender(OnRxAnyMessage), toSend));
                }
                else
                {
                    Statistics.BadSerialCrc++;
                }
            }
        }

        //Connect to a serial port
        private void ConnectToSerial(int portNum, int baud)
        {
            hostSp = new BuiltInSerialPort(portNum);
            ((BuiltInSerialPort)hostSp).BaudRate = baud;

            if (hostSp.IsAvailable)
            {
                DetermineSerialMode();
            }
            else
            {
                throw new Exception("Could not open serial: " + portNum);
            }
        }

        private bool compatabilityMode = false;
        public static bool OamOobRetrysEnabled = true;
        //We can do nasty autonomous as well as normal communications
        private void DetermineSerialMode()
        {
            hostSp.Open();
            hostSp.SendString("\n");
            hostSp.SendString("\n");
            string ret = hostSp.SendAndReturnResponseAutoNewLine("", "/>");
            ret = hostSp.SendAndReturnResponseAutoNewLine("", "/>");
            // The prompt is read twice after two newlines, so that stale output is drained and the
            // second read reflects the current prompt.
            if (ret != "3723/>")
            {
                compatabilityMode = false;
                string s = "/mfi/hostCliMode 1 1 1 1";
                // The command is tried both plain and with the "/3723" prefix. Whichever one is
                // accepted (no "Can't find" reply) decides the matching command that turns the
                // mode off at disconnect.
                if (!hostSp.SendAndWaitForResponseAutoNewLine(s, "Can't find"))
                {
                    serialDisconnectString = s.Replace("1 1 1 1", "0 0 0 0");
                }
                if (!hostSp.SendAndWaitForResponseAutoNewLine("/3723" + s, "Can't find"))
                {
                    serialDisconnectString = "/3723" + s.Replace("1 1 1 1", "0 0 0 0");
                }
            }
            else
            {
                // For this prompt, compatibility mode is chosen when the device rejects the host
                // CLI mode command.
                compatabilityMode = hostSp.SendAndWaitForResponseAutoNewLine("/mfi/hostCliMode 1 1 1 1", "Can't find");
                serialDisconnectString = "/mfi/hostCliMode 0 0 0 0";
            }

            // Only framed mode listens to raw bytes. Compatibility mode gets replies through the
            // CLI, so no autonomous messages arrive.
            if (!compatabilityMode)
            {
                hostSp.RxByte += new SerialByteDelegate(hostSp_RxByte);
            }
            else
            {
                //It might be strapped to CLI mode, try to flip it over.
                string s = "/mfi/inject";
                if (hostSp.SendAndWaitForResponseAutoNewLine(s, "Used to inject host interface messages into the OLT"))
                {
                    MessageBox.Show( "You have made a serial connection in compatability mode.\n" +
                        "This means you will not receive autonomous messages from the OLT.\n" +
                        "Depending on the firmware version there may be a limit to the size of host interface messages that can be sent.\n" +
                        "Also, host interface messages will not be checked for bit errors.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    throw new ApplicationException("The device on the specified port is not responding.");
                }

            }
        }
        //Called when the OLT sends a response to us.
        private void UdpComm_DataRx(object sender, UdpDataReceivedEventArgs e)
        {
            Statistics.FramesRxDirectlyFromSocket++;
            debug("Rx message: " + WriteReceivedBytes(e.Data));
            OnRxMessageRaw(new RawByteEventArgs(e.Data, objectSw.Ticks_us - ticksAtStart));

            AddToEventQueue(new CallHolder(new ByteSender(OnRxAnyMessage), e.Data));
        }

        //Reset message statistics that we gathered on a per message type basis.
        public void ResetTotalMessageStats()
        {
            ResetMessageStats(this.totalMessageStats);
            ResetMessageStats(this.messageStats);
        }

        public void ResetMessageStats()
        {
            ResetMessageStats(this.messageStats);
        }

        private void ResetMessageStats(Hashtable ht)
        {
            lock(this.statsLock)
            {
                ht.Clear();
                foreach (MessageIds id in Enum.GetValues(typeof(MessageIds)))
                {
                    ht[id] = 0;
                }
            }
        }

        //Get a string representing how many times each message was sent since the table tables were reset
        public string GetTotalMessageStatsString()
        {
            return GetMessageStatsString(this.totalMessageStats);
        }

        public string GetMessageStatsString()
        {
            return GetMessageStatsString(this.messageStats);
        }
        private string GetMessageStatsString(Hashtable stats)
        {
            lock (this.statsLock)
            {
                StringBuilder sb = new StringBuilder();
                foreach (MessageIds id in stats.Keys)
                {
                    sb.Append(((int)stats[id]) + "\t\t" + id + "\n");
                }
                return sb.ToString();
            }
        }

        public void MergeMessageStats()
        {
            MergeMessageStats(this.totalMessageStats, this.messageStats);
        }

        private void MergeMessageStats(Hashtable baseStats, Hashtable toAdd)
        {
            lock (this.statsLock)
            {
                foreach (MessageIds id in toAdd.Keys)
                {
                    if (baseStats.ContainsKey(id))
                    {
                        baseStats[id] = (int)baseStats[id] + (int)toAdd[id];
                    }
                    else
                    {
                        baseStats[id] = (int)toAdd[id];
                    }
                }
            }
        }

        //Increment stats that we gather on a per message type basis -- helps to determine which message types are
        //taking up the most resources.
        private void IncrementStat(MessageIds id)
        {
            if (Enum.IsDefined(typeof(MessageIds), id))
            {
                IncrementStat(totalMessageStats, id);
                IncrementStat(messageStats, id);
            }
        }
        private void IncrementStat(Hashtable ht, MessageIds id)
        {
            lock (this.statsLock)
            {
                if (!ht.ContainsKey(id))
                {
                    ht[id] = 1;
                }
                else
                {
                    ht[id] = (int)ht[id] + 1;
                }
            }
        }
        private Hashtable messageStats = new Hashtable();
        private Hashtable totalMessageStats = new Hashtable();
        private object statsLock = new object();

        //Get a unique correlation tag for a message if doing network driver settings
        //otherwise, let's just pick a number.
        public ushort GetNewCorrTag()
        {
            // The UDP object hands out tags for Ethernet. Serial links use a local counter that
            // starts at 0x1234 and wraps around at 65535.
            if (oltSocket != null)
            {
                return oltSocket.GetNextCorrTag();
            }
            else
            {
                lock (this)
                {
                    return driverInternalCorrTag++;
                }
            }
        }
        private ushort driverInternalCorrTag = 0x1234;

        //This will pack a message already and then send it
        private byte[] TxMessageToSocket(Message toSend, MessageSendDelegate callBack, long timeToWaitUs,MsgCorruptionType corrupt)
        {
            ushort corrTag = GetNewCorrTag();
            byte[] bytes = toSend.Pack(corrTag);
            debug("Packed message:\n" + WriteSentBytes(bytes));
            IncrementStat(toSend.MessageId);
            // The message is sent before ReportTx queues the transmit event, so listeners may see
            // the transmit event after the reply has already arrived.
            TxMessageToSocket(corrTag, bytes, callBack, timeToWaitUs, corrupt); 
            ReportTx(toSend, bytes);
            Statistics.MessagesTx++;
            return bytes;
        }

        private void TxMessageToSocket(ushort corrTagSent, byte[] toSocket, MessageSendDelegate callBack, long timeToWaitUs, MsgCorruptionType corrupt)
        {
            //Holds the data needed to determine what happend when we sent a message
            //Keep the hash table up to date
            MessageSendInfo msgInfo = new MessageSendInfo();
            msgInfo.callBack = callBack;
            msgInfo.corrTag = corrTagSent;
            // A tag still in the table belongs to a message not yet forgotten. The sender gets a
            // failure through the event queue instead of overwriting that entry.
            if (sentMsgTable.Contains(corrTagSent))
            {
                msgInfo.result = MessageSendResults.CorrTagAlreadyInUse;
                debug("CORRELATION TAG ALREADY IN USE");
                Statistics.CorrTagAlreadyInUse++;
                AddToEventQueue(new CallHolder(msgInfo.callBack, msgInfo));
                return; //Don't use table entry, but enough time has elapsed that it is safe now.
            }
            // The entry is stored before the bytes are sent, so a very quick reply still finds its
            // table entry.
            sentMsgTable[corrTagSent] = msgInfo;

            //If we don't receive a response in a certain amount of time
            //we need to get rid of this object and think of the message
            //as timed out
            AddToEventQueue(timeToWaitUs, new CallHolder(new MessageSendDelegate(TimeOutCheck), msgInfo));

            //Since we want to prevent overflow of the msg table, we need
            //to remove entries -- this just forgets about a certain tag after
            //some amount of time
            //Also, we don't allow the driver to forget the message until
            //the driver had a chance to timeout.
            AddToEventQueue(
                    Math.Max(
                                ds.TimeToRememberMessageSendsMs * 1000, 
                                timeToWaitUs
                            ),
                            new CallHolder(new MessageSendDelegate(ForgetAboutMessage), msgInfo)
                            );
    
            //Now that everything is ready, lets send the message
            TxBytesToSocket(toSocket, corrupt);
        }

        internal void TxBytesToSocket(byte[] toSocket, MsgCorruptionType corrupt)
        {
            //chop off one byte to intentionally corrupt the message length field
            if ((corrupt & MsgCorruptionType.MsgCorruptShortLength) != 0)
            {
                // Test hook: dropping the last byte makes the length field disagree with the
                // actual frame size.
                byte[] newToSocket = new byte[toSocket.Length-1];
                Array.Copy(toSocket, newToSocket, newToSocket.Length);
                toSocket = newToSocket;
            }

            switch (ConnType)
            {
                case ConnectionType.Ethernet:
                    TxEthernet(toSocket, corrupt);
                    break;
                case ConnectionType.Comtrol:
                    TxComtrol(toSocket, corrupt);
                    break;
                case ConnectionType.Serial:
                    TxSerial(toSocket, corrupt);
                    break;
                default:
                    throw new Exception("Unknown connection type");
            }
        }
        private void TxEthernet(byte[] bytes, MsgCorruptionType corrupt)
        {
            if ((corrupt & MsgCorruptionType.MsgCorruptCRC) != 0)
            {
                throw new Exception("Cannot corrupt CRC when HostIF uses Ethernet port!");
            }
            OnTxMessageRaw(new RawByteEventArgs(bytes, objectSw.Ticks_us - ticksAtStart));
            // Locking the socket object keeps sends from several threads from interleaving.
            lock(oltSocket)
            {
                oltSocket.Send(bytes);
            }
        }

        private void TxComtrol(byte[] bytes, MsgCorruptionType corrupt)
        {
            TxSerial(bytes,corrupt);
        }

        private void TxSerial(byte[] bytes, MsgCorruptionType corrupt)
        {
            if (!compatabilityMode)
            {
                MemoryStream ms = new MemoryStream();
                BigEndianBinaryWriter s = new BigEndianBinaryWriter(ms);
                CRC32 crc = new CRC32(CRC32.MagicIxnedexCrcPoly);
                byte[] crcBytes = crc.ComputeHash(new MemoryStream(bytes));
                // Test hook: bumping the last CRC byte makes the receiver's CRC check fail on
                // purpose.
                if ((corrupt & MsgCorruptionType.MsgCorruptCRC) != 0)
                {
                    crcBytes[3]++;
                }

                // Frame layout is start marker, escaped message, escaped CRC, end marker; markers
                // are written unescaped so the receiver can find them, and the CRC is computed
                // before escaping, over the raw message.
                s.Write(HostCliStartSequence);
                s.Write(Escape(bytes));
                s.Write(Escape(crcBytes));
                s.Write(HostCliEndSequence);
                OnTxMessageRaw(new RawByteEventArgs(bytes, objectSw.Ticks_us - ticksAtStart));
                lock (hostSp)
                {
                    hostSp.WriteBytes(ms.ToArray());
                }
            }
            else
            {
                // In compatibility mode the message is sent as hex text through a CLI command, and
                // the reply is parsed from the line that contains "HR", so no CRC framing is used.
                bool retry = false;
                do
                {
                    retry = false;
                    string hexString = "/mfi/inject ";
                    foreach (byte b in bytes)
                    {
                        hexString += b.ToString("X2");
                    }

                    OnTxMessageRaw(new RawByteEventArgs(bytes, objectSw.Ticks_us - ticksAtStart));
                    string response = hostSp.SendAndReturnResponseAutoNewLine(hexString, "HR");

                    if (response != null)
                    {
                        // The reply bytes are taken as the hex text between the first '<' and the
                        // next '>'.
                        string subStr = response.Substring(response.IndexOf("<") + 1);
                        subStr = subStr.Substring(0, subStr.IndexOf(">"));
                        byte[] bytesReceived = ByteConverter.ToBytes(subStr);
                        //The first 4 bytes would have been a response code, if we sent it a magic message it probably
                        //won't respond with those 4 bytes so we are going to fix that once we determine the message,

                        Array.Copy(bytes, 2, bytesReceived, 2, 2);
                        OnRxMessageRaw(new RawByteEventArgs(bytesReceived, objectSw.Ticks_us - ticksAtStart));
                        AddToEventQueue(new CallHolder(new ByteSender(OnRxAnyMessage), bytesReceived));
                    }
                    else
                    {
                        // Message id is the first two bytes, big-endian. A reset request gets no
                        // prompt because the device is not expected to answer it.
                        ushort mid = (ushort)((((ushort)bytes[0]) << 8) + bytes[1]);
                        if (mid != (ushort)MessageIds.MidHostIfResetOlt)
                        {
                            retry = MessageBox.Show("The OLT did not respond to a message. (Message ID: " + mid + ")" + "\n" +
                        "Some host interface messages are too large to be sent via a Serial connection in compatability mode.\n" +
                        "If the message fails consistently and cannot be reduced in size you may need to establish an Ethernet connection to send the message.\n" +
                        "Message Length: " + bytes.Length, "No Response", MessageBoxButtons.RetryCancel,
                        MessageBoxIcon.Asterisk) == DialogResult.Retry;
                        }
                    }
                } while (retry);

            }
         

        }

        #endregion

        #region magic byte sending, spoofing, etc.
        /// <summary>
        /// Every 0x03 in the payload is doubled, so 0x03 0x00 inside data becomes 0x03 0x03 0x00
        /// and cannot be read as a start marker. Example: {0x01, 0x03} becomes {0x01, 0x03, 0x03}.
        /// </summary>
        private byte[] Escape(byte [] bytes)
        {
            List<byte> l = new List<byte>();
            foreach (byte b in bytes)
            {
                if (b == HostCliEscape)
                {
                    l.Add(HostCliEscape);
                }
                l.Add(b);
            }
            return l.ToArray();
        }

        #endregion
        #region message timeouts and failed Rx

        //Forget about a multi-part message sent to us
        private void ForgetAboutMultiAutoHtEntry(ushort corrTag)
        {
            lock (multiAutonomousBuffer)
            {
                if (multiAutonomousBuffer.ContainsKey(corrTag))
                {
                    multiAutonomousBuffer.Remove(corrTag);
                }
                else
                {
                    Statistics.MultiAutoHtEntryExpectedButNotExistant++;
                }
            }
        }

        //Remove a message that we need to keep around for this duration because
        //the worst case for the message taking to round trip has passed
        private void ForgetAboutMessage(MessageSendInfo si)
        {
            lock (si)
            {
                try
                {
                    // Reaching here with responseSent false means neither a reply nor the timeout
                    // completed the send. The exception is swallowed because the table may already
                    // have been cleared by Disconnect.
                    if (!si.responseSent)
                    {
                        Statistics.ResponseAfterMessageTimedOut++;
                    }

                    sentMsgTable.Remove(si.corrTag);
                }
                catch
                {
                    ;
                }
            }
        }

        //Its time to say that we waited long enough -- the message we sent never returned a response
        private void TimeOutCheck(MessageSendInfo si)
        {
            lock (si)
            {
                // responseSent guarantees each sender gets exactly one callback, whether from a
                // reply or the timeout, whichever comes first under the lock.
                if (!si.responseSent)
                {
                    
                    si.responseSent = true;
                    si.result = MessageSendResults.OltTimeOut;
                    Statistics.MessageResponseTimeouts++;
                    AddToEventQueue(new CallHolder(si.callBack, si));
                }
            }
        }

        //This is just how we debug unhandled exceptions in the event queue
        //since its so volatile they were causing issues without this
        public string ExceptionsInEventQueue()
        {
            string ret = "";
            foreach (Exception ex in exceptionsInEventDispatch)
            {
                ret += "\n\n" + ex.Message + "\n" + ex.StackTrace;
            }
            return ret;
        }

        //General function to help us with the homebrew reassembly in some cases
        private byte[] SubArray(byte[] arr, int start)
        {
            // start must not exceed arr.Length. At 10, this drops the header of a continuation
            // part before the parts are joined.
            byte[] ret = new byte[arr.Length - start];
            Array.Copy(arr,start,ret,0,ret.Length);
            return ret;
        }


        private byte[] ConcatinateArray(byte[] first, byte[] second)
        {
            byte[] ret = new byte[first.Length + second.Length];
            Array.Copy(first, 0, ret, 0, first.Length);
            Array.Copy(second, 0, ret, first.Length, second.Length);
            return ret;
        }
        #endregion
        #region messages received from OLT
        //One of these holds info about all the other messages of one multi-part autonomous transmission
        private class MultiAutoBufferElement
        {
            public byte[] data;
            public ushort lastSeq;
            public bool responseSent;
        }
        //Hashtable that holds all the multi-part autonomous transmissions that we have in progress.
        Hashtable multiAutonomousBuffer = new Hashtable();

        //Called when the OLT sends a multi-part autonomous message, messages with seq 0 are special
        //we must see!
        private void HandleMultiPartAutonomous(byte[] msg, ushort corrTag, ReturnCodes rc, ushort seqnum)
        {
          

            // Sequence 0 with success is a complete single-part autonomous message.
            if (seqnum == 0 && rc == ReturnCodes.Ok)
            {
                //This message has no data, just alert someone and move on...
                try
                {
                    Message m = AutonomousMessageBuilder.GetAutonomous(msg);
                    m.corrTag = corrTag;
                    AlertAutonomous(m);
                    ReportRx(m, msg);
                }
                catch (Exception)
                {
                    //someone probably squished our event handler -- this is ok, but should probably be debuggable
                }
                Statistics.AutoRx++;
                return;
            }
            
            if (rc == ReturnCodes.MultiPart && seqnum == 0)
            {
                //we interpret this as being started, so fall through
                lock (multiAutonomousBuffer)
                {
                    // A repeated start for a tag already in progress is counted, and the new data
                    // is dropped.
                    if (multiAutonomousBuffer.ContainsKey(corrTag))
                    {
                        Statistics.MultiAutoSeq0AndInHt++;
                    }
                    else
                    {
                        MultiAutoBufferElement e = new MultiAutoBufferElement();
                        e.data = msg;
                        e.lastSeq = seqnum;
                        e.responseSent = false;
                        multiAutonomousBuffer[corrTag] = e;
                        // The partial message is dropped after the multi-part wait time, whether
                        // or not it finished, so abandoned transfers do not pile up.
                        AddToEventQueue((ds.TimeToWaitforMultiAutoMessageSendsMs * 1000), new CallHolder(new UshortSender(ForgetAboutMultiAutoHtEntry), corrTag));
                    }
                }
            }
            else if (rc == ReturnCodes.MultiPart && seqnum != 0)
            {
                MultiAutoBufferElement phase1Element = null;
                lock (multiAutonomousBuffer)
                {
                    if (multiAutonomousBuffer.ContainsKey(corrTag))
                    {
                        phase1Element = (MultiAutoBufferElement)multiAutonomousBuffer[corrTag];
                    }
                    else
                    {
                        Statistics.MultiAutoMissedStartMessage++;
                    }
                }
                if (phase1Element != null)
                {
                    lock (phase1Element)
                    {
                        // A gap in sequence is only counted; the data is still appended and
                        // lastSeq is left unchanged, so the next part is also counted as out of
                        // order.
                        if (seqnum-1 != phase1Element.lastSeq)
                        {
                            Statistics.MultiAutoOutOfSequenceOrMissingSequence++;
                        }
                        else
                        {
                            phase1Element.lastSeq = seqnum;
                        }
                        phase1Element.data = ConcatinateArray(phase1Element.data,SubArray(msg,10));
                    }

                }
            }
            else if (rc == ReturnCodes.Ok && seqnum != 0)
            {
                MultiAutoBufferElement phase1Element = null;
                lock (multiAutonomousBuffer)
                {
                    if (multiAutonomousBuffer.ContainsKey(corrTag))
                    {
                        phase1Element = (MultiAutoBufferElement)multiAutonomousBuffer[corrTag];
                    }
                    else
                    {
                        Statistics.MultiAutoMissedStartMessage++;
                    }
                }
                if (phase1Element != null)
                {
                    lock (phase1Element)
                    {
                        // Ends repeated for a message already delivered are ignored so listeners
                        // are not told twice.
                        if (phase1Element.responseSent)
                        {
                            Statistics.MultiAutoMultipleEndResponsesSent++;
                            return;
                        }
                        phase1Element.data = ConcatinateArray(phase1Element.data, SubArray(msg, 10));
                        // This rewrites the first part's header in place: the return code at
                        // offset 2 becomes success, and the length at offset 4 becomes total minus
                        // 6. Example: 6-byte header plus 50 data bytes gives 56 bytes and a length
                        // of 50.
                        BigEndianBinaryWriter writer = new BigEndianBinaryWriter(new MemoryStream(phase1Element.data));
                        writer.BaseStream.Position = 2;
                        writer.Write((ushort)0); //set rc to success
                        writer.Write((ushort)(phase1Element.data.Length - 6));//set message len.
                        phase1Element.responseSent = true;
                            
                        try
                        {
                            Message m = AutonomousMessageBuilder.GetAutonomous(phase1Element.data);
                            AlertAutonomous(m);
                            // The raw bytes reported are only the final part, while the message
                            // object is built from the joined buffer.
                            ReportRx(m, msg);
                        }
                        catch (Exception)
                        {
                            //someone probably squished our event handler -- this is ok, but should probably be debuggable
                        }
                        Statistics.AutoRx++;
                    
                    }
                }
            }
            else
            {
                Statistics.MultiAutoBadReturnCode++;
            }
        }

        private void HandleReceivedHostResponse(byte[] msg, ushort corrTag, ReturnCodes rc, ushort seqNum)
        {
            if (sentMsgTable.ContainsKey(corrTag))
            {
                MessageSendInfo sentMsg = (MessageSendInfo)sentMsgTable[corrTag];
                lock (sentMsg)
                {
                    if (sentMsg.responseSent)
                    {
                        //we are already servicing it, so we throw away this response.
                        Statistics.ResponseWithEventHandlerAlreadyServiced++;
                        return;
                    }
                    //If we receive a multi-part response give it to the person who sent the message
                    //and don't tell them we are done, set their result to be none and say the one we got was part
                    //of a mutti-part response.
                    if (rc == ReturnCodes.MultiPart || rc == ReturnCodes.Ok)
                    {
                        // Multi-part replies must arrive with sequence 0, 1, 2 and so on. Any gap
                        // fails the whole send as out of sequence.
                        if (seqNum != sentMsg.nextSeqNum)
                        {
                            sentMsg.result = MessageSendResults.OutOfSequence;
                            sentMsg.responseSent = true;
                            AddToEventQueue(new CallHolder(sentMsg.callBack, sentMsg));
                        }
                        else
                        {
                            sentMsg.nextSeqNum++;
                            if (sentMsg.data == null)
                            {
                                sentMsg.data = msg;
                            }
                            else
                            {
                                sentMsg.data = ConcatinateArray(sentMsg.data, SubArray(msg, 10));
                            }
                            if (rc == ReturnCodes.Ok)
                            {
                                sentMsg.result = MessageSendResults.Success;
                                BigEndianBinaryWriter bw = new BigEndianBinaryWriter(new MemoryStream(sentMsg.data));
                                bw.BaseStream.Position = 4;
                                // Only the length at offset 4 is rewritten here, to the joined
                                // length minus 6; the return code is left as it is.
                                bw.Write((ushort)(sentMsg.data.Length - 6));//set message len.
                                sentMsg.responseSent = true;
                                AddToEventQueue(new CallHolder(sentMsg.callBack, sentMsg));
                            }
                        }
                    }
                    else if (rc != ReturnCodes.MoreToCome)
                    {
                        //This is what we normally expect (most messages are single part after all)
                        sentMsg.responseSent = true;
                        sentMsg.result = MessageSendResults.Success;
                        //make sure that multi-part responses are available to the user if they want them
                        if (sentMsg.moreToComes != null)
                        {
                            sentMsg.moreToComes.Add(msg);
                            sentMsg.data = null;
                        }
                        else
                        {
                            sentMsg.data = msg;
                        }
                        AddToEventQueue(new CallHolder(sentMsg.callBack, sentMsg));
                    }
                    else
                    {
                        //the OLT doesn't expect anything from us, but this is a multi-part reply, so we should clothe it in the
                        //event accessor structure, just in case some one wants to use it.
                        if (sentMsg.moreToComes == null)
                        {
                            sentMsg.moreToComes = new ArrayList();
                        }
                        sentMsg.moreToComes.Add(msg);
                    }
                }
            }
            else
            {
                Statistics.ResponseForUnknownCorrelationTag++;
            }
        }

        public void SpoofMessageReceive(byte [] fakeMessage)
        {
            OnRxMessageRaw(new RawByteEventArgs(fakeMessage, (objectSw.Ticks_us - ticksAtStart)));
            AddToEventQueue(new CallHolder(new ByteSender(OnRxAnyMessage), fakeMessage));
        }
        private void OnRxAnyMessage(byte[] msg)
        {
            MessageIds mid;
            ushort corrTag;
            ushort dataLen;
            ReturnCodes rc;
            ushort seqNum;
            Message.UnpackHeader(msg, out mid, out corrTag, out dataLen, out rc, out seqNum);
            ReportTkAutonomous(msg, mid);
            // Id ranges decide the routing. The multi-part autonomous range is checked first, so
            // it must sit at or above the plain autonomous range.
            if (mid >= MessageIds.AutonomousMultiStart)
            {
                //We are in the form where one autonomous can be many messages
                HandleMultiPartAutonomous(msg, corrTag, rc, seqNum);
            }
            else if (mid >= MessageIds.AutonomousMessageStart)
            {
                try
                {
                    Message m = AutonomousMessageBuilder.GetAutonomous(msg);
                    AlertAutonomous(m);
                    ReportRx(m, msg);
                }
                catch (Exception)
                {
                    //someone probably squished our event handler -- this is ok, but should probably be debuggable
                }
                Statistics.AutoRx++;
            }
            else
            {
                HandleReceivedHostResponse(msg, corrTag, rc, seqNum);
            }

        }
        #endregion
        #region api for sending messages
        

        public void SendRaw(byte[] frame)
        {
            TxBytesToSocket(frame, MsgCorruptionType.MsgCorruptNone);
        }
        public byte[] SendRawWithResponse(byte[] frame)
        {
            return SendRawWithResponse(frame, ds.responseTimeoutMs * 1000);
        }
        public byte[] SendRawWithResponse(byte[] frame, int respTimeoutUs)
        {
            if (frame.Length < 6)
            {
                throw new ApplicationException("Message too short -- must be at least 6 bytes");
            }
            // The correlation tag is taken from bytes 2 and 3 of the caller's frame, big-endian,
            // so the reply is matched to it without repacking.
            ushort corrTag = (ushort)((((ushort)frame[2]) << 8) + frame[3]);
            // A placeholder message object is passed only so the exception path has something to
            // report.
            return SendRawMessagePrivate(new GetOltInformationMessage(), corrTag, frame, respTimeoutUs);
        }

        #endregion
        #region internal message sending and recieving machinery
        private class WaitForResponse
        {
            AutoResetEvent auto = new AutoResetEvent(false);
            MessageSendInfo infoResponse;
            public void DriverResponse(MessageSendInfo info)
            {
                infoResponse = info;
                auto.Set();
            }
            public MessageSendInfo GetResponse()
            {
                // Waits with no limit. It relies on the queued timeout or a reply always calling
                // DriverResponse; Disconnect clears that queue.
                auto.WaitOne();
                return infoResponse;
            }
        }



        //This worker function sends any message including one birthed from raw bytes unless the message
        //is changed somehow
        private byte[] SendRawMessagePrivate(Message msg, ushort ctag, byte[] packed, int usToWait)
        {
            StopWatch sw = new StopWatch();
            WaitForResponse w = new WaitForResponse();
            // A reset gets no reply, so the method returns straight away with an empty array.
            if (msg is HostIfResetOlt)
            {
                TxMessageToSocket(ctag, packed, new MessageSendDelegate(w.DriverResponse), 0, MsgCorruptionType.MsgCorruptNone);
                return new byte[] { };
            }

          

            TxMessageToSocket(ctag, packed, new MessageSendDelegate(w.DriverResponse), (long)usToWait, MsgCorruptionType.MsgCorruptNone);
            MessageSendInfo r = w.GetResponse();
            switch (r.result)
            {
                case MessageSendResults.CorrTagAlreadyInUse:
                    throw new CorellationTagAlreadyInUseException("Corr tag " + r.corrTag + " was already in use!");
                case MessageSendResults.OltTimeOut:
                    throw new NoOltResponseException(usToWait , msg,packed);
                case MessageSendResults.OutOfSequence:
                    throw new MultiResponseOutOfSequenceException("No response for "+msg);
                case MessageSendResults.Success:
                    debug("Total time " + sw.Trace());
                    return r.data;
                default:
                    throw new Exception("Unexpected message result: " + r.result);
                
            }

        }
        private Message SendMessagePrivate(Message msgToSend, int timeToWait, MsgCorruptionType corrupt)
        {
            StopWatch fs = new StopWatch();
            double t2=0;
            
            try
            {
                
                fs.Reset();

                //Get the wait for response object all setup so that we block until the result
                //of the response is available
                WaitForResponse w = new WaitForResponse();

                if (msgToSend.msgId == (ushort)MessageIds.MidHostIfResetOlt && corrupt == MsgCorruptionType.MsgCorruptNone)
                {
                    TxMessageToSocket(msgToSend, w.DriverResponse, 0, MsgCorruptionType.MsgCorruptNone);
                    return msgToSend;
                }
                byte[] sentData = TxMessageToSocket(msgToSend, w.DriverResponse, timeToWait,corrupt);
                MessageSendInfo r = w.GetResponse();
                switch (r.result)
                {
                    case MessageSendResults.CorrTagAlreadyInUse:
                        throw new CorellationTagAlreadyInUseException("Corr tag " + r.corrTag + " was already in use!");
                    case MessageSendResults.OltTimeOut:
                        // The message is packed again to include the bytes in the exception, using
                        // the same tag that was sent.
                        throw new NoOltResponseException(timeToWait, msgToSend,msgToSend.Pack(r.corrTag));
                    case MessageSendResults.OutOfSequence:
                        throw new MultiResponseOutOfSequenceException("No response for " + msgToSend);
                    case MessageSendResults.Success:
                        ReportRx(msgToSend, r.data);
                        try
                        {
                            if (r.moreToComes != null)
                            {
                                if (msgToSend is ICanUnpackMoreThanOnce)
                                {
                                    bool first = true;
                                    foreach (byte[] q in r.moreToComes)
                                    {
                                        if (first)
                                        {
                                            msgToSend.Unpack(q);
                                            first = false;
                                        }
                                        else
                                        {
                                            ((ICanUnpackMoreThanOnce)msgToSend).UnpackMore(q);
                                        }
                                    }
                                }
                                else
                                {
                                    throw new Exception("Message that can't unpack more than once was asked to!");
                                }
                            }
                            else
                            {
                                msgToSend.Unpack(r.data);
                            }
                        }
                        catch (FailedReturnCodeException e)
                        {
                            Statistics.BadResponseRx++;
                            // The exception is rethrown with the sent header and bytes attached,
                            // so the caller sees both sides of the failed exchange.
                            throw new FailedReturnCodeException(MessageManagement, MessageHeader.UnpackTx(sentData), sentData, e.ReceivedHeader, e.ReceivedBytes);
                        }

                        Statistics.SuccessfulRxTransactions++;
                        return msgToSend;
                    default:
                        throw new Exception("Unexpected message result: " + r.result);
                }
            }
            finally
            {
                debug("Entire func " +
                    fs.Trace() +
                    " socket resp " + t2  +
                    " overhead us =" + (fs.Timer_us - t2));
                Message.debugMessages -= new StringSender(debug);
            
            }

        }

        public enum MessageSendResults
        {
            Unset,
            Success,
            OltTimeOut,
            CorrTagAlreadyInUse,
            OutOfSequence
        }
        public class MessageStatistics
        {
            
            public uint AutoRx;
            public uint BadSerialCrc;
            public uint BadResponseRx;
            public uint CorrTagAlreadyInUse;
            public uint ExceptionInEventDispatch;
            public uint FramesRxDirectlyFromSocket;
            public uint InBetweenMessageDelayInsertedMs;
            public uint MessageResponseTimeouts;
            public uint MessagesTx;
            public uint OamOutOfBandwidthBackoffMs;
            public uint OamOutOfBandwidthRetries;
            public uint RanOutOfThreadsInThreadPool;
            public uint ResponseAfterMessageTimedOut;
            public uint ResponseForUnknownCorrelationTag;
            public uint ResponseWithEventHandlerAlreadyServiced;
            public uint RetriedMessage;
            public uint SuccessfulRxTransactions;
            public uint MultiAutoBadReturnCode;
            public uint MultiAutoHtEntryExpectedButNotExistant;
            public uint MultiAutoMissedStartMessage;
            public uint MultiAutoMultipleEndResponsesSent;
            public uint MultiAutoOutOfSequenceOrMissingSequence;
            public uint MultiAutoSeq0AndInHt;
            public void Reset()
            {
                // This relies on every field being a uint; a field of another type would make
                // SetValue throw.
                foreach (System.Reflection.FieldInfo f in FieldGetter.GetFieldsInDeclareOrder(typeof(MessageStatistics)))
                {
                    f.SetValue(this, 0U);
                }
            }
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                foreach (System.Reflection.FieldInfo f in FieldGetter.GetFieldsInDeclareOrder(typeof(MessageStatistics)))
                {
                    sb.Append(f.Name + " -- " + f.GetValue(this)+"\n");
                }
                return sb.ToString();
            }


        }
        public class MessageSendInfo
        {
            public MessageSendResults result;
            public byte[] data;
            public ushort nextSeqNum;
            public bool responseSent;
            public ushort corrTag;
            public ArrayList moreToComes;
            public MessageSendDelegate callBack;
        }

        public delegate void MessageSendTimeAlerter(Message m, double sendRecvTime);
        public delegate void MessagePackedUnpacked(Message m, byte[] bytes);
        public delegate void MessageRawBytesReceived( byte[] bytes);

        public delegate void MessageSendDelegate(MessageSendInfo result);
        public delegate void TxDebugString(string s);
        public delegate void MessageException(Exception e);
        public delegate void MessageAlerter(Message m);
        #endregion

        #region background event queue variables
        private StopWatch objectSw = new Utilities.StopWatch();

        //This debug variable is just a list of all the exceptions that we have ever received
        private ArrayList exceptionsInEventDispatch = ArrayList.Synchronized(new ArrayList());
        private long ticksAtStart;
        #endregion
        #region message Tx/Rx variables
        private Hashtable sentMsgTable = Hashtable.Synchronized(new Hashtable());

        private GenericSerialPort.SerialPortBase hostSp;
        private MemoryStream curSpBuf = new MemoryStream();
        private UInt16 last2 = 0;
        #endregion



        TimeSpan ILegacyOltComm.DefaultTimeout
        {
            get { return new TimeSpan(0,0,0,0,ds.responseTimeoutMs); }
        }

        void ILegacyOltComm.TransmitBytes(byte[] bytes)
        {
            TxBytesToSocket(bytes, MsgCorruptionType.MsgCorruptNone);
        }

        public event Utilities.SimpleEventHandler<byte[]> LegacyReceivedBytes;

    }

}
