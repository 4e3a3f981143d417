/*
 * Collects autonomous messages reported by an OltMessaging instance into a synchronized queue
 * while capture is on. StartCapture subscribes a handler that filters by exact runtime type, and
 * callers drain results with GetNext or check NumCaptured. StopCapture only unsubscribes, so
 * messages already queued stay available.
 */
using System;
using System.Collections.Generic;
using OltMessages;

using System.Collections;

namespace OltCommunicationLib {
    public class AutonomousMessageCapture {
        OltMessaging myOlt;
        Queue q = Queue.Synchronized(new Queue());
        ArrayList captureTypes;
        bool capturing = false;

        public AutonomousMessageCapture(OltMessaging myOlt) {
            this.myOlt = myOlt;
        }

        public void StartCapture(params Type[] captureTypes) {
            // Stopping first keeps the handler from being subscribed twice, which would enqueue
            // every message twice.
            if (this.capturing == true) {
                this.StopCapture();
            }

            this.captureTypes = new ArrayList(captureTypes);
            this.q.Clear();
            this.myOlt.OnAutonomousMessageSeen += new OltMessaging.MessageAlerter(myOlt_OnAutonomousMessageSeen);
            this.capturing = true;
        }
        public void StopCapture() {
            this.myOlt.OnAutonomousMessageSeen -= new OltMessaging.MessageAlerter(myOlt_OnAutonomousMessageSeen);
            this.capturing = false;
        }

        /// <summary>
        /// Returns null instead of throwing when nothing is queued.
        /// </summary>
        public Message GetNext() {
            if (this.q.Count != 0) {
                return (Message)this.q.Dequeue();
            }
            return null;
        }

        public int NumCaptured {
            get {
                return q.Count;
            }
        }

        void myOlt_OnAutonomousMessageSeen(Message m) {
            // An empty type list, as from StartCapture() with no arguments, means capture
            // everything.
            if (this.captureTypes.Count == 0) {
                this.q.Enqueue(m);
                return;
            }
            // Contains compares Type objects by equality, so subclasses of a listed type are not
            // captured.
            if (this.captureTypes.Contains(m.GetType())) {
                this.q.Enqueue(m);
            }
        }
    }
}
