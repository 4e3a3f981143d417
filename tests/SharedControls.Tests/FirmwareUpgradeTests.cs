using System;
using System.IO;
using System.Linq;
using System.Threading;
using Ixnedex.Utils.Internal;
using SharedControls.FirmwareUpgrade;
using Utilities;
using TkfHeader = Ixnedex.Utils.Internal.TkfHeader;
using Xunit;

namespace SharedControls.Tests
{
    public class FirmwareUpgradeTests
    {
        private static string NewTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "h014-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static FileInfo MakeTkf(string path, ushort productID, TkfLoadType loadType, uint crc)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var fs = File.Create(path))
            {
                new TkfHeader { ProductID = productID, LoadType = loadType, Crc32 = crc, Length = 4 }.PackAutoEndian(fs);
                fs.Write(new byte[] { 1, 2, 3, 4 }, 0, 4);
            }
            return new FileInfo(path);
        }

        private static HostNetworkMap MakeNetwork(out NetworkMapOlt olt, out NetworkMapOnu onu)
        {
            olt = new NetworkMapOlt { Mac = new MacAddress("0000-0000-0100"), ProductID = 0x3721, LoadInfo = new NetworkMapLoadInfo { App0Crc = 0x1111 } };
            var epon = new NetworkMapEpon(olt);
            olt.Epons.Add(epon);
            onu = new NetworkMapOnu(epon) { Mac = new MacAddress("0000-0000-0220"), ProductID = 0x3713, LoadInfo = new NetworkMapLoadInfo() };
            epon.Onus.Add(onu);
            return new HostNetworkMap(null, olt);
        }

        [Fact]
        public void PendingStatusComesFromTheChosenFirmwareFiles()
        {
            NetworkMapOlt olt;
            NetworkMapOnu onu;
            var data = new FirmwareUpgradeData { NetworkMap = MakeNetwork(out olt, out onu) };
            string dir = NewTempDir();

            // OLTs and ONUs are the devices; product IDs come once each, sorted.
            Assert.Equal(new NetworkMapDevice[] { olt, onu }, data.GetAllDevices().ToArray());
            Assert.Equal(new ushort[] { 0x3713, 0x3721 }, data.GetAllProductIDs().ToArray());

            var status = data.GetAllDeviceStatus();
            Assert.Equal(FirmwareUpgradeData.DeviceStatusProcess.WillNotUpgrade, status.GetStatus(onu).Process);

            data.SetFirmwareFile(0x3721, MakeTkf(Path.Combine(dir, "olt.tkf"), 0x3721, TkfLoadType.App, 0x1111));
            data.SetFirmwareFile(0x3713, MakeTkf(Path.Combine(dir, "onu.tkf"), 0x3714, TkfLoadType.App, 0x2222));
            Assert.Equal("Upgrade Unneccessary: CRCs Match", status.GetStatus(olt).StatusString);
            Assert.Equal("Warning: Product ID Mismatch", status.GetStatus(onu).StatusString);

            data.SetFirmwareFile(0x3713, MakeTkf(Path.Combine(dir, "onu2.tkf"), 0x3713, TkfLoadType.App, 0x2222));
            Assert.Equal(FirmwareUpgradeData.DeviceStatusProcess.WillUpgrade, status.GetStatus(onu).Process);
            Assert.False(data.IsUpgrading);
        }

        [Fact]
        public void ReleaseCatalogueListsVersionsAndPicksTheApplicationFile()
        {
            string root = NewTempDir();
            string version = Path.Combine(root, "E-Release", "V0102");
            MakeTkf(Path.Combine(version, "tk3721", "boot_3721.tkf"), 0x3721, TkfLoadType.Boot, 1);
            MakeTkf(Path.Combine(version, "tk3721", "firmware", "olt_3721_APP.tkf"), 0x3721, TkfLoadType.App, 2);
            Directory.CreateDirectory(Path.Combine(root, "E-Release", "archive"));

            IxnedexFirmwareFileGetter.BaseRoot = root;
            var getter = new IxnedexFirmwareFileGetter();
            var category = getter.GetCategories().First();
            Assert.Equal("E-Release", category.Name);
            var versions = category.GetVersions().ToList();
            Assert.Equal(new[] { "V0102" }, versions.Select(v => v.Name));
            Assert.Equal("olt_3721_APP.tkf", versions[0].GetProduct(0x3721).GetDefaultFile().Name);
            Assert.Null(versions[0].GetProduct(0x3713).GetDefaultFile());
        }

        [Fact]
        public void UpgradesTheOltOfTheStandInWithTheChosenFile()
        {
            using (var standIn = new StandInOlt())
            {
                var olt = new NetworkMapOlt { Mac = new MacAddress("0200-0000-0100"), ProductID = 0x3723, LoadInfo = new NetworkMapLoadInfo() };
                var data = new FirmwareUpgradeData { NetworkMap = new HostNetworkMap(standIn.Comm, olt) };
                string file = Path.Combine(NewTempDir(), "olt.tkf");
                data.SetFirmwareFile(0x3723, MakeTkf(file, 0x3723, TkfLoadType.App, 0x1234));
                using (var done = new ManualResetEvent(false))
                {
                    data.UpgradeComplete += (s, e) => done.Set();
                    data.StartUpgrade();
                    Assert.True(done.WaitOne(60000));
                }

                Assert.False(data.IsUpgrading);
                var status = data.GetAllDeviceStatus().GetStatus(olt);
                Assert.Equal(FirmwareUpgradeData.DeviceStatusProcess.UpgradeSucceeded, status.Process);
                Assert.Equal("Upgrade Successful", status.StatusString);
            }
        }

        [Fact]
        public void ControlListsTheNetworkDevicesWithTheirStatus()
        {
            NetworkMapOlt olt;
            NetworkMapOnu onu;
            using (var form = new System.Windows.Forms.Form())
            using (var ctrl = new FirmwareUpgradeControl { Dock = System.Windows.Forms.DockStyle.Fill })
            {
                form.Controls.Add(ctrl);
                form.Show();
                ctrl.NetworkMap = MakeNetwork(out olt, out onu);

                var grid = ControlsTests.AllControls(ctrl).OfType<SourceGrid.Grid>().First(g => g.ColumnsCount == 5);
                // A header row, then the OLT and its ONU (the EPON has no row of its own).
                Assert.Equal(3, grid.RowsCount);
                Assert.Same(olt, grid.Rows[1].Tag);
                Assert.Same(onu, grid.Rows[2].Tag);
                Assert.Equal("No Firmware Selected -- Will Not Upgrade", new SourceGrid.CellContext(grid, new SourceGrid.Position(2, 4), grid[2, 4]).Value);
            }
        }
    }
}
