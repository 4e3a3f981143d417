using System.Collections.Generic;
using System.Linq;
using System.Threading;

using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// Runs queued MethodInvoker items one at a time, in enqueue order, on a single background
    /// thread.
    /// </summary>
    public class EventQueue
    {
        private Thread mainThread = null;

        /// <summary>
        /// Returns true if the event queue thread is running.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                lock (runningSync)
                {
                    return (mainThread != null);
                }
            }
        }

        private Queue<MethodInvoker> queue = new Queue<MethodInvoker>();
        private bool shouldStop;
        private object runningSync = new object();
        private object enqueueSync = new object();

        /// <summary>
        /// Auto-reset, so several Enqueue calls before the thread wakes coalesce into one signal;
        /// the inner drain loop empties the queue each wake.
        /// </summary>
        private AutoResetEvent signalEnqueued = new AutoResetEvent(false);

        /// <summary>
        /// Creates an event queue object.
        /// </summary>
        public EventQueue()
        {
        }

        /// <summary>
        /// Starts the main event queue thread running.
        /// </summary>
        public void Start()
        {
            // IsRunning takes the lock on its own, so the check and the start are two separate
            // locked steps.
            if (!IsRunning)
            {
                lock (runningSync)
                {
                    mainThread = new Thread(ThreadMain);
                    mainThread.Name = "Event Queue Dispatcher";
                    mainThread.IsBackground = true;

                    // Reset before the thread starts so that a queue stopped earlier can run
                    // again.
                    shouldStop = false;

                    signalEnqueued.Set(); // make sure the thread doesn't hang waiting for this event
                    mainThread.Start();
                }
            }
        }

        /// <summary>
        /// Stops the main event queue running.
        /// </summary>
        public void Stop()
        {
            if (IsRunning)
            {
                lock (runningSync)
                {
                    // Set before the wake-up signal so the thread sees it after WaitOne returns
                    // and leaves its outer loop.
                    shouldStop = true;
                    signalEnqueued.Set(); // wake up the thread so that it can stop

                    // Join waits for the item being run and any items still queued in the same
                    // drain pass, so Stop blocks until they finish.
                    mainThread.Join();
                    mainThread = null;
                }
            }
        }

        /// <summary>
        /// Enqueues an invocation to be invoked from the queue.
        /// </summary>
        /// <param name="method">MethodInvoker to be called.</param>
        public void Enqueue(MethodInvoker method)
        {
            lock (enqueueSync)
            {
                // A null method is queued but later reads as an empty queue, which ends the
                // current drain pass early.
                queue.Enqueue(method);
                signalEnqueued.Set(); // signal that an item has been enqueued
            }
        }

        private void ThreadMain()
        {
            while (!shouldStop)
            {
                // wait until an event is posted to the queue or the main thread should stop
                signalEnqueued.WaitOne();

                // Drains every queued item before waiting again, so an item enqueued while another
                // runs is not lost to the coalesced signal.
                while (true)
                {
                    MethodInvoker invoker = null;
                    // The lock is held only for the dequeue, so items can be enqueued while
                    // another item runs.
                    lock (enqueueSync)
                    {
                        if (queue.Count > 0)
                        {
                            invoker = queue.Dequeue();
                        }
                    }

                    if (invoker != null)
                    {
                        // An exception here is not caught, so it ends the dispatcher thread.
                        invoker.Invoke();
                    }
                    else
                    {
                        // there are no more events in the queue
                        break;
                    }
                }
            }
        }
    }
}
