using System;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.PcHostGui.Plugin;
using OltCommunicationLib;
using SourceGrid;
using Utilities;
using Xunit;

namespace OpticalMonitoringChartPlugin.Tests
{
    /// <summary>
    /// The stand-in's OltStandIn.ini: ONU 02:00:00:00:10:00 (links :10:01, :10:02) and
    /// 02:00:00:00:20:00 (link :20:01) on EPON 0, 02:00:00:00:30:00 (link :30:01) on EPON 1.
    /// </summary>
    public class PluginTests
    {
        private static string Mac(string hex)
        {
            return new MacAddress(hex).ToString();
        }

        private static string Cell(GridVirtual grid, int row, int col)
        {
            return (string)new CellContext(grid, new Position(row, col), grid.GetCell(row, col)).Value;
        }

        private static int Count(StandInOlt olt, string message)
        {
            // The stand-in's lines reach the test a moment after its answers: let them settle.
            for (int i = 0, seen = -1; i < 25 && seen != olt.Lines.Count; i++)
            {
                seen = olt.Lines.Count;
                System.Threading.Thread.Sleep(200);
            }
            return olt.Lines.Count(l => l.StartsWith("<- " + message + " "));
        }

        [Fact]
        public void PluginHost_FindsThePluginWhichOpensAWindowWithARowPerOnuAndLink()
        {
            using (var olt = new StandInOlt())
            using (var host = new Form { IsMdiContainer = true })
            {
                // PluginHost looks in 'plugins' beside the running program; here that is the SDK's
                // test host, so it is pointed at the folder beside the tests that the build fills.
                typeof(PcHostGui.PluginHost).GetField("PluginFolderPath", BindingFlags.NonPublic | BindingFlags.Static)
                    .SetValue(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugins"));
                PcHostGui.Settings.Init();
                var session = new PcHostGui.Session(new NamedConnectionInfo(olt.NewConnectionInfo(), "stand-in"));
                session.Connect();
                try
                {
                    host.Show();
                    IPlugin plugin = Assert.Single(PcHostGui.PluginHost.GetAllPlugins());
                    Assert.Equal("Optical Power Monitoring Demo", plugin.Name);
                    plugin.OnOpen(host, new PcHostGui.PluginConnectionData(new[] { session }, null));
                    plugin.OnOpen(host, new PcHostGui.PluginConnectionData(new[] { session }, null));

                    Form window = Assert.Single(host.MdiChildren);
                    Assert.True(plugin.IsOpen);
                    Assert.Equal("Optical Monitoring Demo", window.Text);
                    GridVirtual grid = window.Controls.Find("pnlGrid", true).Single().Controls.OfType<GridVirtual>().Single();

                    // Header, then each ONU followed by its links, EPON 0 before EPON 1.
                    Assert.Equal(1 + 3 + 4, grid.Rows.Count);
                    Assert.Equal("MAC Address", Cell(grid, 0, 1));
                    Assert.Equal(new[] { "0", Mac("020000001000") }, new[] { Cell(grid, 1, 0), Cell(grid, 1, 1) });
                    Assert.Equal(string.Format("{0:F2} km", 16 * 0.0016M), Cell(grid, 1, 2));
                    Assert.Equal("", Cell(grid, 1, 6));
                    Assert.Equal(new[] { "", Mac("020000001001") }, new[] { Cell(grid, 2, 0), Cell(grid, 2, 1) });
                    Assert.Equal(Mac("020000001002"), Cell(grid, 3, 1));
                    Assert.Equal(new[] { "1", Mac("020000002000") }, new[] { Cell(grid, 4, 0), Cell(grid, 4, 1) });
                    Assert.Equal(new[] { "0", Mac("020000003000") }, new[] { Cell(grid, 6, 0), Cell(grid, 6, 1) });
                    Assert.Equal(Mac("020000003001"), Cell(grid, 7, 1));

                    window.Close();
                    Assert.False(plugin.IsOpen);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        [Fact]
        public void Repopulate_InstallsOneCountingRulePerLinkAndRescanReusesIt()
        {
            using (var olt = new StandInOlt())
            {
                var network = new Network();
                network.Repopulate(olt.Comm, true);
                Assert.Equal(4, Count(olt, "SetOltPortLinkRules"));

                LinkEntry link = network.Olt.GetAllOnus().First().Links.First();
                var rules = new GetOltPortLinkRulesRequest(new TaggedOltLinkLabel(link.Mac)).Send(olt.Comm).Response.Param.Rules;
                OltRuleEntry rule = Assert.Single(rules);
                var action = Assert.IsType<OltRuleActionIncrementStat>(Assert.Single(rule.Actions));
                Assert.True(action.StatisticNumber >= 100);
                Assert.Equal(action.StatisticNumber, Global.GetLueStatForLink(link.Mac));

                // The rules are read back: no link gets a second one.
                network.Repopulate(olt.Comm, false);
                Assert.Equal(4, Count(olt, "SetOltPortLinkRules"));
                Assert.Equal(3, network.Olt.GetAllOnus().Count());
            }
        }

        [Fact]
        public void ClearStats_SendsOnlyForTheUnitsTheFlagSelects()
        {
            using (var olt = new StandInOlt())
            {
                var network = new Network();
                network.Repopulate(olt.Comm, true);
                int before = Count(olt, "GetStatistics");

                // ONU-side link TX frames: one clearing get per link, none for ports or ONUs.
                network.ClearStats(olt.Comm, ClearableStats.LinkTxFrames);
                Assert.Equal(before + 4, Count(olt, "GetStatistics"));
            }
        }

        [Fact]
        public void SendLaserOff_SendsShutdownOnuLaserRequest()
        {
            using (var olt = new StandInOlt())
            {
                var network = new Network();
                network.Repopulate(olt.Comm, true);

                network.Olt.GetAllOnus().First().SendLaserOff(olt.Comm, TimeSpan.FromSeconds(30));
                Assert.Equal(1, Count(olt, "ShutdownOnuLaser"));
                Assert.EndsWith(": Ok", olt.Lines.Single(l => l.StartsWith("<- ShutdownOnuLaser ")));
            }
        }

        [Fact]
        public void RefreshStats_GivesDbmFromTenthsOfMicrowattsAndFlagsChangedAndBadLinks()
        {
            using (var olt = new StandInOlt())
            using (var stats = new StatsOlt())
            {
                var network = new Network();
                network.Repopulate(olt.Comm, true);
                OnuEntry onu = network.Olt.GetAllOnus().First();
                LinkEntry link = onu.Links.First();

                // 10000 tenths of a microwatt = 1 mW = 0 dBm; the first reading is the baseline.
                stats.Value = 10000;
                network.RefreshStats(stats.Comm, true);
                Assert.Equal(0M, onu.RxPowerInitialDbm);
                Assert.Equal(0M, link.OltRxPowerCurrentDbm);
                Assert.Equal(10000UL, link.TxFrames);
                Assert.False(onu.RxPowerHasChangedALot);

                // 100 = 10 uW = -20 dBm: more than LargeChangeDbm (5) from the baseline, which stays.
                stats.Value = 100;
                network.RefreshStats(stats.Comm, false);
                Assert.Equal(-20M, Math.Round(onu.RxPowerCurrentDbm.Value, 6));
                Assert.Equal(0M, onu.RxPowerInitialDbm);
                Assert.True(onu.RxPowerHasChangedALot);
                Assert.True(link.RxPowerHasChangedALot);
                // The link's power equals the ports' idle power (within BadOnuDiffDbm): a bad link.
                Assert.True(network.IsLinkABadGuy(link));
            }
        }
    }
}
