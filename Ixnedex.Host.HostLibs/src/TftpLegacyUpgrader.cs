/*
 * Upgrades firmware on a list of devices one at a time over an OLT connection, running a TFTP
 * client for each device on a background thread. Start builds one session per device for which the
 * firmware getter returns a file, then launches ThreadMain, which runs the sessions in list order
 * and raises SessionCompleted after each one and Completed at the end. Each session reads its
 * firmware file, optionally passes it through UpgradeFileProcessor, and sends it under the name
 * "app". Every TFTP frame is wrapped in an OLT or ONU download request, and the TFTP frame in the
 * reply goes back to the client. Status queries, Start and Abort share the sync lock with the
 * thread, and IsRunning reports whether upgradeThread is set.
 */
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;

namespace Ixnedex.Host.HostLibs
{
    public class TftpLegacyUpgrader : ITftpUpgrader
    {
        #region Nested types

        /// <summary>
        /// Holds one device's transfer: its inputs, its session and device status, and any
        /// exception caught. The statuses change only through Go and SetAborted.
        /// </summary>
        private class SessionStructure
        {
            public ushort SessionID { get; private set; }
            public OltCommunication OltComm { get; private set; }
            public string FirmwareFile { get; private set; }
            public UpgradeFileModifier UpgradeFileProcessor { get; private set; }
            public string TargetFile { get; private set; }
            public TftpDevice Device { get; private set; }
            public TftpSessionStatus SessionStatus { get; private set; }
            public TftpDeviceStatus DeviceStatus { get; private set; }
            public Exception ExceptionEncountered { get; private set; }

            public event EventHandler<TftpBlockChangedEventArgs> BlockChanged;

            public SessionStructure(ushort sessionID,
                                OltCommunication oltConnection,
                                string firmwareFile,
                                UpgradeFileModifier firmwareFileProcessor,
                                string targetFile,
                                TftpDevice device)
            {
                this.SessionID = sessionID;
                this.OltComm = oltConnection;
                this.FirmwareFile = firmwareFile;
                this.UpgradeFileProcessor = firmwareFileProcessor;
                this.TargetFile = targetFile;
                this.Device = device;

                this.SessionStatus = TftpSessionStatus.Pending;
                this.DeviceStatus = TftpDeviceStatus.Allocated;
                this.ExceptionEncountered = null;
            }

            /// <summary>
            /// Runs the whole transfer on the caller's thread. It ends as
            /// Successful/CompletedSuccess, or as Failed/ErrorInTransfer with the exception stored.
            /// A thread abort returns without touching the statuses, so they stay as
            /// Pending/Transferring and Abort can then mark the session aborted.
            /// </summary>
            public void Go()
            {
                this.SessionStatus = TftpSessionStatus.Pending;
                this.DeviceStatus = TftpDeviceStatus.Transferring;
                this.ExceptionEncountered = null;

                var tftpClient = new TftpClient(SendFrame);
                tftpClient.BlockChanged += ClientBlockChanged;

                try
                {
                    var firmware = File.ReadAllBytes(FirmwareFile);
                    if (this.UpgradeFileProcessor != null)
                    {
                        // The processor gets the raw file bytes and this session's ID. Whatever it
                        // returns replaces the bytes that are sent.
                        firmware = this.UpgradeFileProcessor(firmware, this.SessionID);
                    }

                    tftpClient.SendFile(firmware, this.TargetFile);
                    this.SessionStatus = TftpSessionStatus.Successful;
                    this.DeviceStatus = TftpDeviceStatus.CompletedSuccess;

                } 
                catch (Exception ex)
                {
                    if (ex is ThreadAbortException)
                        return;

                    this.ExceptionEncountered = ex;
                    this.SessionStatus = TftpSessionStatus.Failed;
                    this.DeviceStatus = TftpDeviceStatus.ErrorInTransfer;
                }
            }

            public void SetAborted()
            {
                this.SessionStatus = TftpSessionStatus.Failed;
                this.DeviceStatus = TftpDeviceStatus.ErrorInTransferAborted;
            }

            protected void OnBlockChanged(TftpBlockChangedEventArgs e)
            {
                if (BlockChanged != null)
                {
                    BlockChanged(this, e);
                }
            }

            /// <summary>
            /// Transport callback for TftpClient: it sends one outgoing frame and returns the reply
            /// frame. A failed response throws, and a ResponseTimeoutException is turned into a
            /// null return in place of a reply.
            /// </summary>
            private byte[] SendFrame(byte[] frame)
            {
                try
                {
                    if (this.Device.Type.IsOlt())
                    {
                        var request = new UpgradeDownloadOltFirmwareRequest(frame);
                        var response = request.TrySend(this.OltComm, TftpLegacyUpgrader.UpgradeTimeoutMs);

                        if (!response.IsSuccess)
                        {
                            throw new InvalidOperationException("TFTP message failed!");
                        }

                        return response.Response.TftpFrame.ToArray();
                    }

                    if (this.Device.Type.IsOnu())
                    {
                        // ONU requests also carry the device MAC, because they go through the OLT
                        // to a particular ONU.
                        var request = new UpgradeDownloadOnuFirmwareRequest(this.Device.Mac, frame);
                        var response = request.TrySend(this.OltComm, TftpLegacyUpgrader.UpgradeTimeoutMs);

                        if (!response.IsSuccess)
                        {
                            throw new InvalidOperationException("TFTP message failed!");
                        }

                        return response.Response.TftpFrame.ToArray();
                    }

                    throw new NotSupportedException();
                }
                catch (ResponseTimeoutException)
                {
                    return null;
                }
            }

            private void ClientBlockChanged(object sender, TftpBlockChangedEventArgs e)
            {
                OnBlockChanged(e);
            }
        }

        #endregion

        /// <summary>
        /// Timeout for each single frame request: 60000 ms, which is 60 s.
        /// </summary>
        public const int UpgradeTimeoutMs = 60000;

        /// <summary>
        /// Every session writes its firmware to this same target file name on the device.
        /// </summary>
        private const string TargetFile = "app";


        public IList<TftpDevice> Devices { get; set; }

        /// <summary>
        /// The interface setter copies the sequence into a new list, so later changes to the
        /// caller's collection do not reach Devices. The getter returns the stored list itself.
        /// </summary>
        IEnumerable<TftpDevice> ITftpUpgrader.Devices
        {
            get { return this.Devices; }
            set { this.Devices = new List<TftpDevice>(value); }
        }

        public OltCommunication OltComm { get; set; }

        /// <summary>
        /// Maps a device's product ID to its firmware file. A null result means that device gets no
        /// session and is skipped.
        /// </summary>
        public Converter<ushort, FileInfo> FirmwareFileGetter { get; set; }

        public UpgradeFileModifier UpgradeFileProcessor { get; set; }


        public event EventHandler Completed;

        public event EventHandler Aborted;

        public event EventHandler<TftpSessionEventArgs> SessionCompleted;

        public event EventHandler<TftpSessionBlockChangedEventArgs> SessionBlockChanged;


        /// <summary>
        /// True from Start until ThreadMain finishes or Abort clears upgradeThread.
        /// </summary>
        public bool IsRunning 
        { 
            get 
            {
                lock (sync)
                {
                    return upgradeThread != null;
                }
            }
        }

        private readonly object sync = new object();

        private Thread upgradeThread;


        public TftpLegacyUpgrader()
        {
            this.Devices = new List<TftpDevice>();
            this.UpgradeFileProcessor = null;
        }

        
        //-------------------------------------------------------------------------------
        //  ITftpUpgrader members
        //-------------------------------------------------------------------------------
        #region ITftpUpgrader members..

        public TftpSessionStatus GetSessionStatus(ushort sessionID)
        {
            lock (sync)
            {
                // Looks the session up by its position in the list. This works because IDs are
                // assigned 0, 1, 2… in list order. An ID past the end throws
                // ArgumentOutOfRangeException.
                return this.sessions[sessionID].SessionStatus;
            }
        }

        public Exception GetSessionExceptionEncountered(ushort sessionID)
        {
            lock (sync)
            {
                return this.sessions[sessionID].ExceptionEncountered;
            }
        }

        /// <summary>
        /// Both overloads do nothing, because each session updates its own statuses while it runs.
        /// </summary>
        public void UpdateAllDeviceStatus(ushort sessionID)
        {
            // No action
        }

        public void UpdateAllDeviceStatus()
        {
            // No action
        }

        /// <summary>
        /// Throws if the device has no session, for example when no firmware file was found for it.
        /// </summary>
        public TftpDeviceStatus GetDeviceStatus(TftpDevice device)
        {
            var sessionID = this.GetSessionForDevice(device);
            if (sessionID == null)
            {
                throw new InvalidOperationException("TftpDevice session not found");
            }

            lock (sync)
            {
                return this.sessions[sessionID.Value].DeviceStatus;
            }
        }

        public ushort? GetSessionForDevice(TftpDevice device)
        {
            lock (sync)
            {
                // Matches with TftpDevice.Equals. If several sessions match, only the first one is
                // used.
                var found = this.sessions.Find(s => s.Device.Equals(device));
                return (found == null) ? (ushort?)null : found.SessionID;
            }
        }

        public TftpDevice GetDeviceForSession(ushort sessionID)
        {
            lock (sync)
            {
                // Searches by ID instead of indexing, so an unknown ID gives null rather than an
                // exception.
                var found = sessions.Find(s => s.SessionID == sessionID);
                return (found == null) ? null : found.Device;
            }
        }


        //-------------------------------------------------------------------------------
        //  Upgrade begin/cancel
        //-------------------------------------------------------------------------------

        public void Start()
        {
            // A second Start while a run is in progress is ignored and does not throw.
            if (this.IsRunning)
                return;

            lock (sync)
            {
                if (this.Devices == null ||
                    this.FirmwareFileGetter == null ||
                    this.OltComm == null)
                {
                    throw new InvalidOperationException(
                        "Devices, FirmwareFileGetter and OltComm must be non-null");
                }

                // Throws away the sessions and statuses left from the previous run.
                this.sessions.Clear();

                // IDs count only the devices that get a session. Example: devices A, B, C where B
                // has no firmware give A=0 and C=1, so an ID is not the same as the device's
                // index.
                ushort nextSessionID = 0;

                foreach (var device in this.Devices)
                {
                    var firmware = FirmwareFileGetter(device.ProductID);
                    if (firmware != null)
                    {
                        var newSession = new SessionStructure(
                            nextSessionID,
                            this.OltComm,
                            firmware.FullName,
                            this.UpgradeFileProcessor,
                            TargetFile,
                            device);
                        newSession.BlockChanged += Session_BlockChanged;

                        this.sessions.Add(newSession);
                        nextSessionID++;
                    }
                }

                // A background thread, so it does not keep the process alive on shutdown.
                upgradeThread = new Thread(
                    new ThreadStart(ThreadMain));
                upgradeThread.IsBackground = true;
                upgradeThread.Name = "Legacy Firmware Upgrade";
                upgradeThread.Start();

            }
        }

        /// <summary>
        /// Stops the worker and marks every session that is still Pending or Transferring as
        /// aborted. Finished sessions keep their status. Aborted is raised after the lock is
        /// released, and Completed is not raised for an aborted run.
        /// </summary>
        public void Abort()
        {
            if (!this.IsRunning)
                return;

            lock (sync)
            {
                upgradeThread.Abort();
                upgradeThread = null;

                foreach (var session in this.sessions)
                {
                    if ((session.SessionStatus == TftpSessionStatus.Pending) ||
                        (session.SessionStatus == TftpSessionStatus.Transferring))
                        session.SetAborted();
                }
            }

            this.OnAborted(EventArgs.Empty);
        }

        #endregion

        //-------------------------------------------------------------------------------
        //  Events
        //-------------------------------------------------------------------------------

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


        //-------------------------------------------------------------------------------
        //  Main thread
        //-------------------------------------------------------------------------------

        private List<SessionStructure> sessions = new List<SessionStructure>();

        /// <summary>
        /// Sessions run strictly one after another. SessionCompleted fires after each one, whether
        /// it succeeded or failed, and every event is raised on this background thread.
        /// upgradeThread is cleared only after the Completed handlers return, so IsRunning stays
        /// true while they run.
        /// </summary>
        private void ThreadMain()
        {
            foreach (var session in this.sessions)
            {
                session.Go();

                this.OnSessionCompleted(new TftpSessionEventArgs(session.SessionID));
            }

            this.OnCompleted(EventArgs.Empty);

            lock (sync)
            {
                upgradeThread = null;
            }

        }


        //-------------------------------------------------------------------------------
        //  Session events..
        //-------------------------------------------------------------------------------

        private void Session_BlockChanged(object sender, TftpBlockChangedEventArgs e)
        {
            // The sender is the SessionStructure, because OnBlockChanged passes itself. Its ID is
            // added so listeners can tell the sessions' progress apart.
            this.OnSessionBlockChanged(new TftpSessionBlockChangedEventArgs(
                ((SessionStructure)sender).SessionID,
                e.CurrentBlock, e.NumberOfBlocks));
        }
    

    }
}
