using System;
using System.Collections.Generic;
using System.Threading;

using OltCommunicationLib;
using Tamir.IPLib;
using Utilities;

namespace PlaybackEditor
{
    /// <summary>
    /// Plays a message list against an OLT: each request of the list is sent through the
    /// OltCommunication at its recorded time offset (or right after the previous one when gaps are
    /// compressed), and the OLT's response is compared with the response recorded for it in the
    /// list. Ignored messages, recorded responses and autonomous messages are not sent. The run
    /// happens on a thread of its own; progress is reported through Progress, each message's
    /// outcome is kept in the results.
    /// </summary>
    public class MessagePlayback : NotifyPropertyChangedBase
    {
        /// <summary>
        /// How the response to one request compared with the recorded one.
        /// </summary>
        public enum Outcome
        {
            /// <summary>The response equals the recorded response.</summary>
            Matched,
            /// <summary>A response came, but it differs from the recorded response.</summary>
            Mismatched,
            /// <summary>A response was recorded, but none came in time.</summary>
            NoResponse,
            /// <summary>No response was recorded for the request, so there was nothing to compare.</summary>
            NotCompared,
            /// <summary>The request could not be sent.</summary>
            Error
        }

        /// <summary>
        /// One request to send, with the response recorded for it (null when none was) and its
        /// send time relative to the start of an iteration (ms).
        /// </summary>
        public class Step
        {
            public MessageRecord Request { get; internal set; }
            public MessageRecord ExpectedResponse { get; internal set; }
            public decimal Offset { get; internal set; }
        }

        /// <summary>
        /// What happened to one step in one iteration.
        /// </summary>
        public class Result
        {
            public int Iteration { get; internal set; }
            /// <summary>1-based number of the step in the compiled list.</summary>
            public int MessageNumber { get; internal set; }
            public Step Step { get; internal set; }
            /// <summary>The response received, or null.</summary>
            public MessageRecord Response { get; internal set; }
            public Outcome Outcome { get; internal set; }
            public string Error { get; internal set; }

            public bool IsError
            {
                get { return Outcome == Outcome.Mismatched || Outcome == Outcome.NoResponse || Outcome == Outcome.Error; }
            }
        }

        #region Properties
        public OltCommunication OltComm { get; set; }
        public int TimesToRun { get; set; }
        public bool PauseOnError { get; set; }
        /// <summary>
        /// The name of the list that was compiled (shown as the playback's title).
        /// </summary>
        public string Name { get; private set; }
        public IList<Step> Steps { get { return steps.AsReadOnly(); } }
        public PlaybackStatus Status { get; private set; }
        /// <summary>
        /// Why the last run was aborted (e.g. the connection could not be opened), or null.
        /// </summary>
        public string Error { get; private set; }

        /// <summary>
        /// True from Run until the playback thread has ended.
        /// </summary>
        public bool IsRunning
        {
            get { return isRunning; }
        }
        #endregion Properties

        /// <summary>
        /// Raised on the playback thread at each change of status and after each message's result
        /// has been added.
        /// </summary>
        public event PlaybackEvent Progress;

        /// <summary>
        /// Packets captured on the connection's network adapter while the playback runs (only when
        /// a handler is attached and the connection is Ethernet).
        /// </summary>
        public event SharpPcap.PacketArrivalEvent PacketCaptured;

        private readonly List<Step> steps = new List<Step>();
        private readonly List<Result> results = new List<Result>();
        private readonly object sync = new object();
        private volatile bool isRunning;
        private bool stopRequested;
        private bool paused;
        private MessageCapture capture;

        public MessagePlayback()
        {
            TimesToRun = 1;
            PauseOnError = false;
            Status = PlaybackStatus.Invalid;
            Name = "Playback";
        }

        /// <summary>
        /// Takes the requests to send, and the response recorded for each, from the list as it is
        /// now (copies: later edits of the list do not change the playback). A response belongs to
        /// the first request before it with the same message ID and correlation tag.
        /// </summary>
        public void CompileMessages(IMessageRecordList list, bool compressGaps)
        {
            if (isRunning)
                throw new InvalidOperationException("The playback is running");

            Name = list.Name;
            steps.Clear();
            lock (sync)
                results.Clear();

            List<Step> waitingForResponse = new List<Step>();
            decimal? firstTime = null;
            foreach (MessageRecord msg in list)
            {
                if (msg.Ignore)
                    continue;

                MessageHeader header = msg.GetMessageHeader();
                if (msg.Sent)
                {
                    if (firstTime == null)
                        firstTime = msg.Time;

                    Step step = new Step()
                    {
                        Request = Copy(msg),
                        Offset = compressGaps ? 0 : msg.Time - firstTime.Value
                    };
                    steps.Add(step);
                    if (header != null)
                        waitingForResponse.Add(step);
                }
                else if (header != null && !header.IsMessageIDAutonomous)
                {
                    Step step = waitingForResponse.Find(s => s.Request.MessageID == header.MessageID && s.Request.CorrTag == header.CorrelationTag);
                    if (step != null)
                    {
                        step.ExpectedResponse = Copy(msg);
                        waitingForResponse.Remove(step);
                    }
                }
            }

            SetStatus(PlaybackStatus.Invalid, 0, 0);
        }

        /// <summary>
        /// Starts the playback on a thread of its own and returns at once.
        /// </summary>
        public void Run()
        {
            if (OltComm == null)
                throw new InvalidOperationException("No OLT connection to play back to");

            lock (sync)
            {
                if (isRunning)
                    throw new InvalidOperationException("The playback is already running");
                isRunning = true;
                stopRequested = false;
                paused = false;
                results.Clear();
                Error = null;
            }
            NotifyPropertyChanged("IsRunning");

            StartCapture();

            Thread thread = new Thread(RunPlayback) { IsBackground = true, Name = "Playback " + Name };
            thread.Start();
        }

        /// <summary>
        /// Ends the run at the next message (or at once when it is paused or waiting for a send
        /// time).
        /// </summary>
        public void Stop()
        {
            lock (sync)
            {
                stopRequested = true;
                Monitor.PulseAll(sync);
            }
        }

        public void Pause()
        {
            lock (sync)
                paused = true;
        }

        public void Resume()
        {
            lock (sync)
            {
                paused = false;
                Monitor.PulseAll(sync);
            }
        }

        /// <summary>
        /// A copy of the results so far, in the order the messages were sent.
        /// </summary>
        public List<Result> GetResults()
        {
            lock (sync)
                return new List<Result>(results);
        }

        public override string ToString()
        {
            return Name;
        }

        #region Playback thread
        private void RunPlayback()
        {
            bool connectedHere = false;
            try
            {
                SetStatus(PlaybackStatus.Starting, 0, 0);
                if (!OltComm.IsConnected)
                {
                    OltComm.Connect();
                    connectedHere = true;
                }

                for (int iteration = 1; iteration <= TimesToRun; iteration++)
                {
                    DateTime start = DateTime.Now;
                    for (int i = 0; i < steps.Count; i++)
                    {
                        SetStatus(PlaybackStatus.Running, iteration, i + 1);
                        WaitUntil(start.AddMilliseconds((double)steps[i].Offset));

                        SetStatus(PlaybackStatus.WaitingForResponses, iteration, i + 1);
                        Result result = Play(steps[i]);
                        result.Iteration = iteration;
                        result.MessageNumber = i + 1;
                        lock (sync)
                        {
                            results.Add(result);
                            if (result.IsError && PauseOnError)
                                paused = true;
                        }
                        SetStatus(PlaybackStatus.Running, iteration, i + 1);
                        WaitWhilePaused(iteration, i + 1);
                    }
                }

                SetStatus(PlaybackStatus.Completed, TimesToRun, steps.Count);
            }
            catch (PlaybackStoppedException)
            {
                SetStatus(PlaybackStatus.Stopped, 0, 0);
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                SetStatus(PlaybackStatus.Aborted, 0, 0);
            }
            finally
            {
                StopCapture();
                if (connectedHere)
                {
                    try
                    {
                        OltComm.Disconnect();
                    }
                    catch
                    {
                    }
                }
                isRunning = false;
                NotifyPropertyChanged("IsRunning");
                RaiseProgress(new PlaybackEventArgs(0, 0, Status));
            }
        }

        /// <summary>
        /// Sends one request and compares what comes back with the recorded response.
        /// </summary>
        private Result Play(Step step)
        {
            Result result = new Result() { Step = step };
            TimeSpan timeout = TimeSpan.FromMilliseconds(Settings.WaitForResponsesTime);
            try
            {
                SendRawMessageResponse response = OltComm.SendRaw(step.Request.Bytes, timeout);
                if (response.ReceivedBytes != null)
                    result.Response = new MessageRecord(step.Request.Time, response.ReceivedBytes, false);
            }
            catch (ResponseTimeoutException)
            {
                // No response in time: judged below.
            }
            catch (FailedReturnCodeException ex)
            {
                result.Response = new MessageRecord(step.Request.Time, ex.ReceivedBytes, false);
            }
            catch (Exception ex)
            {
                result.Outcome = Outcome.Error;
                result.Error = ex.Message;
                return result;
            }

            if (step.ExpectedResponse == null)
                result.Outcome = Outcome.NotCompared;
            else if (result.Response == null)
                result.Outcome = Outcome.NoResponse;
            else if (MessageSetDiff.SameContent(step.ExpectedResponse, result.Response))
                result.Outcome = Outcome.Matched;
            else
                result.Outcome = Outcome.Mismatched;
            return result;
        }

        /// <summary>
        /// Blocks until the given time; throws PlaybackStoppedException when stopped meanwhile.
        /// </summary>
        private void WaitUntil(DateTime time)
        {
            lock (sync)
            {
                while (true)
                {
                    if (stopRequested)
                        throw new PlaybackStoppedException();
                    TimeSpan left = time - DateTime.Now;
                    if (left <= TimeSpan.Zero)
                        return;
                    Monitor.Wait(sync, left);
                }
            }
        }

        /// <summary>
        /// Blocks while the playback is paused; throws PlaybackStoppedException when stopped.
        /// </summary>
        private void WaitWhilePaused(int iteration, int messageNumber)
        {
            lock (sync)
            {
                if (stopRequested)
                    throw new PlaybackStoppedException();
                if (!paused)
                    return;
            }

            SetStatus(PlaybackStatus.Paused, iteration, messageNumber);
            lock (sync)
            {
                while (paused && !stopRequested)
                    Monitor.Wait(sync);
                if (stopRequested)
                    throw new PlaybackStoppedException();
            }
            SetStatus(PlaybackStatus.Running, iteration, messageNumber);
        }

        private void SetStatus(PlaybackStatus status, int iteration, int messageNumber)
        {
            bool changed = Status != status;
            Status = status;
            if (changed)
                NotifyPropertyChanged("Status");
            RaiseProgress(new PlaybackEventArgs(iteration, messageNumber, status));
        }

        private void RaiseProgress(PlaybackEventArgs e)
        {
            PlaybackEvent handler = Progress;
            if (handler != null)
                handler(e);
        }
        #endregion Playback thread

        #region Capture
        /// <summary>
        /// Captures the OLT traffic on the host adapter for PacketCaptured's handlers. A missing
        /// capture driver or adapter only means nothing is captured.
        /// </summary>
        private void StartCapture()
        {
            capture = null;
            if (PacketCaptured == null || OltComm.ConnectionInfo == null || OltComm.ConnectionInfo.Type != ConnectionType.Ethernet)
                return;

            try
            {
                MessageCapture newCapture = new MessageCapture();
                ConnectionInfo.EthernetInfo ethernet = OltComm.ConnectionInfo.Ethernet;
                if (newCapture.AcquireDevice(ethernet.HostIP.ToString()))
                {
                    newCapture.Start(OnPacketCaptured, "udp and host " + ethernet.OltIP);
                    capture = newCapture;
                }
            }
            catch
            {
                capture = null;
            }
        }

        private void StopCapture()
        {
            if (capture == null)
                return;
            try
            {
                capture.Stop();
            }
            catch
            {
            }
            capture = null;
        }

        private void OnPacketCaptured(object sender, Tamir.IPLib.Packets.Packet packet)
        {
            SharpPcap.PacketArrivalEvent handler = PacketCaptured;
            if (handler != null)
                handler(this, packet);
        }
        #endregion Capture

        private static MessageRecord Copy(MessageRecord msg)
        {
            return new MessageRecord(msg.Time, (byte[])msg.Bytes.Clone(), msg.Sent, msg.Ignore, msg.Comments);
        }
    }
}
