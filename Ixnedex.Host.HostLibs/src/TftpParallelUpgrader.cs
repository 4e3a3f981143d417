/*
 * Upgrades a set of devices by grouping them by product ID, with one session per product, each
 * given the lowest free ID from 0 to 29 and run on its own background thread. Start checks its
 * inputs, clears both maps, looks up a firmware file for each device, creates or reuses that
 * product's session, and then starts every session. Each session thread configures the session on
 * the terminal through OltComm, transfers the image, finalizes TELBEZO devices, and raises its own
 * Completed event. The upgrader turns that event into SessionCompleted, and into Completed once no
 * session is still running. Both maps are shared between callers and session threads, and each is
 * guarded by locking on the dictionary itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using System.Threading;
using FrameLib;
using Utilities;
using TaggedLabel = Ixnedex.Host.Messages.Tip.Structures.TaggedLabel;
using TaggedOltLabel = Ixnedex.Host.Messages.Tip.Structures.TaggedOltLabel;
using TaggedOnuLabel = Ixnedex.Host.Messages.Tip.Structures.TaggedOnuLabel;

namespace Ixnedex.Host.HostLibs
{
    /// <summary>
    /// Upgrades devices through one TFTP session per product ID; all devices of a product share one
    /// firmware image and session.
    /// </summary>
    public class TftpParallelUpgrader : ITftpUpgrader
    {
        #region Constants
        /// <summary>
        /// Passed, together with OnuFinalAckTimeout, only to TftpSessionOptionsIxnedexOnu as its
        /// two timeout arguments when a session serves plain ONU devices.
        /// </summary>
        private const int OnuWrqTimeout = 10000;
        private const int OnuFinalAckTimeout = 60000;
        /// <summary>
        /// Target file name given to every TftpSession this upgrader creates, whatever the device
        /// type.
        /// </summary>
        private const string TargetFile = "app";
        /// <summary>
        /// Lower bound of the scan in GetAvailableSessionID; because Start clears the maps, the
        /// first product with a firmware file gets ID 0 in every run.
        /// </summary>
        private const ushort FirstSessionID = 0;
        /// <summary>
        /// Session IDs range from 0 to 29, so at most 30 distinct products can upgrade at once.
        /// </summary>
        private const ushort LastSessionID = 29;
        #endregion Constants

        #region Events Declaration
        /// <summary>
        /// Raised either from Start, when no device had a firmware file, or from a session thread
        /// once no session is still running. Handlers may therefore run on a worker thread.
        /// </summary>
        public event EventHandler Completed;
        /// <summary>
        /// Raised on the thread that calls Abort, and only if some session was still running when
        /// Abort was called.
        /// </summary>
        public event EventHandler Aborted;
        /// <summary>
        /// Raised on the finishing session's thread with that session's ID, whether the session
        /// succeeded or failed.
        /// </summary>
        public event EventHandler<TftpSessionEventArgs> SessionCompleted;
        /// <summary>
        /// Relays each TftpSession.BlockChanged event with the session ID attached, on whatever
        /// thread the session raises it.
        /// </summary>
        public event EventHandler<TftpSessionBlockChangedEventArgs> SessionBlockChanged;
        #endregion Events Declaration

        #region Public Properties
        public bool IsRunning
        {
            get
            {
                // A session is running until it reaches Successful or Failed, so Pending sessions
                // also count.
                return GetAllSessions().Exists(s => s.Status != TftpSessionStatus.Successful && s.Status != TftpSessionStatus.Failed);
            }
        }

        /// <summary>
        /// Read once per Start. ProductID alone picks a device's session, so devices that share a
        /// product ID must also share a Type; otherwise that session fails during setup.
        /// </summary>
        public IEnumerable<TftpDevice> Devices { get; set; }
        public OltCommunication OltComm { get; set; }
        /// <summary>
        /// Maps a product ID to its firmware file; returning null leaves that device out of the
        /// run. It is called once per device, so repeated product IDs call it repeatedly.
        /// </summary>
        public Converter<ushort, FileInfo> FirmwareFileGetter { get; set; }
        /// <summary>
        /// Optional. Copied into each session as it is created, and given the file bytes and the
        /// session ID so it can return replacement bytes.
        /// </summary>
        public UpgradeFileModifier UpgradeFileProcessor { get; set; }
        /// <summary>
        /// Block size used only by TELBEZO ONU sessions. It is copied into each session when the
        /// session is created, so later changes do not reach sessions that already exist.
        /// </summary>
        public uint TelbezoPacketSize { get; set; }
        #endregion Public Properties

        #region Private Fields
        /// <summary>
        /// Lets later devices of the same product join the existing session. Locked on itself,
        /// independently of the other map.
        /// </summary>
        private Dictionary<ushort, SessionStructure> productIDToSession = new Dictionary<ushort, SessionStructure>();
        /// <summary>
        /// Sorted by ID, so GetAllSessions lists sessions in ID order; it is also the map scanned
        /// for free IDs.
        /// </summary>
        private SortedDictionary<ushort, SessionStructure> sessionIDToSession = new SortedDictionary<ushort, SessionStructure>();
        #endregion Private Fields

        #region Constructors
        /// <summary>
        /// Uses 512 as the default TELBEZO block size.
        /// </summary>
        public TftpParallelUpgrader()
            : this(512)
        {
        }

        public TftpParallelUpgrader(uint size)
        {
            this.TelbezoPacketSize = size;
            this.UpgradeFileProcessor = null;
        }
        #endregion Constructors

        #region Public Methods
        /// <summary>
        /// Reads Status without the session's own lock. An ID not assigned in the current run
        /// throws KeyNotFoundException from the dictionary indexer.
        /// </summary>
        public TftpSessionStatus GetSessionStatus(ushort sessionID)
        {
            lock (sessionIDToSession)
            {
                return sessionIDToSession[sessionID].Status;
            }
        }

        /// <summary>
        /// Null unless the session's thread caught an exception; Abort marks a session Failed
        /// without setting this.
        /// </summary>
        public Exception GetSessionExceptionEncountered(ushort sessionID)
        {
            lock (sessionIDToSession)
            {
                return sessionIDToSession[sessionID].ExceptionEncountered;
            }
        }

        /// <summary>
        /// Queries the terminal while holding the map lock, so other map users wait through any
        /// polling and one-second sleeps. A failed send throws TftpUpgraderException.
        /// </summary>
        public void UpdateAllDeviceStatus(ushort sessionID)
        {
            lock (sessionIDToSession)
            {
                sessionIDToSession[sessionID].UpdateStatus();
            }
        }

        /// <summary>
        /// Iterates a snapshot and calls UpdateStatus without holding the map lock. The first
        /// session that throws stops the remaining sessions from being updated.
        /// </summary>
        public void UpdateAllDeviceStatus()
        {
            foreach (var s in GetAllSessions())
            {
                s.UpdateStatus();
            }
        }

        /// <summary>
        /// Takes the session map lock, then the product map lock inside GetSessionForDevice. The
        /// device must still be a key in DeviceStatus; if the last UpdateStatus reply omitted it,
        /// the indexer throws KeyNotFoundException.
        /// </summary>
        public TftpDeviceStatus GetDeviceStatus(TftpDevice device)
        {
            lock (sessionIDToSession)
            {
                var sid = GetSessionForDevice(device);
                if (sid == null)
                {
                    throw new InvalidOperationException("TftpDevice session not found");
                }
                return sessionIDToSession[sid.Value].DeviceStatus[device];
            }
        }

        /// <summary>
        /// Returns null for a product with no session in the current run, including products whose
        /// firmware getter returned null.
        /// </summary>
        public ushort? GetSessionForDevice(TftpDevice device)
        {
            lock (productIDToSession)
            {
                // Devices are matched to sessions by product ID alone, not by device identity.
                return productIDToSession.ContainsKey(device.ProductID) ? productIDToSession[device.ProductID].Session.SessionID : (ushort?)null;
            }
        }

        public void Start()
        {
            // A second Start while sessions are in progress is ignored rather than restarting
            // them.
            if (IsRunning) return;
            if (Devices == null || FirmwareFileGetter == null || OltComm == null)
            {
                throw new InvalidOperationException("Devices, FirmwareFileGetter and OltComm must be non-null");
            }

            lock (sessionIDToSession)
            {
                // Maps are cleared before a new run, so session IDs restart from 0 and earlier
                // status is lost.
                sessionIDToSession.Clear();
            }

            lock (productIDToSession)
            {
                productIDToSession.Clear();
            }

            foreach (var device in Devices)
            {
                // Called even when the product already has a session, and the file returned on
                // later calls is not used for that product.
                var firmwareFileInfo = FirmwareFileGetter(device.ProductID);
                // Products with no firmware file are skipped and get no session.
                if (firmwareFileInfo == null) continue;
                SessionStructure session = null;
                lock (productIDToSession)
                {
                    if (productIDToSession.ContainsKey(device.ProductID))
                    {
                        session = productIDToSession[device.ProductID];
                    }
                }
                if (session == null)
                {
                    // Handlers are attached before the session is published, so no completion can
                    // be missed.
                    session = new SessionStructure(GetAvailableSessionID(), OltComm, firmwareFileInfo.FullName, UpgradeFileProcessor, TargetFile);
                    session.TelbezoPacketSize = TelbezoPacketSize;
                    session.Session.BlockChanged += Session_BlockChanged;
                    session.Completed += Session_Completed;
                    lock (productIDToSession)
                    {
                        productIDToSession[device.ProductID] = session;
                    }
                    lock (sessionIDToSession)
                    {
                        sessionIDToSession[session.Session.SessionID] = session;
                    }
                }
                // A device listed twice in Devices is added twice to the list but holds only one
                // DeviceStatus entry.
                session.Devices.Add(device);
                // Allocated remains the reported state until UpdateStatus rebuilds the map from
                // the terminal or Abort overwrites it.
                session.DeviceStatus[device] = TftpDeviceStatus.Allocated;
            }
            // Snapshot in session ID order; sessions therefore start in ascending ID order.
            var sessions = GetAllSessions();
            // With no eligible devices Completed is raised at once, since no session would ever
            // raise it.
            if (sessions.Count == 0)
            {
                OnCompleted(EventArgs.Empty);
                return;
            }
            // Sessions start only after all devices are assigned, because each session thread
            // reads its device list at setup.
            foreach (var p in sessions)
            {
                p.Start();
            }
        }

        /// <summary>
        /// Returns without raising Aborted when nothing is running. Sessions whose threads have
        /// already ended return from their own Abort and keep their final status.
        /// </summary>
        public void Abort()
        {
            if (!IsRunning) return;
            foreach (var s in GetAllSessions())
            {
                s.Abort();
            }
            // Aborted is raised even though session threads may already have raised Completed.
            OnAborted(EventArgs.Empty);
        }
        #endregion Public Methods

        #region Event Handlers
        /// <summary>
        /// Copies the delegate before the null check so that an unsubscribe on another thread
        /// cannot leave a null call between the check and the invoke. The three raisers below
        /// follow the same pattern.
        /// </summary>
        protected virtual void OnCompleted(EventArgs e)
        {
            var c = Completed;
            if (c != null)
            {
                c(this, e);
            }
        }

        protected virtual void OnAborted(EventArgs e)
        {
            var c = Aborted;
            if (c != null)
            {
                c(this, e);
            }
        }

        protected virtual void OnSessionCompleted(TftpSessionEventArgs e)
        {
            var c = SessionCompleted;
            if (c != null)
            {
                c(this, e);
            }
        }

        protected virtual void OnSessionBlockChanged(TftpSessionBlockChangedEventArgs e)
        {
            var c = SessionBlockChanged;
            if (c != null)
            {
                c(this, e);
            }
        }
        #endregion Event Handlers

        #region Private Methods
        /// <summary>
        /// Returns a copy, so callers can iterate while Start or session threads change the map.
        /// </summary>
        private List<SessionStructure> GetAllSessions()
        {
            lock (sessionIDToSession)
            {
                return new List<SessionStructure>(sessionIDToSession.Values);
            }
        }

        /// <summary>
        /// For example, with IDs 0, 1 and 3 taken this returns 2. The throw happens after the lock
        /// is released, when all 30 IDs are in use.
        /// </summary>
        private ushort GetAvailableSessionID()
        {
            lock (sessionIDToSession)
            {
                // Takes the lowest free ID; exceeding 30 products throws from Start.
                for (ushort i = FirstSessionID; i <= LastSessionID; i++)
                {
                    if (!sessionIDToSession.ContainsKey(i))
                    {
                        return i;
                    }
                }
            }
            throw new InvalidOperationException("Out of session IDs");
        }

        /// <summary>
        /// Runs on the finishing session's thread. The upgrader's IsRunning reads Status, which
        /// ThreadMain sets to Successful or Failed before raising, so this session already counts
        /// as finished here.
        /// </summary>
        private void Session_Completed(object sender, EventArgs e)
        {
            OnSessionCompleted(new TftpSessionEventArgs(((SessionStructure)sender).Session.SessionID));
            // Completed fires once the last session finishes; concurrent finishes may each see no
            // running session and raise it more than once.
            if (!IsRunning)
            {
                OnCompleted(EventArgs.Empty);
            }
        }

        /// <summary>
        /// The sender is the TftpSession itself, because this handler is attached to
        /// Session.BlockChanged rather than to the SessionStructure.
        /// </summary>
        private void Session_BlockChanged(object sender, TftpBlockChangedEventArgs e)
        {
            OnSessionBlockChanged(new TftpSessionBlockChangedEventArgs(((TftpSession)(sender)).SessionID, e.CurrentBlock, e.NumberOfBlocks));
        }
        #endregion Private Methods

        /// <summary>
        /// Holds one TFTP session, its devices and their status, and runs the transfer on its own
        /// thread.
        /// </summary>
        private class SessionStructure
        {
            #region Public Properties
            public TftpSession Session { get; private set; }
            public string FirmwareFile { get; private set; }
            public UpgradeFileModifier UpgradeFileProcessor { get; private set; }
            /// <summary>
            /// Pending from construction, Transferring while the thread runs, then Successful or
            /// Failed; Abort also sets Failed.
            /// </summary>
            public TftpSessionStatus Status { get; private set; }
            /// <summary>
            /// Set only in ThreadMain's catch block.
            /// </summary>
            public Exception ExceptionEncountered { get; private set; }
            public List<TftpDevice> Devices { get; private set; }
            /// <summary>
            /// Starts as Allocated for each device. UpdateStatus replaces each entry by casting the
            /// terminal's TftpSessionStatusCode straight to TftpDeviceStatus.
            /// </summary>
            public Dictionary<TftpDevice, TftpDeviceStatus> DeviceStatus { get; private set; }
            public uint TelbezoPacketSize { get; set; }
            /// <summary>
            /// True from Start until the thread clears its field after raising Completed, or until
            /// Abort clears it.
            /// </summary>
            public bool IsRunning
            {
                get
                {
                    lock (threadSync)
                    {
                        return thread != null;
                    }
                }
            }
            #endregion Public Properties

            #region Events Declaration
            /// <summary>
            /// Raised once per thread run, on that thread, after Status has taken its final value.
            /// </summary>
            public event EventHandler Completed;
            #endregion Events Declaration

            #region Private Fields
            /// <summary>
            /// Guards only the thread reference; Status, Devices and DeviceStatus are written
            /// without it.
            /// </summary>
            private readonly object threadSync = new object();
            private Thread thread;
            #endregion Private Fields

            #region Constructor
            /// <summary>
            /// Creates the TftpSession object only; nothing is sent to the terminal until the
            /// thread runs SetupSession.
            /// </summary>
            public SessionStructure(ushort sessionID, OltCommunication oltConnection, string firmwareFile, UpgradeFileModifier firmwareFileProcessor, string targetFile)
            {
                Session = new TftpSession(sessionID, oltConnection, targetFile);
                Status = TftpSessionStatus.Pending;
                Devices = new List<TftpDevice>();
                FirmwareFile = firmwareFile;
                UpgradeFileProcessor = firmwareFileProcessor;
                ExceptionEncountered = null;
                DeviceStatus = new Dictionary<TftpDevice, TftpDeviceStatus>();
            }
            #endregion Constructor

            #region Public Methods
            /// <summary>
            /// Returns at once and reports the outcome through Completed. The thread is a
            /// background thread, so it does not keep the process alive.
            /// </summary>
            public void Start()
            {
                if (IsRunning) return;
                lock (threadSync)
                {
                    thread = new Thread(ThreadMain);
                    thread.IsBackground = true;
                    thread.Name = "TFTP Upgrader -- Session " + Session.SessionID;
                    thread.Start();
                }
            }

            /// <summary>
            /// Status and device statuses are changed after the lock is released, on the caller's
            /// thread.
            /// </summary>
            public void Abort()
            {
                if (!IsRunning) return;
                lock (threadSync)
                {
                    thread.Abort();
                    thread = null;
                }
                // Every device is marked aborted without asking the terminal for its real status.
                Status = TftpSessionStatus.Failed;
                foreach (var device in Devices)
                {
                    DeviceStatus[device] = TftpDeviceStatus.ErrorInTransferAborted;
                }
            }

            /// <summary>
            /// Asks the terminal for the status of every device in the session. With three devices
            /// that never report success, this sends 1 + 3 × 6 = 19 requests and sleeps about 18
            /// seconds before rebuilding the map.
            /// </summary>
            public void UpdateStatus()
            {
                GetTftpSessionStatusRequest request = new GetTftpSessionStatusRequest(Session.SessionID);
                GetTftpSessionStatusRequest.SendResult result = request.TrySend(Session.OltConnection);
                if (!result.IsSuccess)
                {
                    throw new TftpUpgraderException("Failed to send session status request message");
                }
                foreach (TftpSessionDeviceStatus status in result.Response.DeviceStatus)
                {
                    // Polls up to six more times, one second apart, while a device has not
                    // reported success; the loop checks the first snapshot's status, so later
                    // replies only replace result.
                    for (int i = 0; i < 6; i++)
                    {
                        if (status.StatusCode == TftpSessionStatusCode.CompletedSuccess)
                        {
                            break;
                        }
                        Thread.Sleep(1000);
                        result = request.TrySend(Session.OltConnection);
                        if (!result.IsSuccess)
                        {
                            throw new TftpUpgraderException("Failed to send session status request message");
                        }
                    }
                }
                // Status is rebuilt from the last reply; devices missing from it are dropped from
                // the map.
                DeviceStatus.Clear();
                foreach (TftpSessionDeviceStatus status in result.Response.DeviceStatus)
                {
                    // Maps each reported label back to a device by its MAC and label kind; labels
                    // that match no device in this session are skipped.
                    TftpDevice device = GetDeviceForTaggedLabel(status.Device);
                    if (device != null)
                    {
                        DeviceStatus[device] = (TftpDeviceStatus)status.StatusCode;
                    }
                }
            }
            #endregion Public Methods

            #region Event Handlers
            protected virtual void OnCompleted(EventArgs e)
            {
                var c = Completed;
                if (c != null)
                {
                    c(this, e);
                }
            }
            #endregion Event Handlers

            #region Private Methods
            /// <summary>
            /// Status becomes Transferring only once the thread runs, so right after Start it may
            /// still read Pending. An exception from setup, reading, processing, transfer or
            /// finalization ends the run as Failed and is kept.
            /// </summary>
            private void ThreadMain()
            {
                Status = TftpSessionStatus.Transferring;
                try
                {
                    SetupSession();
                    // The optional processor may rewrite the image per session before transfer.
                    var data = File.ReadAllBytes(FirmwareFile);
                    if (UpgradeFileProcessor != null)
                    {
                        data = UpgradeFileProcessor(data, Session.SessionID);
                    }
                    Session.Upgrade(data);
                    FinalizeSession();
                    Status = TftpSessionStatus.Successful;
                }
                catch (Exception x)
                {
                    Status = TftpSessionStatus.Failed;
                    ExceptionEncountered = x;
                }
                // Completed is raised before thread is cleared, so handlers still see this session
                // as running through IsRunning.
                OnCompleted(EventArgs.Empty);
                lock (threadSync)
                {
                    thread = null;
                }
            }

            /// <summary>
            /// For example, three devices of product 7 that are all ONUs pass the check, but one
            /// OLT among them makes the session throw before anything is sent.
            /// </summary>
            private void SetupSession()
            {
                // All devices must share type and product ID, since one set of session options and
                // one image serve them all.
                if (Devices.Count == 0)
                {
                    throw new InvalidOperationException("Devices must have at least 1 element");
                }
                TftpDeviceType type = Devices[0].Type;
                ushort productID = Devices[0].ProductID;
                for (int i = 1; i < Devices.Count; i++)
                {
                    if (Devices[i].Type != type || Devices[i].ProductID != productID)
                    {
                        throw new InvalidOperationException("Session has mixed internal state");
                    }
                }
                // An error packet is sent first to close any transfer still open on this session
                // ID before reusing it.
                SendTftpError();

                // The device type picks the option set, and each type needs its own constructor
                // arguments.
                TftpSessionOptionsBase options;
                switch (type)
                {
                    case TftpDeviceType.Olt:
                        options = new TftpSessionOptionsIxnedexOlt();
                        break;
                    case TftpDeviceType.Onu:
                        options = new TftpSessionOptionsIxnedexOnu(OnuWrqTimeout, OnuFinalAckTimeout);
                        break;
                    case TftpDeviceType.TelbezoOnu:
                        // TELBEZO units take the configured block size and the original file length,
                        // not the processed data length.
                        Session.BlockSize = (int)TelbezoPacketSize;
                        FileInfo fileInfo = new FileInfo(FirmwareFile);
                        options = new TftpSessionOptionsTelbezoOnu((uint)fileInfo.Length);
                        break;
                    default:
                        throw new NotSupportedException("Unknown TFTP device type");
                }
                // Labels are built in Devices order, each from the device's MAC and its OLT or ONU
                // kind.
                List<TaggedLabelBase> tags = Devices.ConvertAll(d => GetTaggedLabel(d));
                SetTftpSessionParametersRequest request = new SetTftpSessionParametersRequest(Session.SessionID, options, tags);
                // Setup fails the session when the send does not succeed; the terminal's reply
                // content is not inspected here.
                SetTftpSessionParametersRequest.SendResult result = request.TrySend(Session.OltConnection);
                if (!result.IsSuccess)
                {
                    throw new TftpUpgraderException("Failed to setup session");
                }
            }

            /// <summary>
            /// Runs only after Session.Upgrade returns. Devices[0] is present here because
            /// SetupSession already required a non-empty list of a single type.
            /// </summary>
            private void FinalizeSession()
            {
                TftpDeviceType type = Devices[0].Type;
                switch (type)
                {
                    case TftpDeviceType.TelbezoOnu:
                        TimeSpan timeout = new TimeSpan(0, 0, 10);
                        // TELBEZO units need an explicit end-of-transfer per device, sent in parallel
                        // with a 10-second timeout each.
                        ParallelPattern.Parallel(Devices, device =>
                            {
                                // Reports the original file's size, read again for each device,
                                // rather than the length of the processed data.
                                SendOnuImageTransferEndRequest request = new SendOnuImageTransferEndRequest(device.Mac, (uint)new FileInfo(FirmwareFile).Length);
                                SendOnuImageTransferEndRequest.SendResult result = request.TrySend(Session.OltConnection, timeout);
                                if (!result.IsSuccess)
                                {
                                    throw new TftpUpgraderException("Failed to finalize session");
                                }
                            }
                        );
                        break;
                    case TftpDeviceType.Olt:
                    case TftpDeviceType.Onu:
                        break;
                    default:
                        throw new NotSupportedException("Unknown TFTP device type");
                }
            }

            /// <summary>
            /// Uses Send rather than TrySend. A ResponseTimeoutException is swallowed, but any
            /// other exception propagates and fails the session.
            /// </summary>
            private void SendTftpError()
            {
                byte[] data;
                // The bytes form a TFTP ERROR packet: opcode 5, error code 0, empty message
                // terminator.
                byte[] data2 = { 0, 5, 0, 0, 0 };
                data = data2;
                TftpUpgradePacketRequest request = new TftpUpgradePacketRequest(Session.SessionID, data);
                try
                {
                    request.Send(Session.OltConnection);
                }
                catch (ResponseTimeoutException)
                {
                    //We don't ever expect a response
                }
            }

            /// <summary>
            /// Linear scan over Devices in which the first matching device wins.
            /// </summary>
            private TftpDevice GetDeviceForTaggedLabel(TaggedLabelBase label)
            {
                foreach (var device in Devices)
                {
                    // Labels with an unknown tag throw for any nonempty device list; unmatched
                    // known labels give null.
                    switch (label.Tag)
                    {
                        case TaggedLabel.Olt:
                            if (device.Type.IsOlt() && ((TaggedOltLabel)label).Label.Equals(device.Mac))
                            {
                                return device;
                            }
                            break;
                        case TaggedLabel.Onu:
                            if (device.Type.IsOnu() && ((TaggedOnuLabel)label).Label.Equals(device.Mac))
                            {
                                return device;
                            }
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                }
                return null;
            }

            /// <summary>
            /// The label kind follows the device Type and its value is the device MAC;
            /// GetDeviceForTaggedLabel reverses this mapping.
            /// </summary>
            private static TaggedLabelBase GetTaggedLabel(TftpDevice device)
            {
                if (device.Type.IsOlt())
                {
                    return new TaggedOltLabel(device.Mac);
                }
                else if(device.Type.IsOnu()) 
                {
                    return new TaggedOnuLabel(device.Mac);
                }else{
                    throw new NotSupportedException();
                }
            }
            #endregion Private Methods
        }
    }
}
