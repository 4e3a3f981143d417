using System;
using System.Collections.Generic;

using OltCommunicationLib;

using Ixnedex.Host.HostLibs;

using Ixnedex.Utils.Internal;

namespace SharedControls.FirmwareUpgrade {
    /// <summary>
    /// Starting an upgrade: the devices are grouped by the OLT connection that reaches them, and
    /// one TFTP upgrader per connection is run by a MultiTftpUpgrader.
    /// </summary>
    partial class FirmwareUpgradeData {

        /// <summary>
        /// Starts upgrading the given devices. Devices without a firmware file for their product
        /// ID are left out; they keep their pending status.
        /// </summary>
        /// <param name="devices">
        /// The devices (OLTs and ONUs of NetworkMap) to upgrade.
        /// </param>
        public void StartUpgrade(IEnumerable<NetworkMapDevice> devices) {
            lock (sync) {
                upgrader = new MultiTftpUpgrader(TelbezoPacketSize);
                upgrader.PreserveOnuPersMacs = PreserveOnuPersMacs;
                upgrader.AllCompleted += UpgraderAllCompleted;

                foreach (KeyValuePair<ushort, FirmwareFileHolder> file in firmwareFiles) {
                    upgrader.SetFirmwareFile(file.Key, file.Value.File);
                }

                olts.Clear();
                oltStructures.Clear();
                foreach (NetworkMapDevice device in devices) {
                    if (!firmwareFiles.ContainsKey(device.ProductID)) {
                        continue;
                    }
                    OltCommunication oltComm = NetworkMap.OltComms[device.GetRootOlt()];
                    PerOltCommStructure structure;
                    if (!oltStructures.TryGetValue(oltComm, out structure)) {
                        structure = new PerOltCommStructure(oltComm);
                        oltStructures[oltComm] = structure;
                        olts.Add(oltComm);
                    }
                    structure.Network.Add(device);
                    structure.TftpNetwork.Add(GetTftpDevice(device));
                }

                foreach (OltCommunication oltComm in olts) {
                    PerOltCommStructure structure = oltStructures[oltComm];
                    upgrader.AddNetwork(oltComm, structure.TftpNetwork);
                    ITftpUpgrader oltUpgrader = upgrader[oltComm];
                    structure.DeviceToSessionID = oltUpgrader.GetSessionForDevice;
                    oltUpgrader.SessionBlockChanged += SessionBlockChanged;
                    oltUpgrader.SessionCompleted += SessionCompleted;
                }

                upgrader.Upgrade();
            }
            OnStatusChanged(EventArgs.Empty);
        }
    }
}
