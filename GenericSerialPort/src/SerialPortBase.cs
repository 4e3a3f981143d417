using System;
using System.Threading;
using System.Collections;
using System.Xml;
using System.Collections.Generic;
using Utilities;

namespace GenericSerialPort
{
    [Serializable()]
    public abstract class SerialPortBase : IComparable, IComparable<SerialPortBase>, IEquatable<SerialPortBase> 
    {
        /// <summary>
        /// Shared by all ports: line timestamps are stopwatch microseconds counted from this one
        /// start time.
        /// </summary>
        protected static DateTime startTime = DateTime.Now;
        protected static StopWatch sWatch = new StopWatch();

        public abstract void ToXml(XmlTextWriter txt);

        public abstract SerialPortAddr ToAddr();
#region callback for a recieving a byte
        /// <summary>
        /// Invoked on the receiving thread with no marshalling; handlers must be quick and thread
        /// aware.
        /// </summary>
        private SerialByteDelegate SerialByteCallBack;
        public event SerialByteDelegate RxByte
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add 
            {
                SerialByteCallBack += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove 
            {
                SerialByteCallBack -= value;
            }
         }
#endregion

#region callback for a recieving a line
        private SerialLineDelegate SerialLineCallBack;
        /// <summary>
        /// Default history cap; the oldest lines are dropped first once it is exceeded.
        /// </summary>
        private int numLinesOfHistory = 1000;

        /// <summary>
        /// This is something that is triggered from background thread of SerialPort. 
        /// That might not be the GUI thread, so beware.
        /// </summary>
        public event SerialLineDelegate RxLine
        {
        		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add 
            {
                SerialLineCallBack += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove 
            {
                SerialLineCallBack -= value;
            }
        }
#endregion

#region callback for transmitted line
        private SerialLineDelegate OnTransmitted; 
        public event SerialLineDelegate TxLine
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add 
            {
                OnTransmitted += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove 
            {
                OnTransmitted -= value;
            }
        }
#endregion

        /// <summary>
        /// Guarded by lock(history) in most members, but HistoryLinesAvailable and GetHistoryTime
        /// read it without that lock.
        /// </summary>
        protected ArrayList history = new ArrayList();
        /// <summary>
        /// Bare carriage return; the device protocol expects this and not the platform newline.
        /// </summary>
        private string EndOfLine = "\r"; // do not use Environment.NewLine

        /// <summary>
        /// Trigger on line doesn't happen in the context of the GUI thread, so be careful with time
        /// spent processing inside this function. Really, don't do any work check if you can. Post a message
        /// or something instead. Since the triggers are executed syncronously, they block recive of the port so that 
        /// no history will be recorded and lines will be lost.
        /// </summary>
        protected ArrayList triggersList = ArrayList.Synchronized(new ArrayList());

        #region construction and serialization
        /// <summary>
        /// Creates a SerialPortAddr object from a XmlTextReader. Typically, the next step will be creating
        /// a new SerialPortBase and assigning it to the address
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        public static SerialPortAddr AddrFromXml(XmlTextReader txt)
        {
            // The reader must already sit on the SerialPort element, with Assembly and Type
            // attributes naming a loadable type.
            if (txt.Name != "SerialPort")
            {
                throw new Exception("Can only parse SerialPort");
            }
            System.Reflection.Assembly bbbAssemb = System.AppDomain.CurrentDomain.Load(txt.GetAttribute("Assembly"));
            Type bbbType = bbbAssemb.GetType(txt.GetAttribute("Type"));

            // After a lot of screwing around decided the easiest way to convert from type to class is to call a function
            // in the assembley referenced as [Type].CreateFromXml
            // That function has to be static. Unfortunatly there isn't a way (that I know of, anyway) of enforcing a static
            // function definition in the derived class.

            // Now create the baseband
            System.Reflection.MethodInfo create = bbbType.GetMethod("CreateAddrFromXml");
            // Without the static CreateAddrFromXml method the type cannot be rebuilt as an address
            // at all.
            if (create != null)
            {
                // call the derived class' static function to perform actual work
                return (SerialPortAddr)create.Invoke(null, new object[] { txt });
            }
            else
                throw new ApplicationException("Type does not contain static CreateAddrFromXml");
        }

        /// <summary>
        /// Creates a SerialPortBase object from a XmlTextReader. 
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        public static SerialPortBase FromXml(XmlTextReader txt)
        {
            if (txt.Name != "SerialPort")
            {
                throw new Exception("Can only parse SerialPort");
            }
            System.Reflection.Assembly bbbAssemb = System.AppDomain.CurrentDomain.Load(txt.GetAttribute("Assembly"));
            Type bbbType = bbbAssemb.GetType(txt.GetAttribute("Type"));

            // After a lot of screwing around decided the easiest way to convert from type to class is to call a function
            // in the assembly referenced as [Type].CreateFromXml
            // That function has to be static. Unfortunatly there isn't a way (that I know of, anyway) of enforcing a static
            // function definition in the derived class.

            // Now create the baseband
            System.Reflection.MethodInfo create = bbbType.GetMethod("CreateFromXml");
            // A static CreateFromXml takes precedence; the XmlTextReader constructor is only the
            // fallback.
            if (create != null) // if there is a create from XML call it
            {
                // call the derived class' static function to perform actual work
                return (SerialPortBase)create.Invoke(null, new object[] { txt });
            }
            else // if there is no create from XML do the default
            {
                // call the constructor, which takes an XnlTextReader as a parameter, and make a new object
                System.Reflection.ConstructorInfo constInf = bbbType.GetConstructor(new Type[] { typeof(XmlTextReader) });
                // if the type that is being built does not contain a suitable constructor, bail
                if (constInf == null)
                    throw new Exception("Type " + txt.GetAttribute("Type") + " should have a constructor that takes an xml text reader!");
                // The reader is handed on still positioned on the SerialPort element, so the
                // subclass reads its own child content.
                return (SerialPortBase)constInf.Invoke(new object[] { txt });
            }

        }

        /// <summary>
        /// The time thread is static and is started only by the first port built; every later port
        /// shares it.
        /// </summary>
        public SerialPortBase()
        {
            // start a thread which triggers events off of time
            if (triggerThread == null)
            {
                triggerThread = new Thread(TriggerOnTimeThread);
                triggerThread.IsBackground = true;
                triggerThread.Name = "Signal time thread";
                triggerThread.Start();
            }
        }

        #endregion
        #region Callbacks...called by the derived class
        /// <summary>
        /// Called by the serial port class, indicates that a byte has been received
        /// </summary>
        protected void OnRecievedByte(byte gotByte)
        {
            if (SerialByteCallBack != null)
                SerialByteCallBack(gotByte);
        }

        /// <summary>
        /// Called by the derived class on every line that is received.
        /// Keep in mind that worker threads call this, not the UI thread, so you
        /// might need some sync code.
        /// </summary>
        protected void OnRecievedLine(RxSerialLine rxLine)
        {
            // History is stored before any handler runs, so a handler calling GetHistory already
            // sees this line.
            AddHistory(rxLine);
            // if there are call backs, trigger them
            // Keep in mind this is done in the context of a worker thread, since its
            // triggered off a SerialDataRecieved event
            if (SerialLineCallBack != null)
                SerialLineCallBack(rxLine);

            // Now, look through our triggers as see if any have fired
            for (int i = 0; i < triggersList.Count; i++)
            {
                TriggerCallHolder h = (TriggerCallHolder)triggersList[i];
                object[] p1 = new object[] { rxLine, this };  
                // Invoking through Method and Target with an argument array means an exception
                // arrives wrapped in a TargetInvocationException.
                object ret = h.CallOrNot.Method.Invoke(h.CallOrNot.Target, p1);
                if ((bool)ret)
                {
                    object[] p2 = new object[] { rxLine, this };
                    h.FuncToCall.Method.Invoke(h.FuncToCall.Target, p2);
                }
            }
        }

        protected void OnTxLine(RxSerialLine txLine)
        {
            if (OnTransmitted != null)
            {
                // The stamp is set only when someone listens; unobserved transmitted lines keep
                // whatever times they had.
                txLine.TimeStart = startTime;
                txLine.TimeStamp = sWatch.Timer_us;
                OnTransmitted(txLine);
            }
        }

        #endregion
        #region methods to change the behavior of the serial port
        public int MaximumLinesOfHistory
        {
            get { return numLinesOfHistory; }
            set 
            {
                // Shrinking trims at once, dropping the oldest lines; growing never restores lines
                // already dropped.
                numLinesOfHistory = value;
                // oops, history too big, trim it.
                while (history.Count > numLinesOfHistory)
                {
                    history.RemoveAt(0);
                }
            }
        }
        public abstract void Open();
        public abstract void Close();
        #endregion
        #region methods to interact with the serial port
        public abstract bool IsOpen
        {
            get;
        }
        
        public abstract bool IsAvailable
        {
            get;
        }

        /// <summary>
        /// Sends a string to the serial port
        /// </summary>
        /// <param name="s"></param>
        public void SendString(string s)
        {
            // multiple people can call this at the same time, so lock it.
            lock (this)
            {
                SendLine(s);
            }
        }

        /// <summary>
        /// Sends a string to the serial port, automatically adding the endOfLIne to the string
        /// </summary>
        /// <param name="s">The string to transmit, the end of line will be added to the end of this string</param>
        public void SendStringAutoNewLine(string s)
        {
            // The line ending is added here, so the caller's text must not hold its own.
            if (s.IndexOf("\r") != -1 || s.IndexOf("\n") != -1)
                throw new Exception("Not allowed to send '\r' or '\n' to this function!");

            // multiple people can call this at the same time, so lock it.
            lock (this)
            {
                // The nested lock on the same object is re-entered by the same thread, so it
                // cannot deadlock.
                SendString(s + EndOfLine);
            }
        }

        
        protected abstract void SendLine(string line);
        /// <summary>
        /// Redirects data that would be sent on in the line the backend, so it would show up in the CLI
        /// as it were
        /// </summary>
        /// <param name="line"></param>
        public abstract void PrintToCli(string line);

        // BYTE stuff
        public abstract void WriteByte(byte someByte);
        public abstract void WriteBytes(byte[] someBytes);
        #endregion

        #region methods to deal with the history list
        /// <summary>
        /// Get all the lines in the history
        /// </summary>
        public RxSerialLine[] GetHistory()
        {
            RxSerialLine[] ret;
            lock (history)
            {
                ret = (RxSerialLine[])history.ToArray(typeof(RxSerialLine));
            }
            return ret;
        }

        protected void AddHistory(RxSerialLine rx)
        {
            // Make sure the state of the history still will be correct when the lines are returned
            // into async land..
            lock (history)
            {
                history.Add(rx);
                // oops, history too big, trim it.
                while (history.Count > numLinesOfHistory)
                {
                    history.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Returns the last N lines of history. If there are less than N lines of history, all lines of history are 
        /// returned.
        /// </summary>
        /// <param name="numLines">The maximum number of lines to return.</param>
        /// <returns></returns>
        public RxSerialLine[] GetHistoryLines(int numLines)
        {
            RxSerialLine[] ret;
            lock (history)
            {
                // Example: 10 lines held, numLines 3 returns items 7 to 9; asking for 10 or more
                // returns all of them. A negative count makes GetRange throw.
                if (numLines < history.Count)
                    ret = (RxSerialLine[])history.GetRange(history.Count - numLines, numLines).ToArray(typeof(RxSerialLine));
                else // stupid user wants to see more than is available....
                    ret = (RxSerialLine[])history.ToArray(typeof(RxSerialLine));
            }
            return ret;

        }

        public int HistoryLinesAvailable()
        {
            return history.Count;
        }

        public void clearHistory()
        {
            lock (history)
            {
                history.Clear();
            }
        }

        public RxSerialLine[] GetHistoryTime(int howManyMs)
        {
            // Walks back from the newest line to the first one older than the cutoff; everything
            // after it is returned.
            DateTime timeOfSomething = DateTime.Now.AddMilliseconds(-howManyMs);
            // start at the end of the queue, go back 'til its not in the timeframe requested
            int starting = 0; // default is to return the whole thing, if there wasn't anything in the past.
            // Relies on history being in arrival order with rising TimeRecieved.
            for (int i = history.Count - 1; i >= 0; i--)
            {
                if (((RxSerialLine)history[i]).TimeRecieved < timeOfSomething)
                {   // if there was something far back, or time not initilized and something happend really quickly
                    starting = i + 1;
                    break;
                }
            }
            // The newest line is already older than the window, so nothing qualifies.
            if (starting == history.Count)
                return new RxSerialLine[0];

            return (RxSerialLine[])history.GetRange(starting, history.Count - starting).ToArray(typeof(RxSerialLine));
        }

        #endregion
#region synchronous send call and block until we get an acknoledge, very handy for writing test scripts
        public bool SendAndWaitForResponse(string commandToSend, string stringToLookFor)
        {
            return SendAndWaitForResponse(commandToSend, stringToLookFor, DefaultTimeToWaitForResponse);
        }

        public bool SendAndWaitForResponseAutoNewLine(string commandToSend, string stringToLookFor)
        {
            return SendAndWaitForResponseAutoNewLine(commandToSend, stringToLookFor, DefaultTimeToWaitForResponse);
        }

        public bool SendAndWaitForResponseAutoNewLine(string commandToSend, string stringToLookFor, int millisecondsToWait)
        {
            if (commandToSend.IndexOf("\r") != -1 || commandToSend.IndexOf("\n") != -1)
                throw new Exception("Not allowed to send '\\r' or '\\n' to this function!");

            // If the user is asking to wait for an XML response like
            // <radioA:rssiPeakRead value="-10" max="0" min="-80" />
            // he won't see the response unless we terminate the
            // line with two newlines
            if (stringToLookFor.IndexOf("/>") != -1)
                commandToSend = commandToSend + EndOfLine + EndOfLine;
            else
                commandToSend += EndOfLine;


            return SendAndWaitForResponse(commandToSend, stringToLookFor, millisecondsToWait);
        }

        public bool SendAndWaitForResponse(string commandToSend, string stringToLookFor, int millisecondsToWait)
        {
            // build a trigger that will fire on string to look for or timeout
            TriggerOnTimeHolder tih = new TriggerOnTimeHolder(stringToLookFor, Utilities.StopWatchSingleton.Watch.Timer_us + (millisecondsToWait*1000), this);
            // Registered before sending so a quick timeout check or reply cannot slip past the
            // holder.
            EnqueueTrigger(tih);
            // An empty search string matches every line, so ReceiveLine sees each incoming line
            // and does its own matching.
            AddTrigger("", new EventTriggerDelegate(tih.ReceiveLine)); // returns true on every line
            SendString(commandToSend);

            // wake up the time thread so it watches for the timeout
            triggerOnTime.Set();

            // Blocks the calling thread until a matching line or the deadline, whichever comes
            // first.
            return tih.WaitForATrigger();
        }
        public string SendAndReturnResponse(string commandToSend, string stringToLookFor, int millisecondsToWait)
        {
            // build a trigger that will fire on string to look for or timeout
            TriggerOnTimeHolder tih = new TriggerOnTimeHolder(stringToLookFor, sWatch.Timer_us + (millisecondsToWait * 1000), this);
            EnqueueTrigger(tih);
            AddTrigger("", new EventTriggerDelegate(tih.ReceiveLine)); // returns true on every line
            SendString(commandToSend);

            // wake up the time thread so it watches for the timeout
            triggerOnTime.Set();
            tih.WaitForATrigger();
            // Null on timeout; otherwise every line seen after the skipped first one, each ending
            // in the line terminator.
            return tih.GetTriggeredString();
        }

        public string SendAndReturnResponseAutoNewLine(string commandToSend, string stringToLookFor, int millisecondsToWait)
        {
            if (commandToSend.IndexOf("\r") != -1 || commandToSend.IndexOf("\n") != -1)
                throw new Exception("Not allowed to send '\\r' or '\\n' to this function!");

            // If the user is asking to wait for an XML response like
            // <radioA:rssiPeakRead value="-10" max="0" min="-80" />
            // he won't see the response unless we terminate the
            // line with two newlines
            if (stringToLookFor.IndexOf("/>") != -1)
                commandToSend = commandToSend + EndOfLine + EndOfLine;
            else
                commandToSend += EndOfLine;

            return SendAndReturnResponse(commandToSend, stringToLookFor, millisecondsToWait);
        }

        public string SendAndReturnResponse(string commandToSend, string stringToLookFor)
        {
            return SendAndReturnResponse(commandToSend, stringToLookFor, DefaultTimeToWaitForResponse);
        }

        public string SendAndReturnResponseAutoNewLine(string commandToSend, string stringToLookFor)
        {
            return SendAndReturnResponseAutoNewLine(commandToSend, stringToLookFor, DefaultTimeToWaitForResponse);
        }
        #endregion

        #region Triggers, this is what SendAndWaitForResponse is built on
        /// <summary>
        /// One pending send-and-wait: set by a matching line or by the time thread once
        /// TimeToTrigger passes.
        /// </summary>
        private class TriggerOnTimeHolder
        {
            public double TimeToTrigger;
            private SerialPortBase myP;
            // One thread blocks while this one parses
            private AutoResetEvent sawSomething = new AutoResetEvent(false);
            private string stringToFind;
            private bool sawString = false;
            private bool sawTime = false;
            /// <summary>
            /// The first line received after registration is never matched, though it is still
            /// added to seenString.
            /// </summary>
            private bool ignoreLine = true;
            private string seenString = "";

            public void TriggeredOnTime()
            {
                // Once the string has been seen a late timeout does not alter the result.
                if (!sawString)
                {
                    sawTime = true;
                    sawSomething.Set();
                }
            }

            public TriggerOnTimeHolder(string stringToFind, double timeToTrigger, SerialPortBase port)
            {
                this.stringToFind = stringToFind;
                this.myP = port;
                this.TimeToTrigger = timeToTrigger;
            }

            public void ReceiveLine(RxSerialLine line, SerialPortBase sp)
            {
                // Accumulates every line, the skipped first line included, so the returned text
                // holds the whole exchange; appended before the waiter is woken.
                seenString += line.Line + sp.EndOfLine;
                if (ignoreLine)
                { // oops, this was triggered when the port is open, need to ignore first line
                    ignoreLine = false;
                }
                else
                {
                    if (line.Line.IndexOf(stringToFind) != -1)
                    {
                        sawString = true;
                        sawSomething.Set();
                    }
                }
            }

            private void Clean()
            {
                myP.RemoveTrigger(new EventTriggerDelegate(this.ReceiveLine));
            }


            /// <summary>
            /// Will block untill the requested string is found, or the timeout occurs
            /// </summary>
            /// <returns></returns>
            public bool WaitForATrigger()
            {
                sawSomething.WaitOne();
                // Removing the line trigger stops later lines being appended once the result is
                // set.
                Clean();
                if (sawString)
                    return true;
                if (sawTime)
                    return false;
                // Reached only if the event is set without either flag.
                throw new Exception("Programming logic error!");
            }

            public string GetTriggeredString()
            {
                if (sawString)
                    return seenString;
                else
                    return null;
            }

        }

        /// <summary>
        /// Used to hold on to the trigger function, and manipulate the delegates
        /// </summary>
        protected class TriggerCallHolder
        {
            public CallOnLineDelegate CallOrNot;
            public EventTriggerDelegate FuncToCall;

            public TriggerCallHolder(CallOnLineDelegate callOrNot, EventTriggerDelegate funcToCall)
            {
                this.CallOrNot = callOrNot;
                this.FuncToCall = funcToCall;
            }

            /// <summary>
            /// Hash and equality both use only FuncToCall, matching how RemoveTrigger finds
            /// entries.
            /// </summary>
            public override int GetHashCode() {
                return FuncToCall.GetHashCode();
            }

            public static bool operator ==(TriggerCallHolder a, TriggerCallHolder b)
            {
                // If both are null, or both are same instance, return true.
                if (System.Object.ReferenceEquals(a, b))
                {
                    return true;
                }

                // If one is null, but not both, return false.
                if (((object)a == null) || ((object)b == null))
                {
                    return false;
                }

                // Return true if the fields match:
                return a.Equals(b);
            }

            public static bool operator !=(TriggerCallHolder a, TriggerCallHolder b)
            {
                if (System.Object.ReferenceEquals(a, b))
                {
                    return false;
                }

                // If one is null, but not both, return false.
                if (((object)a == null) || ((object)b == null))
                {
                    return true;
                }

                // Return true if the fields match:
                return !a.Equals(b);
            }

            public override bool Equals(Object obj)
            {
                TriggerCallHolder t2 = obj as TriggerCallHolder;
                // Return true if the fields match:
                return (this.FuncToCall == t2.FuncToCall);
            }

        }

    private class TriggerOnSeenString
    {
        private string triggerOn;
        public TriggerOnSeenString(string triggerOn)
        {
            this.triggerOn = triggerOn;
        }
        public bool TriggerFunc(RxSerialLine line, SerialPortBase port)
        {
            return (line.Line.IndexOf(triggerOn) != -1);
        }
    }
        #endregion
        /// <summary>
        /// A way to put a line of info into the triggers list
        /// </summary>
        public void AddTrigger(CallOnLineDelegate whetherToTriggerOrNot, EventTriggerDelegate functionToCall)
        {
            triggersList.Add(new TriggerCallHolder(whetherToTriggerOrNot, functionToCall));
        }

        /// <summary>
        /// Matches any line containing the string; an empty string matches every line.
        /// </summary>
        public void AddTrigger(string stringToTriggerOn, EventTriggerDelegate functiontoCall)
        {
            AddTrigger(new CallOnLineDelegate(new TriggerOnSeenString(stringToTriggerOn).TriggerFunc), functiontoCall);
        }

        public void RemoveTrigger(EventTriggerDelegate functionToCall)
        {
            // The synchronized list's SyncRoot is the list wrapper itself, so this lock also holds
            // off concurrent Add calls.
            lock (triggersList)
            {
                for (int i = 0; i < triggersList.Count; i++)
                {
                    TriggerCallHolder t = (TriggerCallHolder)triggersList[i];
                    // delegates to the same method on the same target compare equal
                    if (t.FuncToCall == functionToCall)
                    {
                        triggersList.RemoveAt(i);

                        // Steps back so the entry moved into slot i is checked too; every matching
                        // entry is removed.
                        i--; // because we just smooshed the list
                    }
                }
            }
        }

        // this section contains the trigger on time functions,
        // used when sending a string to a serial port and returning the result
        public static int DefaultTimeToWaitForResponse = 2500;
        private static AutoResetEvent triggerOnTime = new AutoResetEvent(false);
        static ArrayList toTrigDoNotUse = new ArrayList(); // don't use this, use accessors below
        static private readonly object syncLock = new object();
        static List<TriggerOnTimeHolder> toTrig = new List<TriggerOnTimeHolder>();
			
        static Thread triggerThread = null;
        private static void TriggerOnTimeThread()
        {
            try
            {
                while (true)
                {
                    
                    // Sleeps until a send-and-wait signals, then polls every 300 ms until no timed
                    // holders remain.
                    triggerOnTime.WaitOne(); // wait for somebody to say end the wait
                    int count = GetTriggerCount();
                    while (count != 0) // while something is left
                    {
                        for (int i = 0; i < count; i++)
                        {
                            TriggerOnTimeHolder tih = GetTrigger(i);
                            // Past the deadline, the waiter is released with a false result and
                            // the holder dropped.
                            if (Utilities.StopWatchSingleton.Watch.Timer_us > tih.TimeToTrigger)
                            {
                                tih.TriggeredOnTime();
                                RemoveTrigger(tih);
                                // the trigger was removed, which shifts the collection
                                i--; count--;
                            }
                        }
                        Thread.Sleep(300);
                        // holders added meanwhile are checked on the next pass
                        count = GetTriggerCount();
                    }
                } 
            }
            catch (InvalidOperationException e) // thrown by things with locks, we've seen this throw and exception with no inner...
            {                                           // so catching to find out what is going on.
                Console.WriteLine("Exception in time thread " + e.Message + " stack trace " + e.StackTrace + " source " + e.Source + " inner exception " + e.InnerException);
            }
            
        }
        // This section of code wraps the operations on the fundamental datatype. I used a List<T> because I needed an enumerateable before and afterwards when I am maling it small.
        private static int GetTriggerCount() {
            int count;
            // Anybody might enqueue or dequeue at any time
            lock (syncLock)
            {
                count = toTrig.Count;
            }
            return count;
        }
        private static TriggerOnTimeHolder GetTrigger(int idx)
        {
            TriggerOnTimeHolder tih;
            // Anybody might enqueue or dequeue at any time
            lock (syncLock)
            {
                tih = toTrig[idx];
            }
            return tih;
        }
        private static void EnqueueTrigger(TriggerOnTimeHolder trigger)
        {
            // Anybody might enqueue or dequeue at any time
            lock (syncLock)
            {
                toTrig.Add(trigger);
            }
        }
        private static void RemoveTrigger(TriggerOnTimeHolder trigger)
        {
            // Anybody might enqueue or dequeue at any time
            lock (syncLock)
            {
                toTrig.Remove(trigger);
            }
        }
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
        #region IEquatable<SerialPortBase> Members

        /// <summary>
        /// A non-port argument becomes null, which sorts as -1.
        /// </summary>
        public int CompareTo(object obj)
        {
            SerialPortBase tva = obj as SerialPortBase;
            return CompareTo(tva);
        }

        /// <summary>
        /// Ports order and compare by ToString, so it must identify the port uniquely.
        /// </summary>
        public int CompareTo(SerialPortBase other)
        {
            if (other == null)
                return -1;
            return this.ToString().CompareTo(other.ToString());
        }

        public bool Equals(SerialPortBase other)
        {
            if (other == null)
                return false;
            return this.ToString().Equals(other.ToString());
        }

        /// <summary>
        /// Test of each is the same, useful for test equipment comparison
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            SerialPortBase tva = obj as SerialPortBase;
            return Equals(tva);
        }
        #endregion
    }
}
