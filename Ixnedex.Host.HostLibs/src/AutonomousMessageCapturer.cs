using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages;
using Ixnedex.Host.HostLibs;

namespace Ixnedex.Host.HostLibs
{
    /// <summary>
    /// Queues unsolicited messages from the connection while capturing, optionally limited to given
    /// message types, with timestamps relative to the start of capture.
    /// </summary>
    public class AutonomousMessageCapturer
    {
        private readonly object sync = new object();
        private Queue<OltCommunicationLib.AutonomousMessageEventArgs> captures = new Queue<OltCommunicationLib.AutonomousMessageEventArgs>();
        private List<Type> filter = new List<Type>();

        /// <summary>
        /// Number of captures waiting to be removed from the queue
        /// </summary>
        public int Count
        {
            get
            {
                lock (sync)
                    return captures.Count;
            }
        }

        bool capturing = false;

        OltCommunicationLib.OltCommunication comm;

        public AutonomousMessageCapturer(OltCommunicationLib.OltCommunication comm)
        {
            this.comm = comm;
        }

        /// <summary>
        /// Removes a capture from the queue and returns it
        /// </summary>
        public OltCommunicationLib.AutonomousMessageEventArgs DequeueCapture()
        {
            // Throws InvalidOperationException when the queue is empty; check Count first.
            lock (sync)
                return captures.Dequeue();
        }

        /// <summary>
        /// Clears the queue of captured messages
        /// </summary>
        public void Clear()
        {
            lock (sync)
                captures.Clear();
        }

        /// <summary>
        /// Starts capturing incoming messages filtered by any number of message types
        /// </summary>
        public void StartCapture(params Type[] filter)
        {
            this.StartCapture((IEnumerable<Type>)filter);
        }

        /// <summary>
        /// Starts capturing incoming messages based on a list of optional message types
        /// </summary>
        public void StartCapture(IEnumerable<Type> filter)
        {
            lock (sync)
            {
                // Prevents subscribing the handler twice, which would enqueue each message twice.
                if (capturing)
                    throw new InvalidOperationException("Already capturing");
                
                // The filter is replaced rather than merged with one from an earlier capture.
                this.filter.Clear();
                this.filter.AddRange(filter);

                // Taken before subscribing so no capture can be timed against an old start.
                startCaptureTimestamp = comm.GetTimeStamp();
                comm.AutonomousMessageReceived += RxAuto;

                capturing = true;
            }
        }

        /// <summary>
        /// Stops capturing messages
        /// </summary>
        public void StopCapture()
        {
            lock (sync)
            {
                if (!capturing)
                {
                    throw new InvalidOperationException("Already not capturing");
                }

                // Queued captures stay after stopping; use Clear to drop them.
                comm.AutonomousMessageReceived -= RxAuto;
                capturing = false;

            }
        }

        private TimeSpan startCaptureTimestamp;

        private void RxAuto(object sender, OltCommunicationLib.AutonomousMessageEventArgs e)
        {
            lock (sync)
            {
                if (this.PassesFilter(e.Message))
                {
                    // A stored timestamp is time since StartCapture; e.g. a message at 12 s after
                    // a start at 10 s is kept as 2 s.
                    this.captures.Enqueue(new OltCommunicationLib.AutonomousMessageEventArgs(
                        e.TimeStamp - startCaptureTimestamp,
                        e.Message, e.MessageBytes));
                }
            }
        }

        private bool PassesFilter(Ixnedex.Host.MessageFramework.IMessageResponse msg)
        {
            // An empty filter passes everything. Matching is on exact runtime type, so subclasses
            // of a listed type are not captured.
            return (this.filter.Count == 0) || (this.filter.Contains(msg.GetType()));
        }

    }

}
