/*
 * Runs firmware upgrades on several OLT networks at once, with one ITftpUpgrader per OLT
 * connection. AddNetwork probes each OLT to pick a legacy or a parallel upgrader. It wires in the
 * shared firmware-file lookup and the MAC-preserving file rewriter, and subscribes to each
 * upgrader's Completed. Upgrade clears the completion set and starts every upgrader. Each
 * Completed adds its sender to that set under the shared lock, and AllCompleted fires once the set
 * is as large as the upgrader dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.HostLibs
{
    public class MultiTftpUpgrader
    {
        public event EventHandler AllCompleted;

        /// <summary>
        /// Throws KeyNotFoundException for a connection never passed to AddNetwork.
        /// </summary>
        public ITftpUpgrader this[OltCommunication oltComm]
        {
            get
            {
                lock (sync)
                {
                    return upgraders[oltComm];
                }
            }
        }

        /// <summary>
        /// Compares completions with upgraders, so with nothing added (0 &lt; 0) this reports
        /// false.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                lock (sync)
                {
                    return completedUpgraders.Count < upgraders.Count;
                }
            }
        }

        /// <summary>
        /// Read only inside CreateUpgrader, so it must be set before AddNetwork; when true, every
        /// OLT gets a legacy upgrader and the probe is skipped.
        /// </summary>
        public bool PreserveOnuPersMacs { get; set; }

        /// <summary>
        /// Handed to each TftpParallelUpgrader when AddNetwork creates it; upgraders that already
        /// exist keep the old value.
        /// </summary>
        public UInt32 TelbezoPacketSize { get; set; }

        private List<OltCommunication> oltComms = new List<OltCommunication>();

        private Dictionary<OltCommunication, ITftpUpgrader> upgraders =
            new Dictionary<OltCommunication, ITftpUpgrader>();

        /// <summary>
        /// A set, so an upgrader that raises Completed more than once still counts only once.
        /// </summary>
        private HashSet<ITftpUpgrader> completedUpgraders = new HashSet<ITftpUpgrader>();

        private Dictionary<UInt16, FileInfo> firmwareFiles = new Dictionary<UInt16, FileInfo>();

        private readonly object sync = new object();

        public MultiTftpUpgrader(UInt32 size)
        {
            TelbezoPacketSize = size;
            PreserveOnuPersMacs = false;
        }

        /// <summary>
        /// Runs outside the lock, and CreateUpgrader may send a probe request to the OLT before the
        /// upgrader is registered.
        /// </summary>
        public void AddNetwork(OltCommunication oltComm, IEnumerable<TftpDevice> devices)
        {
            oltComms.Add(oltComm);

            ITftpUpgrader upgrader = CreateUpgrader(oltComm);

            upgrader.OltComm = oltComm;
            upgrader.Devices = devices;
            upgrader.FirmwareFileGetter = GetFirmwareFile;
            // The preserver only changes files for sessions of a TftpLegacyUpgrader; for any other
            // upgrader it returns the bytes untouched.
            upgrader.UpgradeFileProcessor = new OnuPersMacPreserver(upgrader).ProcessUpgradeFile;
            upgrader.Completed += SingleUpgraderCompleted;

            upgraders[oltComm] = upgrader;
        }

        public List<OltCommunication> GetAllOlts()
        {
            lock (sync)
            {
                return new List<OltCommunication>(oltComms);
            }
        }

        public void SetFirmwareFile(UInt16 productID, FileInfo firmwareFile)
        {
            lock (sync)
            {
                firmwareFiles[productID] = firmwareFile;
            }
        }

        /// <summary>
        /// Clearing first keeps completions from an earlier run from counting. Monitor locks are
        /// reentrant, so a Completed raised synchronously from Start on this thread can still enter
        /// SingleUpgraderCompleted.
        /// </summary>
        public void Upgrade()
        {
            lock (sync)
            {
                completedUpgraders.Clear();

                foreach (OltCommunication oltComm in oltComms)
                {
                    upgraders[oltComm].Start();
                }
            }
        }

        public void Abort()
        {
            lock (sync)
            {
                foreach (OltCommunication oltComm in oltComms)
                {
                    upgraders[oltComm].Abort();
                }
            }
        }

        /// <summary>
        /// Copies the upgraders under the lock and queries them outside it, so slow status requests
        /// do not block the other members.
        /// </summary>
        public void UpdateAllDeviceStatus()
        {
            List<ITftpUpgrader> upgrds;
            lock (sync)
            {
                upgrds = new List<ITftpUpgrader>(upgraders.Values);
            }

            foreach (ITftpUpgrader upgrader in upgrds)
            {
                upgrader.UpdateAllDeviceStatus();
            }
        }

        protected virtual void OnAllCompleted(EventArgs e)
        {
            if (AllCompleted != null)
            {
                AllCompleted(this, e);
            }
        }

        /// <summary>
        /// Returns null for a product ID with no file set; it reads the dictionary without taking
        /// the lock.
        /// </summary>
        private FileInfo GetFirmwareFile(ushort productID)
        {
            if (firmwareFiles.ContainsKey(productID))
            {
                return firmwareFiles[productID];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Sends an empty packet for session 0 as a capability probe. If no header comes back, or
        /// the OLT answers IdUnknown, the legacy upgrader is used; otherwise the parallel one is
        /// used.
        /// </summary>
        private ITftpUpgrader CreateUpgrader(OltCommunication oltComm)
        {
            if (PreserveOnuPersMacs)
            {
                return new TftpLegacyUpgrader();
            }

            TftpUpgradePacketRequest req = new TftpUpgradePacketRequest(0, new byte[0]);

            TftpUpgradePacketRequest.SendResult res = req.TrySend(oltComm);

            if (res.ReceivedHeader == null || res.ReturnCode == ReturnCodes.IdUnknown)
            {
                return new TftpLegacyUpgrader();
            }
            else
            {
                return new TftpParallelUpgrader(TelbezoPacketSize);
            }
        }

        /// <summary>
        /// AllCompleted runs while the lock is still held, so its handlers execute inside the lock.
        /// </summary>
        private void SingleUpgraderCompleted(object sender, EventArgs e)
        {
            lock (sync)
            {
                completedUpgraders.Add((ITftpUpgrader) sender);

                if (!IsRunning)
                {
                    OnAllCompleted(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Stamps the target ONU's MAC into a hardware-load TKF file, then recomputes the CRC32 and
        /// rewrites the header so the file stays consistent.
        /// </summary>
        private class OnuPersMacPreserver
        {
            /// <summary>
            /// Each offset receives one full copy of the MAC.
            /// </summary>
            private static readonly int[] MacOffsets = new int[] { 0x57, 0x5d };

            public ITftpUpgrader Upgrader { get; private set; }

            public OnuPersMacPreserver(ITftpUpgrader upgrader)
            {
                this.Upgrader = upgrader;
            }

            /// <summary>
            /// Returns the input unchanged unless both a usable ONU MAC and a valid hardware TKF
            /// header are found.
            /// </summary>
            public byte[] ProcessUpgradeFile(byte[] bytes, ushort sessionID)
            {
                MacAddress mac = GetValidMac(sessionID);
                Ixnedex.Utils.Internal.TkfHeader tkf = GetValidHeader(bytes);

                if (mac == null || tkf == null)
                {
                    return bytes;
                }

                // A MemoryStream built on an existing array writes into that same array and cannot
                // grow, so the caller's buffer is changed in place; ToArray then returns a copy.
                MemoryStream workspace = new MemoryStream(bytes);

                using (workspace)
                {
                    BinaryWriter bw = new BigEndianBinaryWriter(workspace);

                    foreach (int offset in MacOffsets)
                    {
                        workspace.Seek(offset, SeekOrigin.Begin);
                        mac.Pack(bw);
                    }

                    // The CRC covers every byte from offset 16 to the end. The MACs are therefore
                    // written before it is computed, and the header is packed afterwards so its
                    // new Crc32 lands outside the hashed range.
                    workspace.Seek(16, SeekOrigin.Begin);
                    tkf.Crc32 = new CRC32(CRC32.MagicIxnedexCrcPoly).ComputeHashAsInt(workspace);

                    workspace.Seek(0, SeekOrigin.Begin);
                    tkf.Pack(bw);

                    return workspace.ToArray();
                }
            }

            /// <summary>
            /// Rejects the file unless the length is strictly greater than offset plus
            /// MacAddress.OctetCount for both offsets. Any exception from TkfHeader.Create also
            /// yields null, so a malformed file passes through unmodified.
            /// </summary>
            private Ixnedex.Utils.Internal.TkfHeader GetValidHeader(byte[] bytes)
            {
                foreach (int offset in MacOffsets)
                {
                    if (offset + MacAddress.OctetCount >= bytes.Length)
                    {
                        return null;
                    }
                }

                try
                {
                    Ixnedex.Utils.Internal.TkfHeader tkf = Ixnedex.Utils.Internal.TkfHeader.Create(bytes);

                    if (tkf == null || tkf.LoadType != Ixnedex.Utils.Internal.TkfLoadType.Hardware)
                    {
                        return null;
                    }
                    else
                    {
                        return tkf;
                    }
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Yields a MAC only for sessions of a TftpLegacyUpgrader that map to an ONU-type
            /// device.
            /// </summary>
            private MacAddress GetValidMac(UInt16 sessionID)
            {
                TftpLegacyUpgrader upgrader = this.Upgrader as TftpLegacyUpgrader;

                if (upgrader == null)
                {
                    return null;
                }

                TftpDevice device = upgrader.GetDeviceForSession(sessionID);

                if (device == null || !device.Type.IsOnu())
                {
                    return null;
                }
                else
                {
                    return device.Mac;
                }
            }
        }
    }
}
