using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;

using OltCommunicationLib;

using Utilities;

using Ixnedex.Host.HostLibs;

using Ixnedex.Utils.Internal;
using Ixnedex.Utils.Interfaces;
using TkfHeader = Ixnedex.Utils.Internal.TkfHeader;

namespace SharedControls.FirmwareUpgrade {
    /// <summary>
    /// Information about the device being upgraded. Included the status
    /// of its upgrade process and the percentage it is done with the
    /// process.
    /// </summary>
    partial class FirmwareUpgradeData {

        private class FirmwareFileHolder {
            public FileInfo File { get; private set; }
            public TkfHeader TkfHeader { get; private set; }
            public FirmwareFileHolder(FileInfo file) {
                File = file;
                TkfHeader = new TkfHeader();
                using (Stream fs = File.OpenRead()) {
                    try {
                        // A file whose header can't be read is still kept, with a default header.
                        // Any error other than opening the file is swallowed here.
                        TkfHeader.UnpackAutoEndian(fs);
                    } catch { }
                }
            }
        }

        public event EventHandler StatusChanged;
        public event EventHandler UpgradeComplete;
        public event EventHandler FirmwareFilesChanged;

        private Dictionary<ushort, FirmwareFileHolder> firmwareFiles
            = new Dictionary<ushort,FirmwareFileHolder>();
        private MultiTftpUpgrader upgrader;
        public HostNetworkMap NetworkMap { get; set; }
        public IUpgradeTimeGetter UpgradeTimeGetter { get; set; }
        private StopWatch stopWatch = new StopWatch();
        public bool PreserveOnuPersMacs { get; set; }
        public uint TelbezoPacketSize { get; set; }

        private List<OltCommunication> olts = new List<OltCommunication>();
        private Dictionary<OltCommunication, PerOltCommStructure> oltStructures =
            new Dictionary<OltCommunication, PerOltCommStructure>();

        private readonly object sync = new object();

        /// <summary>
        /// Constructor.
        /// </summary>
        public FirmwareUpgradeData() {
            UpgradeTimeGetter = null;
            NetworkMap = null;
            PreserveOnuPersMacs = false;
            // Defaults: no time store, no map, persistent MACs not preserved, and a 512-byte TELBEZO
            // packet size.
            TelbezoPacketSize = 512;
        }

        /// <summary>
        /// Set the firmware file to be used for the device matching
        /// the given product ID. Passing non-existant firmware file
        /// value to previously existant prodcut ID will overwrite it
        /// with a new firmware file.
        /// </summary>
        /// <param name="productID">
        /// The product ID of the device to set the file for.
        /// </param>
        /// <param name="file">
        /// The firmware file to be used. If null the device firmware
        /// file is cleared and not set to any file.
        /// </param>
        public void SetFirmwareFile(ushort productID, FileInfo file) {
            if (file == null) {
                firmwareFiles.Remove(productID);
            }
            else {
                // The header is read when the file is set, so later changes to the file on disk
                // are not seen until it is set again.
                firmwareFiles[productID] = new FirmwareFileHolder(file);
            }
            OnFirmwareFilesChanged(EventArgs.Empty);
            OnStatusChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Check if a device has a firmware file currently set
        /// for it.
        /// </summary>
        /// <param name="productID">
        /// The product ID of the device to check for.
        /// </param>
        /// <returns>
        /// The currently set firmware file, or null if there
        /// is none for this device.
        /// </returns>
        public FileInfo GetFirmwareFile(ushort productID) {
            if (firmwareFiles.ContainsKey(productID)) {
                return firmwareFiles[productID].File;
            }
            else {
                return null;
            }
        }

        public TkfHeader GetTkfHeader(ushort productID) {
            if (firmwareFiles.ContainsKey(productID)) {
                return firmwareFiles[productID].TkfHeader;
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// Set a set of firmware files from a
        /// SharedControls.IFirmwareFileVersion object. The version
        /// iterates over its devices, looking for recognized product IDs
        /// with a default file set, and adds it to the list of firmwares.
        /// </summary>
        public void SetFirmwareFiles(IFirmwareFileVersion version) {
            bool fileSet = false;
            // Only product IDs found in the current network map are filled in. IDs the version
            // doesn't know keep their existing file, and none are removed.
            foreach (var productID in GetAllProductIDs()) {
                var product = version.GetProduct(productID);
                if (product != null) {
                    var file = product.GetDefaultFile();
                    if (file != null) {
                        firmwareFiles[productID] = new FirmwareFileHolder(file);
                        fileSet = true;
                    }
                }
            }
            // The events fire only when at least one file was assigned, so an empty network or a
            // version with no match raises nothing.
            if (fileSet) {
                OnFirmwareFilesChanged(EventArgs.Empty);
                OnStatusChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Reset a collection of devices using the preferred
        /// order. The OLTs are reset last, after all other devices.
        /// </summary>
        /// <param name="devices">
        /// The devices to soft reset.
        /// </param>
        public void ResetDevices(IEnumerable<NetworkMapDevice> devices) {
            List<NetworkMapDevice> sortedDevices =
                new List<NetworkMapDevice>(devices);
            sortedDevices.Sort(
                (NetworkMapDevice d1, NetworkMapDevice d2) => {
                    return GetOnusFirstSortMetric(d1).CompareTo(
                        GetOnusFirstSortMetric(d2));
                }
            );
            foreach (var device in sortedDevices) {
                device.SignalResetRequested();
            }
        }

        /// <summary>
        /// Reset all devices using the preferred order. The OLTs are
        /// reset last, after all other devices.
        /// </summary>
        public void ResetAllDevices() {
            ResetDevices(GetAllDevices());
        }

        /// <summary>
        /// Enumerate all devices in the network.
        /// </summary>
        /// <returns>
        /// A collection of devices in the network map.
        /// </returns>
        public IEnumerable<NetworkMapDevice> GetAllDevices() {
            // A null NetworkMap yields no devices, not an error.
            if (NetworkMap != null) {
                foreach (NetworkMapOlt olt in NetworkMap.Network.Olts) {
                    yield return olt;
                    foreach (NetworkMapEpon epon in olt.Epons) {
                        foreach (NetworkMapOnu onu in epon.Onus) {
                            yield return onu;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enumerate all product IDs of the devices in the network.
        /// </summary>
        /// <returns>
        /// A collection of product IDs in the network map.
        /// </returns>
        public IEnumerable<ushort> GetAllProductIDs() {
            // This gives each product ID once, in ascending order. With no NetworkMap it is empty.
            return from d in GetAllDevices() select d.ProductID
                   into p group p by p into distinct
                   orderby distinct.Key
                   select distinct.Key;
        }

        /// <summary>
        /// Starts upgrading all devices in the network map.
        /// </summary>
        public void StartUpgrade() {
            StartUpgrade(GetAllDevices());
        }

        /// <summary>
        /// Aborts the upgrade and fires the completed event.
        /// </summary>
        public void AbortUpgrade() {
            // Abort runs under the lock so status readers never see a half-aborted set of
            // sessions. StatusChanged is raised after the lock is released.
            lock (sync) {
                // This needs an upgrade to have been started. Before that the upgrader field is
                // null.
                upgrader.Abort();
                foreach (var oltStruct in oltStructures.Values) {
                    oltStruct.MarkAllFinished();
                }
                OnUpgradeComplete(EventArgs.Empty);
            }
            OnStatusChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Enumerable interface for getting the device status regardless of
        /// whether or not upgrade is happening. If a device would not be
        /// upgraded, it would say so. Any changing of the network during the
        /// execution of this function has undefined behaviour.
        /// </summary>
        public IAllDeviceStatus GetAllDeviceStatus() {
            return new AllDeviceStatus(this);
        }

        /// <summary>
        /// Status enum describing the current state of upgrading the device.
        /// </summary>
        public enum DeviceStatusProcess {
            WillNotUpgrade,
            WillUpgrade,
            WillUpgradeWithWarning,
            NotUpgrading,
            Transferring,
            WritingFlash,
            UpgradeSucceeded,
            UpgradeFailed
        }

        /// <summary>
        /// Status information about the status of the device upgrade process.
        /// For example an ONU could have the status "Transferring" with 24.7%
        /// complete, or "Writing Flash" with 79.3%.
        /// </summary>
        public class DeviceStatus {
            /// <summary>
            /// The process statust of the device.
            /// </summary>
            public DeviceStatusProcess Process { get; private set; }

            /// <summary>
            /// A string for displaying the status of the device.
            /// </summary>
            public string StatusString { get; private set; }

            /// <summary>
            /// Tells how complete the transfer or flash write is. If the Process
            /// isn't Transferring or WritingFlash, this value will always be
            /// 0.
            /// </summary>
            public float PercentComplete { get; private set; }

            public DeviceStatus(DeviceStatusProcess process, string statusString) :
                this(process, statusString, 0f) { }

            public DeviceStatus(
                DeviceStatusProcess process,
                string statusString,
                float percentComplete) {

                this.Process = process;
                this.StatusString = statusString;
                this.PercentComplete = percentComplete;
            }
        }

        /// <summary>
        /// An interface for indicating that the data in this object can present
        /// a DeviceStatus for a given NetworkMapDevice.
        /// </summary>
        public interface IAllDeviceStatus {
            DeviceStatus GetStatus(NetworkMapDevice device);
        }

        /// <summary>
        /// An object to encapsulate the process of getting the upgrade status of
        /// all devices, either in process of upgrade or not.
        /// </summary>
        private class AllDeviceStatus : IAllDeviceStatus {
            private FirmwareUpgradeData data;
            public AllDeviceStatus(FirmwareUpgradeData data) {
                this.data = data;
            }

            public DeviceStatus GetStatus(NetworkMapDevice device) {
                DeviceStatus status;
                // All three status paths read upgrader, oltStructures and the session data under
                // the same lock that the TFTP event handlers use to write them.
                lock (data.sync) {
                    // No upgrader means no upgrade has started, so the status comes from the
                    // chosen file alone. A stopped upgrader means completed results are shown.
                    if (data.upgrader == null) {
                        status = GetUpgradePendingStatus(device);
                    }
                    else if (data.IsUpgrading) {
                        status = GetCurrentlyUpgradingStatus(device);
                    }
                    else {
                        status = GetUpgradeCompletedStatus(device);
                    }
                }
                return status;
            }

            string WillUpgradeString = "Waiting for Upgrade";
            string WillNotUpgradeString =
                "No Firmware Selected -- Will Not Upgrade";
            string NotUpgradingString = "Not Upgrading";
            string WarningProductIDMismatchString =
                "Warning: Product ID Mismatch";
            string WarningUnsupportedLoadTypeString =
                "Warning: Unsupported Load Type";
            string WarningCrcsMatchString =
                "Upgrade Unneccessary: CRCs Match";

            private DeviceStatus GetCurrentlyUpgradingStatus(
                    NetworkMapDevice device) {

                // Every device's root OLT must have an entry in OltComms, or this lookup throws.
                OltCommunication oltComm =
                    data.NetworkMap.OltComms[device.GetRootOlt()];
                bool found = data.oltStructures.ContainsKey(oltComm);
                if (!found) {
                    return new DeviceStatus(
                        DeviceStatusProcess.NotUpgrading,
                        NotUpgradingString);
                }
                PerOltCommStructure structure = data.oltStructures[oltComm];
                if (!structure.Network.Contains(device)) {
                    return new DeviceStatus(
                        DeviceStatusProcess.NotUpgrading,
                        NotUpgradingString);
                }
                ITftpUpgrader upgrader = data.upgrader[oltComm];
                ushort? sessionID = upgrader.GetSessionForDevice(
                    GetTftpDevice(device));
                // A device the upgrader gave no session reports "Not Upgrading" rather than
                // failing.
                if (sessionID == null) {
                    return new DeviceStatus(
                        DeviceStatusProcess.NotUpgrading, NotUpgradingString);
                }
                PerSessionStructure sessionStruct =
                    structure.GetSession((ushort)sessionID);

                if (sessionStruct.Finished) {
                    return GetSessionCompletedStatus
                        (device, sessionStruct, upgrader);
                }
                else if (sessionStruct.IsTransferring) {
                    return GetInitialTransferStatus(sessionStruct);
                }
                else if (sessionStruct.IsWritingFlash) {
                    return GetFlashWriteStatus(sessionStruct);
                }
                else {
                    throw new NotSupportedException();
                }
            }

            private DeviceStatus GetUpgradeCompletedStatus(
                    NetworkMapDevice device){

                OltCommunication oltComm =
                    data.NetworkMap.OltComms[device.GetRootOlt()];
                bool found = data.oltStructures.ContainsKey(oltComm);
                // An OLT, or a device under it, that was left out of the last upgrade reports its
                // pending status again, not "Not Upgrading".
                if (!found) {
                    // Actually wasn't in the upgrader list. Default to pending.
                    return GetUpgradePendingStatus(device);
                }
                PerOltCommStructure structure = data.oltStructures[oltComm];
                if (!structure.Network.Contains(device)) {
                    // Actually wasn't in the upgrader list. Default to pending.
                    return GetUpgradePendingStatus(device);
                }
                return GetCurrentlyUpgradingStatus(device);
            }

            private DeviceStatus GetUpgradePendingStatus(
                    NetworkMapDevice device) {

                bool found = data.firmwareFiles.ContainsKey(device.ProductID);
                if (!found) {
                    return new DeviceStatus
                        (DeviceStatusProcess.WillNotUpgrade,
                        WillNotUpgradeString);
                }
                string warning = GetFirmwareFileWarning(device);
                if (warning == null) {
                    return new DeviceStatus
                        (DeviceStatusProcess.WillUpgrade, WillUpgradeString);
                }
                return new DeviceStatus(
                    DeviceStatusProcess.WillUpgradeWithWarning, warning);
            }

            private string GetFirmwareFileWarning(NetworkMapDevice device) {
                bool found = data.firmwareFiles.ContainsKey(device.ProductID);
                if (!found) {
                    return null;
                }
                TkfHeader tkfHeader =
                    data.firmwareFiles[device.ProductID].TkfHeader;
                // The header is still compared even when its unpack failed in FirmwareFileHolder,
                // so an unreadable file shows up here as a mismatch or an unsupported load type.
                if (tkfHeader.ProductID != device.ProductID) {
                    return WarningProductIDMismatchString;
                }
                uint crc;
                // Only these four load types map to a CRC on the device. Any other type gives a
                // warning and no CRC check.
                switch (tkfHeader.LoadType) {
                    case TkfLoadType.Application0:
                        crc = device.LoadInfo.App0Crc;
                        break;
                    case TkfLoadType.Boot0:
                        crc = device.LoadInfo.BootCrc;
                        break;
                    case TkfLoadType.Persistence0:
                        crc = device.LoadInfo.PersCrc;
                        break;
                    case TkfLoadType.Diagnostic0:
                        crc = device.LoadInfo.DiagCrc;
                        break;
                    default:
                        return WarningUnsupportedLoadTypeString;
                }
                // If the file's CRC equals the CRC of the installed load of the same type, the
                // upgrade is flagged as unneeded. It is still a warning, not a skip.
                if (tkfHeader.Crc32 == crc) {
                    return WarningCrcsMatchString;
                }
                return null;
            }

            /// <summary>
            /// Get status when a block has been successfully transferred and
            /// ACK'd.
            /// </summary>
            private DeviceStatus GetInitialTransferStatus(
                PerSessionStructure sessionStruct) {

                // Integer block counts are cast to float before dividing. For example block 30 of
                // 120 gives 0.25, not 0.
                return new DeviceStatus(
                    DeviceStatusProcess.Transferring, "Transferring",
                    (float)sessionStruct.CurBlock / (float)sessionStruct.NumBlocks);
            }

            /// <summary>
            /// Get the status when the file has been fully transferred and the
            /// device is flash-writing.
            /// </summary>
            private DeviceStatus GetFlashWriteStatus(
                PerSessionStructure sessionStruct) {

                // Elapsed microseconds are multiplied by 10 to get TimeSpan ticks of 100 ns. For
                // example 15,000,000 us becomes 150,000,000 ticks, which is 15 s.
                long flashTime_us =
                    data.stopWatch.Ticks_us - sessionStruct.FlashStartTime;
                TimeSpan flashTime = new TimeSpan(flashTime_us * 10);
                TimeSpan suggestedFlashTime =
                    data.GetSuggestedFlashWriteTime(sessionStruct.ProductID);
                // This is a ratio in 0..1, not 0..100. For example 6 s elapsed against a 15 s
                // suggestion gives 0.4. Both ends are clamped, so overrunning the suggestion shows
                // 1.
                float percentDone =
                    (float)flashTime.Ticks / (float)suggestedFlashTime.Ticks;
                if (percentDone < 0f) {
                    percentDone = 0f;
                }
                if (percentDone > 1f) {
                    percentDone = 1f;
                }
                return new DeviceStatus(
                    DeviceStatusProcess.WritingFlash,
                    "Writing Flash", percentDone);
            }

            /// <summary>
            /// Get the status when the upgrade session of the device has
            /// finished.
            /// </summary>
            private DeviceStatus GetSessionCompletedStatus(
                NetworkMapDevice device,
                PerSessionStructure sessionStruct,
                ITftpUpgrader upgrader) {

                // The upgrader is asked for a status refresh only once per session, the first time
                // any device in that session is queried after it finishes.
                if (!sessionStruct.HasUpdatedStatus) {
                    upgrader.UpdateAllDeviceStatus(sessionStruct.SessionID);
                    sessionStruct.HasUpdatedStatus = true;
                }
                TftpDeviceStatus status;
                try {
                    status = upgrader.GetDeviceStatus(GetTftpDevice(device));
                }
                catch (KeyNotFoundException) {
                    return new DeviceStatus(
                        DeviceStatusProcess.UpgradeFailed, "Unknown");
                }
                switch (status) {
                    case TftpDeviceStatus.ErrorInTransferAborted:
                        return new DeviceStatus(
                            DeviceStatusProcess.UpgradeFailed, "Aborted");
                    case TftpDeviceStatus.CompletedSuccess:
                        return new DeviceStatus(
                            DeviceStatusProcess.UpgradeSucceeded,
                            "Upgrade Successful");
                    case TftpDeviceStatus.ErrorInTransfer:
                        Exception ex =
                            upgrader.GetSessionExceptionEncountered(
                                sessionStruct.SessionID);
                        string reason;
                        if (ex == null) {
                            reason = "Unknown Error";
                        }
                        else {
                            reason = string.Format(
                                "{0}: {1}", ex.GetType(), ex.Message);
                        }
                        return new DeviceStatus(
                            DeviceStatusProcess.UpgradeFailed, reason);
                    case TftpDeviceStatus.ErrorUnknownEntity:
                        return new DeviceStatus(
                            DeviceStatusProcess.UpgradeFailed,
                            "Unknown Entity");
                    default:
                        return new DeviceStatus(
                            DeviceStatusProcess.UpgradeFailed,
                            string.Format("[{0}]", status));
                }
            }
        }

        protected virtual void OnUpgradeComplete(EventArgs e) {
            if (UpgradeComplete != null) {
                UpgradeComplete(this, e);
            }
        }
        protected virtual void OnStatusChanged(EventArgs e) {
            if (StatusChanged != null) {
                StatusChanged(this, e);
            }
        }
        protected virtual void OnFirmwareFilesChanged(EventArgs e) {
            if (FirmwareFilesChanged != null) {
                FirmwareFilesChanged(this, e);
            }
        }
        private void UpgraderAllCompleted(object sender, EventArgs e) {
            OnUpgradeComplete(EventArgs.Empty);
        }
        private void SessionBlockChanged(
                object sender, TftpSessionBlockChangedEventArgs e) {

            lock (sync) {
                ITftpUpgrader upgrader = ((ITftpUpgrader)sender);
                // The upgrader's OltComm must have an entry in oltStructures, or this lookup
                // throws.
                PerOltCommStructure struc = oltStructures[upgrader.OltComm];
                PerSessionStructure sessionStruct =
                    struc.GetSession(e.SessionID);
                sessionStruct.CurBlock = e.CurrentBlock;
                sessionStruct.NumBlocks = e.NumberOfBlocks;
                // With N blocks, block N-2 marks the start of flash writing. For example with 100
                // blocks the timer starts at block 98. IsWritingFlash tests the same value, so the
                // two must change together.
                if (e.CurrentBlock == e.NumberOfBlocks - 2) {
                    // Second to last block means that the actual data has been
                    // downloaded, and the device is calculating the CRC and
                    // writing to flash.
                    sessionStruct.FlashStartTime = stopWatch.Ticks_us;
                }
            }
            // Raised outside the lock, so handlers that call GetStatus don't run while the lock is
            // held.
            OnStatusChanged(EventArgs.Empty);
        }

        private void SessionCompleted(object sender, TftpSessionEventArgs e) {
            lock (sync) {
                ITftpUpgrader upgrader = ((ITftpUpgrader)sender);
                PerOltCommStructure struc = oltStructures[upgrader.OltComm];
                PerSessionStructure sessionStruct =
                    struc.GetSession(e.SessionID);
                // A FlashStartTime below 0 means the block N-2 event never came, for example when
                // the session aborted mid-transfer. Such a session records no flash time, so it
                // cannot skew later suggestions.
                if ((sessionStruct.FlashStartTime >= 0) &&
                    (this.UpgradeTimeGetter != null)) {
                    
                    long flashTime_us =
                        stopWatch.Ticks_us - sessionStruct.FlashStartTime;
                    this.UpgradeTimeGetter.SetFlashWriteTime(
                        sessionStruct.ProductID,
                        new TimeSpan(flashTime_us * 10));
                }
                sessionStruct.Finished = true;
            }
            OnStatusChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Get the suggested amount of time to spend flash writing a particular
        /// product. The UpgradeTimeGetter is used if it has been provided.
        /// </summary>
        private TimeSpan GetSuggestedFlashWriteTime(ushort productID) {
            // A recorded time from UpgradeTimeGetter wins. The 15 s default applies when there is
            // no getter or no record for the product.
            if (UpgradeTimeGetter == null) {
                return GetDefaultFlashWriteTime(productID);
            }
            else {
                TimeSpan? suggestedFlashWriteTime =
                    UpgradeTimeGetter.GetFlashWriteTime(productID);
                if (suggestedFlashWriteTime == null) {
                    return GetDefaultFlashWriteTime(productID);
                }
                else {
                    return (TimeSpan)suggestedFlashWriteTime;
                }
            }
        }

        private class PerOltCommStructure {
            public OltCommunication OltComm { get; private set; }
            public List<NetworkMapDevice> Network { get; private set; }
            public List<TftpDevice> TftpNetwork { get; private set; }
            public Converter<TftpDevice, ushort?> DeviceToSessionID {get;set;}
            private Dictionary<ushort, PerSessionStructure> sessions;
            public PerOltCommStructure(OltCommunication oltComm) {
                OltComm = oltComm;
                DeviceToSessionID = null;
                Network = new List<NetworkMapDevice>();
                TftpNetwork = new List<TftpDevice>();
            }

            public PerSessionStructure GetSession(ushort sessionID) {
                // The session map is built on first use from Network and DeviceToSessionID, so
                // both must be set before any GetSession call. After that, changes to Network are
                // not picked up.
                CreateSessions();
                return sessions[sessionID];
            }

            public void MarkAllFinished() {
                // This uses the session map without building it first, so it needs a prior
                // GetSession call to have created it.
                foreach (var session in sessions.Values) {
                    session.Finished = true;
                    // Setting HasUpdatedStatus as well means GetSessionCompletedStatus does not
                    // ask the upgrader to refresh the aborted sessions.
                    session.HasUpdatedStatus = true;
                }
            }

            private void CreateSessions() {
                if (sessions == null) {
                    sessions = new Dictionary<ushort, PerSessionStructure>();
                    foreach (var device in Network) {
                        ushort? sessionID =
                            DeviceToSessionID(GetTftpDevice(device));
                        if (sessionID != null) {
                            // Several devices can share one session ID. The first device seen
                            // decides the session's ProductID, which is the key used to record and
                            // suggest flash times.
                            if (!sessions.ContainsKey((ushort)sessionID)) {
                                sessions[(ushort)sessionID] =
                                    new PerSessionStructure(
                                        (ushort)sessionID, device.ProductID);
                            }
                        }
                    }
                }
            }
        }

        private class PerSessionStructure {
            public ushort SessionID { get; private set; }
            public ushort ProductID { get; private set; }
            public int CurBlock { get; set; }
            public int NumBlocks { get; set; }
            public long FlashStartTime { get; set; }
            public bool Finished { get; set; }
            public bool HasUpdatedStatus { get; set; }

            public PerSessionStructure(ushort sessionID, ushort productID) {

                SessionID = sessionID;
                ProductID = productID;
                CurBlock = 0;
                NumBlocks = -1;
                FlashStartTime = -1;
                Finished = false;
                HasUpdatedStatus = false;
            }

            public bool IsTransferring {
                get {
                    // NumBlocks is -1 until the first block event arrives, so a new session counts
                    // as transferring. It stops counting once CurBlock reaches NumBlocks - 2, the
                    // point where flash writing begins.
                    return !Finished && ((NumBlocks < 0) ||
                                         (CurBlock < NumBlocks - 2));
                }
            }

            public bool IsWritingFlash {
                get {
                    // This holds from block NumBlocks - 2 onward, until Finished is set.
                    return !Finished && (CurBlock >= (NumBlocks - 2));
                }
            }
        }

        public bool IsUpgrading {
            get {
                lock (sync) {
                    return (upgrader != null) && (upgrader.IsRunning);
                }
            }
        }

        private static long GetOnusFirstSortMetric(
            NetworkMapDevice device) {

            long metric = device.Mac.ToLong();
            if (device is NetworkMapOlt) {
                // Setting bit 48 puts every OLT after every other device, since a MAC fills only
                // the low 48 bits. For example an OLT MAC of 0x000000000001 sorts as
                // 0x0001000000000001, above any ONU MAC up to 0xFFFFFFFFFFFF. OLTs still sort
                // among themselves by MAC.
                const long onusFirst = 0x0001000000000000L;
                metric |= onusFirst;
            }
            return metric;
        }

        private static TftpDevice GetTftpDevice(NetworkMapDevice device) {
            TftpDeviceType devType;
            if (device is NetworkMapOlt) {
                devType = TftpDeviceType.Olt;
            }
            else if (device is NetworkMapOnu) {
                // Only these two ONU vendors map to a TFTP device type. Any other vendor, or any
                // device that is neither an OLT nor an ONU, throws.
                switch (((NetworkMapOnu)device).Vendor) {
                    case NetworkMapOnuVendor.Ixnedex:
                        devType = TftpDeviceType.Onu;
                        break;
                    case NetworkMapOnuVendor.Telbezo:
                        devType = TftpDeviceType.TelbezoOnu;
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }
            else {
                throw new NotSupportedException();
            }
            return new TftpDevice(devType, device.Mac, device.ProductID);
        }

        private static TimeSpan GetDefaultFlashWriteTime(ushort productID) {
            // This is 15 seconds for every product. The product ID is not used.
            return new TimeSpan(0, 0, 15);
        }
    }
}
