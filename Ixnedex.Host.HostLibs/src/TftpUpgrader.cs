/*
 * Groups devices by product ID into TFTP firmware upgrade sessions on an OLT and runs each session
 * on its own background thread. Start builds the sessions. For each device, firmwareFileGetter
 * picks a file, and devices with the same product ID share one SessionStructure, which is stored
 * in both maps under the lowest free session ID from 0 to 29. Each session thread sends an error
 * packet, sets the session parameters with one tagged label per device, and then uploads the whole
 * file. Session completion and block progress are relayed as SessionCompleted and
 * SessionBlockChanged, and the upgrader's Completed is raised once no session is pending or
 * transferring. Device statuses are fetched from the OLT only on demand through UpdateStatus and
 * are then read back per device.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.HostLibs
{
    public class TftpUpgrader
    {
        /// <summary>
        /// Selects both the tagged label type sent for a device and the session options class used
        /// in SetupSession.
        /// </summary>
        public enum DeviceType
        { Olt, Onu }

        public enum SessionStatus
        { Pending, Transferring, Successful, Failed }

        /// <summary>
        /// UpdateStatus casts the OLT's raw status code straight to this enum, so these numbers
        /// must match the codes the OLT reports. ErrorInTransferAborted is also set locally by
        /// Abort.
        /// </summary>
        public enum DeviceStatus
        {
            Allocated = 0,
            Transferring = 1,
            CompletedSuccess = 2,
            ErrorInTransfer = 3,
            ErrorUnknownEntity = 4,
            ErrorInTransferAborted = 5,
        }

        /// <summary>
        /// Used as the key of each session's DeviceStatus dictionary, so a lookup only succeeds
        /// when type, MAC and product ID all match the registered device.
        /// </summary>
        public class Device : IEquatable<Device>
        {
            public DeviceType Type { get; private set; }
            public Utilities.MacAddress Mac { get; private set; }
            public ushort ProductID { get; private set; }

            public Device(DeviceType type, Utilities.MacAddress mac, ushort productID)
            {
                this.Type = type;
                this.Mac = mac;
                this.ProductID = productID;
            }

            /// <summary>
            /// A null argument, or any non-Device passed through Equals(object), compares unequal.
            /// </summary>
            public bool Equals(Device other)
            {
                if (other == null)
                    return false;
                else
                    return this.Type == other.Type && this.Mac.Equals(other.Mac) && this.ProductID == other.ProductID;
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as Device);
            }

            /// <summary>
            /// XORs the hashes of the same three fields that Equals compares, so equal devices
            /// always produce equal hashes.
            /// </summary>
            public override int GetHashCode()
            {
                return this.Type.GetHashCode() ^ this.Mac.GetHashCode() ^ this.ProductID.GetHashCode();
            }
        }

        /// <summary>
        /// Holds one TFTP session together with its firmware path, its devices and their last known
        /// statuses. The thread field is guarded by threadSync and is non-null only while a worker
        /// exists.
        /// </summary>
        private class SessionStructure
        {
            private readonly object threadSync = new object();
            private Thread thread = null;

            public TftpSession Session { get; private set; }
            public string FirmwareFile { get; private set; }
            public SessionStatus Status { get; private set; }
            public Exception ExceptionEncountered { get; private set; }
            public List<Device> Devices { get; private set; }
            public Dictionary<Device, DeviceStatus> DeviceStatus { get; private set; }

            /// <summary>
            /// Reflects only whether a worker thread is set. ThreadMain clears it when it finishes
            /// and Abort clears it as well.
            /// </summary>
            public bool IsRunning { get { lock (this.threadSync) return this.thread != null; } }

            public event EventHandler Completed;

            /// <summary>
            /// Creates a structure that contains info about an active TFTP session.
            /// </summary>
            /// <param name="sessionID">The ID of the TFTP session</param>
            /// <param name="oltConnection">OLT communication object to performing communication functions over</param>
            /// <param name="firmwareFile">Full path to the file to have be used for upgrade</param>
            /// <param name="targetFile">Filename to set as the target file on the devices</param>
            public SessionStructure(ushort sessionID, OltCommunicationLib.OltCommunication oltConnection, string firmwareFile, string targetFile)
            {
                // Devices is left empty here and is filled by the upgrader's Start before Start is
                // called on this object. SetupSession rejects an empty list.
                this.Session = new TftpSession(sessionID, oltConnection, targetFile);
                this.Status = SessionStatus.Pending;
                this.Devices = new List<Device>();
                this.FirmwareFile = firmwareFile;
                this.ExceptionEncountered = null;
                this.DeviceStatus = new Dictionary<Device, DeviceStatus>();
            }

            /// <summary>
            /// Starts the TFTP session asynchronously.
            /// </summary>
            public void Start()
            {
                // A session that already has a worker thread is left alone.
                if (this.IsRunning)
                    return;

                lock (this.threadSync)
                {
                    this.thread = new Thread(ThreadMain);
                    // Marking the thread as background means an unfinished upgrade does not keep
                    // the process alive.
                    this.thread.IsBackground = true;
                    this.thread.Name = "TFTP Upgrader -- Session " + this.Session.SessionID;
                    this.thread.Start();
                }
            }

            /// <summary>
            /// Aborts the currently-running TFTP session.
            /// </summary>
            public void Abort()
            {
                if (!this.IsRunning)
                    return;

                lock (this.threadSync)
                {
                    this.thread.Abort();
                    this.thread = null;
                }

                // Status and device statuses are set only after the worker is cleared. Every
                // device in Devices is marked aborted, whatever status it had.
                this.Status = SessionStatus.Failed;
                foreach (Device d in this.Devices)
                {
                    this.DeviceStatus[d] = Ixnedex.Host.HostLibs.TftpUpgrader.DeviceStatus.ErrorInTransferAborted;
                }
            }

            /// <summary>
            /// Updates the status for the devices.
            /// </summary>
            public void UpdateStatus()
            {
                // Ask for the OLT for the session status
                var req = new GetTftpSessionStatusRequest(this.Session.SessionID);
                // The status request goes through the same OLT connection as the transfer. A
                // failed send throws TftpUpgraderException and leaves DeviceStatus untouched.
                var result = req.Send(this.Session.OltConnection);
                if (!result.IsSuccess)
                    throw new TftpUpgraderException("Failed to send session status request message");

                // Parse the result
                this.DeviceStatus.Clear();
                // The dictionary has just been cleared, so any device the OLT does not report
                // loses its entry, and GetDeviceStatus then throws for it. Reported labels that
                // match no device are skipped.
                foreach (var i in result.Response.DeviceStatus)
                {
                    Device d = this.GetDeviceForTaggedLabel(i.Device);
                    if (d == null)
                        continue;

                    // This is an unchecked cast, so a code outside 0–5 is stored as an unnamed
                    // enum value.
                    this.DeviceStatus[d] = (DeviceStatus)i.StatusCode;
                }
            }


            /// <summary>
            /// Runs on the session's worker thread, so Completed handlers run there too.
            /// </summary>
            protected virtual void OnCompleted(EventArgs e)
            {
                if (this.Completed != null)
                    this.Completed(this, e);
            }

            /// <summary>
            /// Sets Transferring first, then runs setup, file read and upgrade in that order. Any
            /// exception marks the session Failed and keeps the exception for
            /// GetSessionExceptionEncountered. Completed is raised after Status is final but before
            /// the thread is cleared.
            /// </summary>
            private void ThreadMain()
            {
                // Start the session
                this.Status = SessionStatus.Transferring;
                try
                {
                    this.SetupSession();
                    // The file is read completely into memory at this point, so a file that is
                    // missing or unreadable fails the session here rather than in the upgrader's
                    // Start.
                    this.Session.Upgrade(File.ReadAllBytes(this.FirmwareFile));
                    this.Status = SessionStatus.Successful;
                }
                catch (Exception ex)
                {
                    this.Status = SessionStatus.Failed;
                    this.ExceptionEncountered = ex;
                }

                this.OnCompleted(EventArgs.Empty);
                lock (this.threadSync)
                    this.thread = null;
            }

            /// <summary>
            /// Start groups devices only by product ID. Two devices with the same product ID but
            /// different types therefore land in one session and are rejected here, which fails the
            /// whole session.
            /// </summary>
            private void SetupSession()
            {
                // Setup the session options --- this must be done before URQ.
                // All devices with the same product ID must have the same device type
                if (this.Devices.Count == 0)
                    throw new InvalidOperationException("Devices must have at least 1 element");

                // For example, (Onu, 0x10), (Onu, 0x10), (Olt, 0x10) passes the first comparison
                // and throws at the third device.
                DeviceType firstType = this.Devices[0].Type;
                ushort firstProductID = this.Devices[0].ProductID;
                for (int i = 1; i < this.Devices.Count; i++)
                {
                    if (this.Devices[i].Type != firstType || this.Devices[i].ProductID != firstProductID)
                        throw new InvalidOperationException("Session has mixed internal state");
                }

                // Sent before the parameter request so the OLT leaves any TFTP session it is still
                // stuck in.
                this.SendTftpError();

                TftpSessionOptionsBase options;
                // The session options are chosen from the first device's type, which the loop
                // above proves is shared by all devices. Only ONU options take the two timeout
                // constants.
                if (firstType == DeviceType.Olt)
                    options = new TftpSessionOptionsIxnedexOlt();
                else
                    options = new TftpSessionOptionsIxnedexOnu(OnuWrqTimeout, OnuFinalAckTimeout);

                // Labels are built in the same order as Devices.
                List<TaggedLabelBase> labels = this.Devices.ConvertAll(d => GetTaggedLabel(d));

                var req = new SetTftpSessionParametersRequest(this.Session.SessionID, options, labels);
                var result = req.Send(this.Session.OltConnection);
                if (!result.IsSuccess)
                    throw new TftpUpgraderException("Failed to setup session");
            }

            /// <summary>
            /// Only a response timeout is swallowed, and the response itself is ignored. Any other
            /// exception propagates to ThreadMain and fails the session.
            /// </summary>
            private void SendTftpError()
            {
                byte[] bytes = new byte[]
                {
                        0, 5,   // TFTP error
                        0, 0,   // Dummy value
                        0       // String terminator
                };
                var req = new TftpUpgradePacketRequest(this.Session.SessionID, bytes);
                try
                {
                    req.Send(this.Session.OltConnection);
                }
                catch (OltCommunicationLib.ResponseTimeoutException)
                {
                    // We expect the OLT to time out as it is already stuck in a TFTP session
                }
            }

            /// <summary>
            /// Returns the first device whose type and MAC match the label. Product ID is not
            /// compared. Because the tag switch sits inside the loop, an unknown tag throws
            /// NotSupportedException only when Devices is non-empty; with no devices, the method
            /// returns null.
            /// </summary>
            private Device GetDeviceForTaggedLabel(TaggedLabelBase label)
            {
                foreach (Device d in this.Devices)
                {
                    switch (label.Tag)
                    {
                        case TaggedLabel.Onu:
                            if (d.Type == DeviceType.Onu && ((TaggedOnuLabel)label).Label.Equals(d.Mac))
                                return d;
                            break;
                        case TaggedLabel.Olt:
                            if (d.Type == DeviceType.Olt && ((TaggedOltLabel)label).Label.Equals(d.Mac))
                                return d;
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                }

                return null;
            }

            /// <summary>
            /// Maps a device to the label type that GetDeviceForTaggedLabel decodes, using the
            /// device's MAC in both cases.
            /// </summary>
            private static TaggedLabelBase GetTaggedLabel(Device device)
            {
                switch (device.Type)
                {
                    case DeviceType.Olt:
                        return new TaggedOltLabel(device.Mac);

                    case DeviceType.Onu:
                        return new TaggedOnuLabel(device.Mac);

                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// The ONU timeouts go only to TftpSessionOptionsIxnedexOnu. TargetFile is the name given
        /// to every session. Session IDs 0 through 29 allow at most 30 distinct product IDs per
        /// Start.
        /// </summary>
        private const int OnuWrqTimeout = 10000;
        private const int OnuFinalAckTimeout = 60000;
        private const string TargetFile = "app";
        private const ushort FirstSessionID = 0;
        private const ushort LastSessionID = 29;

        #region Private Variables
        /// <summary>
        /// The same SessionStructure sits in both maps, and each map is locked on itself. The
        /// sorted map makes GetAllSessions return sessions in ascending session ID order.
        /// </summary>
        private Dictionary<ushort, SessionStructure> productIDToSession = new Dictionary<ushort, SessionStructure>();
        private SortedDictionary<ushort, SessionStructure> sessionIDToSession = new SortedDictionary<ushort, SessionStructure>();
        #endregion

        #region Events
        public event EventHandler Completed;
        public event EventHandler Aborted;
        public event EventHandler<TftpSessionEventArgs> SessionCompleted;
        public event EventHandler<TftpSessionBlockChangedEventArgs> SessionBlockChanged;        
        #endregion

        #region Properties
        /// <summary>
        /// True while any session is Pending or Transferring, and false when there are no sessions.
        /// After Abort, every session is Failed, so this becomes false.
        /// </summary>
        public bool IsRunning { get { return this.GetAllSessions().Exists(s => s.Status != SessionStatus.Successful && s.Status != SessionStatus.Failed); } }
        public OltCommunicationLib.OltCommunication OltComm { get; private set; }
        #endregion

        // User setup
        private IEnumerable<Device> devices;
        /// <summary>
        /// Returns the firmware file for a product ID. Returning null excludes every device with
        /// that product ID from the upgrade.
        /// </summary>
        private Converter<ushort, FileInfo> firmwareFileGetter;

        /// <summary>
        /// Initialize the firmware upgrade manager
        /// </summary>
        /// <param name="oltComm">The OLT communication object to use</param>
        /// <param name="devices">Collection of devices that require a firmware upgrade</param>
        public TftpUpgrader(OltCommunicationLib.OltCommunication oltComm, IEnumerable<Device> devices, Converter<ushort, FileInfo> firmwareFileGetter)
        {
            // Nothing is sent here. The devices sequence is enumerated again on every Start, so a
            // lazily built sequence is re-evaluated each time.
            this.OltComm = oltComm;

            this.devices = devices;
            this.firmwareFileGetter = firmwareFileGetter;
        }

        /// <summary>
        /// Gets the status of the specified upgrade session.
        /// </summary>
        /// <param name="sessionID">The session ID to query</param>
        /// <returns>The status of the requested session</returns>
        public SessionStatus GetSessionStatus(ushort sessionID)
        {
            // An unknown session ID throws KeyNotFoundException from the dictionary indexer.
            lock (this.sessionIDToSession)
                return this.sessionIDToSession[sessionID].Status;
        }

        /// <summary>
        /// Gets the exception encountered during the sessions transfer.
        /// </summary>
        /// <param name="sessionID">The session ID to query</param>
        /// <returns>The exception encountered or null if the transfer succeeded or is still in-progress</returns>
        public Exception GetSessionExceptionEncountered(ushort sessionID)
        {
            lock (this.sessionIDToSession)
                return this.sessionIDToSession[sessionID].ExceptionEncountered;
        }

        /// <summary>
        /// Requests all the device statuses from the OLT immediately.
        /// </summary>
        public void UpdateAllDeviceStatus(ushort sessionID)
        {
            // The map lock is held for the whole network round trip, so other lookups wait until
            // the OLT answers.
            lock (this.sessionIDToSession)
                this.sessionIDToSession[sessionID].UpdateStatus();
        }

        /// <summary>
        /// Requests all the device statuses from the OLT immediately.
        /// </summary>
        public void UpdateAllDeviceStatus()
        {
            // Works on a snapshot without holding the lock. The first session whose request fails
            // throws and stops the remaining updates.
            foreach (var session in this.GetAllSessions())
                session.UpdateStatus();
        }

        /// <summary>
        /// Gets the status of the specified device
        /// </summary>
        /// <param name="device">The device to query</param>
        /// <returns>The status of the specified device</returns>
        public DeviceStatus GetDeviceStatus(Device device)
        {
            // Takes sessionIDToSession and then productIDToSession inside GetSessionForProductID.
            // A device with a known product ID but an unregistered MAC or type throws
            // KeyNotFoundException instead of the InvalidOperationException.
            lock (this.sessionIDToSession)
            {
                var session = this.GetSessionForProductID(device.ProductID);
                if (session.HasValue == false)
                    throw new InvalidOperationException("Device session not found");

                return this.sessionIDToSession[session.Value].DeviceStatus[device];
            }
        }

        /// <summary>
        /// Returns null when Start has not run or when the product ID had no firmware file.
        /// </summary>
        public ushort? GetSessionForProductID(ushort productID)
        {
            lock(this.productIDToSession)
                return this.productIDToSession.ContainsKey(productID) ? (ushort?)this.productIDToSession[productID].Session.SessionID : null;
        }

        public ushort GetProductIDForSession(ushort sessionID)
        {
            // Devices[0] exists because Start adds a device immediately after creating each
            // session.
            lock (this.sessionIDToSession)
                return this.sessionIDToSession[sessionID].Devices[0].ProductID;
        }

        /// <summary>
        /// Starts the upgrade process asynchronously for the currently set devices.
        /// </summary>
        public void Start()
        {
            // Calls made while an upgrade is running are ignored. Otherwise all previous sessions
            // and their statuses are discarded. For example, A(0x10), B(0x10) and C(0x20), with no
            // file for 0x20, give one session 0 holding A and B, and C is never registered.
            if (this.IsRunning)
                return;

            // Clear all current session data
            lock (this.sessionIDToSession)
                this.sessionIDToSession.Clear();
            lock (this.productIDToSession)
                this.productIDToSession.Clear();

            // Create all the transfer sessions
            foreach (var device in this.devices)
            {
                // Ensure we have a firmware file
                var file = this.firmwareFileGetter(device.ProductID);
                if (file == null)
                    continue;

                // Try to get an existing session
                SessionStructure session = null;
                lock (this.productIDToSession)
                {
                    if (this.productIDToSession.ContainsKey(device.ProductID))
                        session = this.productIDToSession[device.ProductID];
                }

                // Otherwise create a new session
                if (session == null)
                {
                    // The maps were cleared above, so sessions are numbered 0, 1, 2… in the order
                    // each product ID first appears. A 31st product ID throws out of Start, and
                    // the sessions built so far are never started.
                    session = new SessionStructure(this.GetAvailableSessionID(), this.OltComm, file.FullName, TargetFile);
                    // Handlers are attached once, when a session is created, not once per device.
                    session.Session.BlockChanged += Session_BlockChanged;
                    session.Completed += Session_Completed;

                    lock (this.productIDToSession)
                        this.productIDToSession[device.ProductID] = session;
                    lock (this.sessionIDToSession)
                        this.sessionIDToSession[session.Session.SessionID] = session;
                }
                
                // Add the device to the session
                session.Devices.Add(device);
                // A device listed twice is added twice to Devices but keeps a single status entry.
                session.DeviceStatus[device] = DeviceStatus.Allocated;
            }

            // With no sessions, Completed is raised synchronously on the caller's thread and no
            // thread is started.
            var sessions = this.GetAllSessions();
            if (sessions.Count == 0)
            {
                // Nothing to do
                this.OnCompleted(EventArgs.Empty); 
                return;
            }

            // Start all sessions
            foreach (var session in sessions)
                session.Start();
        }

        /// <summary>
        /// Aborts all pending upgrade sessions (if any)
        /// </summary>
        public void Abort()
        {
            // Sessions stay in the maps after Abort, so their statuses and product IDs can still
            // be queried until the next Start.
            if (!this.IsRunning)
                return;

            // Abort all transfers
            foreach (var session in this.GetAllSessions())
                session.Abort();

            // Trigger events for UI update
            this.OnAborted(EventArgs.Empty);
        }
        
        #region Helper Functions
        protected virtual void OnCompleted(EventArgs e)
        {
            if (this.Completed != null)
                this.Completed(this, e);
        }

        protected virtual void OnAborted(EventArgs e)
        {
            if (this.Aborted != null)
                this.Aborted(this, e);
        }

        protected virtual void OnSessionCompleted(TftpSessionEventArgs e)
        {
            if (this.SessionCompleted != null)
                this.SessionCompleted(this, e);
        }

        protected virtual void OnSessionBlockChanged(TftpSessionBlockChangedEventArgs e)
        {
            if (this.SessionBlockChanged != null)
                this.SessionBlockChanged(this, e);
        }

        /// <summary>
        /// Returns a copy so callers can iterate or call into sessions without holding the map
        /// lock.
        /// </summary>
        private List<SessionStructure> GetAllSessions()
        {
            lock (this.sessionIDToSession)
                return new List<SessionStructure>(this.sessionIDToSession.Values);
        }

        /// <summary>
        /// Scans 0 to 29 inclusive and returns the lowest unused ID. Since LastSessionID is below
        /// ushort's maximum, the loop cannot wrap.
        /// </summary>
        private ushort GetAvailableSessionID()
        {
            // Return the first session ID that is not provisioned
            lock (this.sessionIDToSession)
            {
                for (ushort i = FirstSessionID; i <= LastSessionID; i++)
                {
                    if (this.sessionIDToSession.ContainsKey(i) == false)
                        return i;
                }
            }

            // No available sessions
            throw new InvalidOperationException("Out of session IDs");
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Runs on the finishing session's worker thread. This session's Status is already final,
        /// so the upgrader's Completed is raised only when this check finds no other session still
        /// pending or transferring.
        /// </summary>
        void Session_Completed(object sender, EventArgs e)
        {
            this.OnSessionCompleted(new TftpSessionEventArgs(((SessionStructure)sender).Session.SessionID));
            if (this.IsRunning == false)
                this.OnCompleted(EventArgs.Empty);
        }

        /// <summary>
        /// Tags the inner session's block progress with its session ID so that listeners can tell
        /// concurrent sessions apart.
        /// </summary>
        private void Session_BlockChanged(object sender, TftpBlockChangedEventArgs e)
        {
            this.OnSessionBlockChanged(
                new TftpSessionBlockChangedEventArgs(((TftpSession)sender).SessionID, e.CurrentBlock, e.NumberOfBlocks));
        }
        #endregion
    }
}
