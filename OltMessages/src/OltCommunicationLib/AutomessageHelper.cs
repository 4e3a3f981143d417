using System;
using System.Collections.Generic;
using OltMessages;
using System.Collections;
using VelvaLin;
using VelvaLin.Alarms;

namespace OltCommunicationLib
{
    /// <summary>
    /// For most purposes, use OltMessaging.TkAutonomousMessageSeen instead. This 
    /// is only used if a method requires some internal setup to wait for it. To do 
    /// that usage, create an instance and before sending your message, call clearSocket. 
    /// After sending, poll for an autonomous message.
    /// </summary>
    [ObsoleteAttribute]
    public class AutoMessageHelper
    {
        /// <summary>
        /// The queue is synchronized because the autonomous message event can be raised on a thread
        /// other than the one that reads the queue.
        /// </summary>
        Queue messageQueue = Queue.Synchronized(new Queue());
        private int registerCount = 0;

        public int Registercount
        {
            get
            {
                return registerCount;
            }
        }
        public void ClearRegisterCounts()
        {
            registerCount = 0;
        }


        /// <summary>
        /// Blocked so that every instance subscribes to an OltMessaging source.
        /// </summary>
        private AutoMessageHelper()
        { }

        public AutoMessageHelper(OltMessaging messaging)
        {
            // The handler is never removed, so messages keep queuing for as long as the messaging
            // object stays alive.
            messaging.OnAutonomousMessageSeen += new OltMessaging.MessageAlerter(messaging_OnAutonomousMessageSeen);
        }

        public int CountOfMessages()
        {
            return messageQueue.Count;
        }

        public bool CheckForAutonomousMessages()
        {
            return (messageQueue.Count != 0);
        }

        /// <summary>
        /// The parameter is passed to Thread.Sleep, which takes milliseconds, so a value of 5 waits
        /// 5 ms.
        /// </summary>
        public bool CheckForAutonomousMessages(int pollTimeUs)
        {
            System.Threading.Thread.Sleep(pollTimeUs);

            return CheckForAutonomousMessages();
        }

        public bool UnprocessedAutonomousMessages { get { return CheckForAutonomousMessages(); } }

        /// <summary>
        /// Throws InvalidOperationException when the queue is empty, so check
        /// UnprocessedAutonomousMessages first.
        /// </summary>
        public Message GetUnprocessedAutonomousMessage()
        {
            return (Message)messageQueue.Dequeue();
        }

        /// <summary>
        /// Call this before sending, so that only messages caused by the send are left to wait for.
        /// </summary>
        public void ClearSocket()
        {
            ClearAutonomousMessageQueue();

        }

        public void ClearAutonomousMessageQueue()
        {
            messageQueue.Clear();
        }

        void messaging_OnAutonomousMessageSeen(Message m)
        {
            messageQueue.Enqueue(m);
        }
    }



    /// <summary>
    /// Captures autonomous messages for you after you call StartCapture. 
    /// </summary>
    public class TkAutonomousMessageCapture
    {
        OltMessaging myOlt;
        ArrayList captureTypes;
        bool capturing = false;
        System.Collections.Queue q = Queue.Synchronized(new Queue());

        public TkAutonomousMessageCapture(OltMessaging myOlt)
        {
            this.myOlt = myOlt;
        }

        /// <summary>
        /// Starts capturing autonomous message. If a capture is already under way, it will be ended 
        /// first, and a new one begun. 
        /// </summary>
        /// <param name="captureTypes">Only store autonomous messages which are exactly one of these C# types; store all if none are given</param>
        public void StartCapture(params Type[] captureTypes)
        {
            // Stopping first keeps the handler from being subscribed twice. A double subscription
            // would queue every message twice.
            if (capturing)
            {
                StopCapture();
            }

            // The params argument is an empty array when no types are given, which means capture
            // everything.
            this.captureTypes = new ArrayList(captureTypes);
            // Messages from an earlier capture are dropped when a new one starts.
            q.Clear();
            myOlt.TkAutonomousMessageSeen += myOlt_OnAutonomousMessageSeen;
            capturing = true;
        }

        public void StopCapture()
        {
            myOlt.TkAutonomousMessageSeen -= myOlt_OnAutonomousMessageSeen;
            capturing = false;
        }

        /// <summary>
        /// Returns null when nothing has been captured, and does not wait.
        /// </summary>
        public TkAutonomousMessage GetNext()
        {
            if (q.Count != 0)
            {
                return (TkAutonomousMessage)q.Dequeue();
            }
            return null;
        }

        public int NumCaptured
        {
            get
            {
                return q.Count;
            }
        }

        void myOlt_OnAutonomousMessageSeen(object sender, TkAutoMessageEventArgs e)
        {
            // Types are matched exactly by GetType, so subclasses of a listed type are not
            // captured.
            if (captureTypes.Count == 0)
            {
                q.Enqueue(e.Message);
            }
            else if (captureTypes.Contains(e.Message.GetType()))
            {
                q.Enqueue(e.Message);
            }
        }
    }
}
