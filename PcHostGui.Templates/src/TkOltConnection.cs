/*
 * Connects templates to an OLT through an OltMessaging instance and sends every request from one
 * background thread. SendMessage queues a transaction, wakes the thread and blocks until the
 * thread has sent it and stored either the reply or the exception. It then maps that outcome to a
 * result code, raises MessageSent and returns. Connect subscribes to the library's events and
 * starts the thread, while Disconnect releases queued callers, stops the thread and unsubscribes.
 * Replies and autonomous messages refresh a timestamp that TimedOut compares with the stopwatch.
 */
using Utilities;
using System;
using System.Collections.Generic;
using System.Threading;
using VelvaLin;
using VelvaLin.Security;
using OltMessages;
using OltCommunicationLib;

namespace PcHostGui.Templates
{
    public class TkOltConnection : TemplateConnection
    {
        /// <summary>
        /// The getter is public, so code that sends through it directly bypasses the queue and the
        /// MessageSent event.
        /// </summary>
        public OltMessaging Comm { get; private set; }

        /// <summary>
        /// Reads and writes go straight to the library, with no connected check.
        /// </summary>
        public override ConnectionInfo Info
        {
            get { return Comm.GetConnectionInfo(); }
            set { Comm.SetConnectionInfo(value); }
        }

        public override bool Connected
        {
            get { return Comm.Connected; }
        }

        public override bool TimedOut
        {
            // Counts as timed out once more than 500 ms (500000 us) pass since the last reply or
            // autonomous message.
            get { return stopWatch.Ticks_us - ticksAtLastReceive > 500000; }
        }
        
        //used to determine if the connection has timed out
        private StopWatch stopWatch = new StopWatch();
        /// <summary>
        /// Only OnMessageReceived writes this field, and it starts at 0. Until the first receive,
        /// TimedOut depends only on how long the stopwatch has been running.
        /// </summary>
        private long ticksAtLastReceive;

        /// <summary>
        /// Represents one queued request. Its inputs are fixed at construction, and the send thread
        /// fills Result or Exception before setting Done, which wakes the caller waiting on it.
        /// </summary>
        private class MessageTransaction
        {
            public TkMessage Message
            {
                get;
                private set;
            }

            public AutoPacker.MessageTypes MessageType
            {
                get;
                private set;
            }

            public int Timeout
            {
                get;
                private set;
            }

            /// <summary>
            /// Starts unsignalled, and a single Set releases the one waiting caller.
            /// </summary>
            public AutoResetEvent Done
            {
                get;
                private set;
            }

            public VelvaLinSendResult Result
            {
                get;
                set;
            }

            public Exception Exception
            {
                get;
                set;
            }

            public MessageTransaction(TkMessage message, AutoPacker.MessageTypes type, int timeout)
            {
                Message = message;
                MessageType = type;
                Timeout = timeout;
                Done = new AutoResetEvent(false);
                Result = null;
                Exception = null;
            }
        }

        private Thread messageSendThread;
        private Queue<MessageTransaction> transactions;
        /// <summary>
        /// This event resets automatically. A Set made while the thread is busy stays pending, so
        /// the next WaitOne returns at once and the queue is checked again.
        /// </summary>
        private AutoResetEvent transactionAvailable;
        /// <summary>
        /// Checked at the top of each loop pass, so the thread exits only after finishing its
        /// current transaction.
        /// </summary>
        private bool shouldThreadShutDown;

        /// <summary>
        /// Each pass takes one transaction under the lock and sends it outside the lock, so callers
        /// can keep queueing. The thread waits only when the queue was empty.
        /// </summary>
        private void ThreadMain()
        {
            while (shouldThreadShutDown == false)
            {
                MessageTransaction transaction = null;
                lock (transactions)
                {
                    if (transactions.Count > 0)
                        transaction = transactions.Dequeue();
                }
                if (transaction == null)
                {
                    // After Disconnect sets the shutdown flag and signals, this wait returns and
                    // the loop condition ends the thread.
                    transactionAvailable.WaitOne();
                }
                else
                {
                    try
                    {
                        transaction.Result = Comm.SendTkMessage(transaction.MessageType, transaction.Message,
                                                                transaction.Timeout);
                    }
                    catch (Exception ex)
                    {
                        // Any exception is handed to the waiting caller instead of ending the
                        // thread, and SendMessage classifies it.
                        transaction.Exception = ex;
                    }
                    // Set only after Result or Exception is stored, so the caller sees the outcome
                    // when it wakes.
                    transaction.Done.Set();
                }
            }
        }

        /// <summary>
        /// No thread is created here; Connect starts it.
        /// </summary>
        public TkOltConnection()
        {
            Comm = new OltMessaging();

            transactions = new Queue<MessageTransaction>();
            transactionAvailable = new AutoResetEvent(false);
            messageSendThread = null;
        }

        public override void Connect()
        {
            // A second Connect while connected does nothing, which also keeps the handlers from
            // being subscribed twice.
            if (Connected)
                return;

            Comm.Connect();
            // Subscribing after Comm.Connect returns means events raised during the connect itself
            // are not forwarded.
            Comm.TkAutonomousMessageSeen += Comm_TkAutonomousMessageSeen;
            Comm.TkAutonomousFailedParse += Comm_TkAutonomousFailedParse;
            Comm.RxMessageRaw += Comm_RxMessageRaw;
            Comm.TxMessageRaw += Comm_TxMessageRaw;

            // A thread is created only if none exists. The queue is emptied and the flag cleared
            // before Start, so a restarted thread begins with no stale work.
            if (messageSendThread == null)
            {
                messageSendThread = new Thread(ThreadMain)
                                    {
                                        IsBackground = true,
                                        Name = "Message Sending Thread",
                                        Priority = ThreadPriority.Highest
                                    };
                lock (transactions)
                {
                    transactions.Clear();
                }
                shouldThreadShutDown = false;
                messageSendThread.Start();
            }
        }

        public override void Disconnect()
        {
            // When not connected this returns early, and the thread is left as it is.
            if (Connected == false)
                return;

            if (messageSendThread != null)
            {
                // Queued requests are dropped; each waiting caller is released with an error.
                lock (transactions)
                {
                    foreach (MessageTransaction pending in transactions)
                    {
                        pending.Exception = new ApplicationException("Connection closed before the message was sent.");
                        pending.Done.Set();
                    }
                    transactions.Clear();
                }
                // The flag is set before the signal so the woken thread sees it. Join then blocks
                // until any send already in progress returns.
                shouldThreadShutDown = true;
                transactionAvailable.Set();
                messageSendThread.Join();
                messageSendThread = null;
            }

            // The library is disconnected only after the thread has stopped, so no queued send is
            // still running when it closes.
            Comm.Disconnect();
            Comm.TkAutonomousMessageSeen -= Comm_TkAutonomousMessageSeen;
            Comm.TkAutonomousFailedParse -= Comm_TkAutonomousFailedParse;
            Comm.RxMessageRaw -= Comm_RxMessageRaw;
            Comm.TxMessageRaw -= Comm_TxMessageRaw;
        }

        public override MessageResult SendMessage(AutoPacker.MessageTypes msgType, TkMessage msg)
        {
            // The driver's millisecond setting is multiplied by 1000 before being passed as
            // timeToWait. For example, a 2000 ms setting is passed as 2,000,000.
            return SendMessage(msgType, msg, OltMessaging.DriverSettings.responseTimeoutMs * 1000);
        }

        public override MessageResult SendMessage(AutoPacker.MessageTypes msgType, TkMessage msg, int timeToWait)
        {
            // Checked before queueing, so a closed connection throws instead of blocking on a
            // transaction that no thread would take.
            if (Connected == false)
                throw new ApplicationException("Cannot send messages when not connected!");

            MessageResultCode code = MessageResultCode.OK;
            byte[] sentBytes = null;
            byte[] receiveBytes = null;

            // Blocks the caller until the send thread finishes this transaction or Disconnect
            // releases it.
            MessageTransaction transaction = SendMessageRaw(msgType, msg, timeToWait);

            // Bytes from a normal result are kept, and the exception branches below may replace
            // them.
            if (transaction.Result != null)
            {
                sentBytes = transaction.Result.BytesSent;
                receiveBytes = transaction.Result.BytesReceived;
            }

            // Error return codes take both byte arrays from the exception. Unsupported and
            // UnknownDevice get their own codes, and any other return code becomes ReturnedError.
            if (transaction.Exception is TkBadReturnCodeException)
            {
                TkBadReturnCodeException badReturnCodeException = (TkBadReturnCodeException)transaction.Exception;
                sentBytes = badReturnCodeException.BytesSent;
                receiveBytes = badReturnCodeException.BytesReceived;
                if (badReturnCodeException.ReturnCode == ReturnCodes.Unsupported)
                {
                    code = MessageResultCode.NotSupported;
                }
                else if (badReturnCodeException.ReturnCode == ReturnCodes.UnknownDevice)
                {
                    code = MessageResultCode.UnknownDevice;
                }
                else
                {
                    code = MessageResultCode.ReturnedError;
                }
            }
            else if (transaction.Exception is NoOltResponseException)
            {
                sentBytes = ((NoOltResponseException)transaction.Exception).msgData;
                // A timeout carries only the sent bytes, so receiveBytes stays null.
                code = MessageResultCode.Timeout;
            }
            else if (transaction.Exception is TkMessageUnpackException)
            {
                sentBytes = ((TkMessageUnpackException)transaction.Exception).BytesSent;
                receiveBytes = ((TkMessageUnpackException)transaction.Exception).BytesReceived;
                code = MessageResultCode.FormatError;
                // Raised before MessageSent, carrying the reply bytes that could not be decoded.
                OnMessageResponseFailedParse(new TemplateResultUnparsedEventArgs(msg, msgType, receiveBytes));
            }
            else if (transaction.Exception is MessageResponseFormatException)
            {
                // When SendTkMessage throws, Result stays null, so these last two branches report
                // InternalError with both byte arrays null.
                code = MessageResultCode.InternalError;
            }
            else if (transaction.Exception != null)
            {
                code = MessageResultCode.InternalError;
            }

            // Runs for every outcome, including timeouts and errors, so each finished request
            // resets the timeout clock.
            OnMessageReceived();

            //send status arguments with the event (success/failure/describe why)
            MessageResult messageResult = new MessageResult(code, sentBytes, receiveBytes);
            // With no exception the code stays OK, and listeners get the same result object the
            // caller receives.
            OnMessageSent(new TemplateMessageResultEventArgs(msg, msgType, messageResult));

            return messageResult;
        }

        /// <summary>
        /// The transaction is queued under the lock, then the event is signalled. Signalling after
        /// the lock is released still works because the thread checks the queue again before each
        /// wait.
        /// </summary>
        private MessageTransaction SendMessageRaw(AutoPacker.MessageTypes msgType, TkMessage msg, int timeToWait)
        {
            MessageTransaction transaction = new MessageTransaction(msg, msgType, timeToWait);
            lock (transactions)
            {
                transactions.Enqueue(transaction);
            }
            transactionAvailable.Set();

            // This wait has no timeout. The caller is bounded only by the timeout the send thread
            // passes to the library.
            transaction.Done.WaitOne();

            return transaction;
        }

        public override void SpoofMessage(byte[] pMessage)
        {
            if (Connected == false)
                throw new ApplicationException("Cannot send messages when not connected!");

            // Goes straight to the library, bypassing the send queue, as SendRaw does below.
            Comm.SpoofMessageReceive(pMessage);
        }

        public override void SendRaw(byte[] rawMessage)
        {
            if (Connected == false)
                throw new ApplicationException("Cannot send messages when not connected!");

            Comm.SendRaw(rawMessage);
        }

        public override void SendEapFrame(Utilities.MacAddress pLinkMac, byte[] pFrame)
        {
            if (Connected == false)
                throw new ApplicationException("Cannot send messages when not connected!");

            // The frame bytes are copied into the message's byte list. The send uses the default
            // timeout, and its result is not returned to the caller.
            TkOltTransmitEapFrame message = new TkOltTransmitEapFrame();
            message.link = new TkMacAddr(pLinkMac);
            message.toSend.AddRange(pFrame);

            SendAct(message);
        }


        /// <summary>
        /// Autonomous messages also count as receives for TimedOut.
        /// </summary>
        void Comm_TkAutonomousMessageSeen(object sender, OltMessaging.TkAutoMessageEventArgs e)
        {
            OnMessageReceived();
            OnAutonomousMessageSeen(new TemplateAutoMessageEventArgs(e.Message, e.Timestamp));
        }

        /// <summary>
        /// The three raw handlers only rewrap the bytes and timestamp; they do not touch the
        /// timeout clock.
        /// </summary>
        void Comm_TkAutonomousFailedParse(object sender, OltMessaging.RawByteEventArgs e)
        {
            OnAutonomousFailedParse(new TemplateBytesEventArgs(e.Bytes, e.Timestamp));
        }

        void Comm_RxMessageRaw(object sender, OltMessaging.RawByteEventArgs e)
        {
            OnBytesReceivedRaw(new TemplateBytesEventArgs(e.Bytes, e.Timestamp));
        }

        void Comm_TxMessageRaw(object sender, OltMessaging.RawByteEventArgs e)
        {
            OnBytesTransmittedRaw(new TemplateBytesEventArgs(e.Bytes, e.Timestamp));
        }

        /// <summary>
        /// Shared by the reply path in SendMessage and the autonomous-message handler.
        /// </summary>
        void OnMessageReceived()
        {
            ticksAtLastReceive = stopWatch.Ticks_us;
        }
    }
}
