using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.PcHostGui.Plugin;
using OltCommunicationLib;
using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;
using Xunit;
using Alarm = Ixnedex.Host.Messages.Tip.Structures.Alarm;

namespace PcHostGui.Tests
{
    /// <summary>
    /// A plugin as PluginHost finds it in the plugins folder; it keeps what the program hands it.
    /// </summary>
    public class RecordingPlugin : IPlugin
    {
        public static IConnectionData Opened;

        public string Name { get { return "Recording"; } }
        public string Description { get { return "Test plugin"; } }
        public bool IsOpen { get { return Opened != null; } }
        public IEnumerable<IPluginSetting> Settings { get { return new IPluginSetting[0]; } }

        public void OnOpen(Form parentForm, IConnectionData data)
        {
            Opened = data;
        }

        public void OnConnectionDataChanged(IConnectionData data)
        {
            Opened = data;
        }
    }

    public class ProgramJobTests
    {
        private static Session Connect(StandInOlt standIn)
        {
            Program.Init();
            var session = new Session(standIn.ConnectionInfo);
            session.Connect();
            Assert.True(StandInOlt.PumpUntil(() => session.Olt.GetAllLinks().Count == 4));
            return session;
        }

        [Fact]
        public void SettingsDialogSavesSettingsIniAndTheNextStartReadsIt()
        {
            StandInOlt.WriteSettings("127.0.0.1:14114:127.0.0.1:14113|127.0.0.1:8000|1:9600|0|none");
            Program.Init();
            bool before = Settings.Current.ShowLegacyFeatures;

            using (var form = new MainForm())
            using (var dialog = new SettingsDialog())
            {
                dialog.Show();
                var check = (CheckBox)dialog.Controls.Find("chkShowLegacyFeatures", true).Single();
                check.Checked = !before;
                ((Button)dialog.Controls.Find("btnOK", true).Single()).PerformClick();
                form.ApplySettings();
            }

            Program.Init();
            Assert.Equal(!before, Settings.Current.ShowLegacyFeatures);
            Assert.Contains("ShowLegacyFeatures=" + !before, File.ReadAllText(StandInOlt.SettingsPath));
        }

        [Fact]
        public void AnAutonomousGpioChangeIsLogged()
        {
            using (var standIn = new StandInOlt())
            {
                Session session = Connect(standIn);
                try
                {
                    // As the OLT sends it: header (no return code below ID 0x8010), then the body.
                    byte[] body = new OltGpioChangeAlertMessage { Port = 3, State = true }.Pack();
                    var header = new MessageHeader { MessageID = 0x8004, CorrelationTag = 0 };
                    header.MessageLength = (ushort)(body.Length + header.GetHeaderSize() - 4);
                    session.Connection.SpoofMessage(header.Pack().Concat(body).ToArray());

                    EventLog<GpioChangeLogEntry> log = session.StateManager.Logs.GpioChangeLog;
                    Assert.True(StandInOlt.PumpUntil(() => log.GetAllEntries().Count == 1, 10));
                    Assert.Equal(3, log.GetAllEntries()[0].GpioPort);
                    Assert.True(log.GetAllEntries()[0].Value);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        [Fact]
        public void TheOnuPacketLossPresetAsksForTheOnusEponCountersAndItsUniQueues()
        {
            using (var standIn = new StandInOlt())
            {
                Session session = Connect(standIn);
                try
                {
                    var onu = session.Olt.GetAllOnus().First();
                    // One queue on the first user port.
                    Assert.True(onu.QueueConfig.Revert());
                    onu.QueueConfig.Ports.Clear();
                    onu.QueueConfig.Ports.Add(new PcHostGui.Templates.ONU_Templates.OnuQueueConfigTemplate.Entry(new byte[] { 8 }));
                    Assert.True(onu.QueueConfig.Apply());
                    var preset = new PcHostGui.CustomStats.OnuPacketLossDebugSystemPreset();
                    // As the ONU selection dialog leaves it when confirmed.
                    preset.GetType().GetProperty("Onus").SetValue(preset, new List<PcHostGui.Templates.ONU_Templates.OnuTemplate> { onu });
                    var categories = ((IEnumerable<PcHostGui.CustomStats.StatCategory>)preset.GetType().GetMethod("GetCategories",
                        System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(preset, null)).ToList();

                    Assert.Contains(categories, c => c.Selection.Group == StatisticGroup.OnuEponRx);
                    Assert.Contains(categories, c => c.Selection.Group == StatisticGroup.OnuEponTx);
                    Assert.Equal(onu.UserPorts.Count, categories.Count(c => c.Selection.Group == StatisticGroup.UniRx));
                    var queue = categories.Single(c => c.Selection.Label.Type == TaggedLabelType.OnuPortQueue);
                    Assert.Equal(onu.UserPorts[0].RawPortNum, queue.Selection.Label.PortLabel.GetOnuAbsolutePortNumber(onu.Olt.Context));
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        [Fact]
        public void AnAlarmTheOltReportsIsActiveUntilItIsCleared()
        {
            using (var standIn = new StandInOlt())
            {
                Session session = Connect(standIn);
                try
                {
                    standIn.Command("alarm LossOfSignal 1 set");
                    Assert.True(StandInOlt.PumpUntil(() => session.StateManager.GetAllActiveAlarms().Count == 1, 10));
                    var active = session.StateManager.GetAllActiveAlarms()[0];
                    Assert.Equal(Alarm.LossOfSignal, active.Second);
                    Assert.Equal(TaggedLabelType.OltPort, active.First.Type);
                    Assert.Equal(1, active.First.PortNumber);

                    standIn.Command("alarm LossOfSignal 1 clear");
                    Assert.True(StandInOlt.PumpUntil(() => session.StateManager.GetAllActiveAlarms().Count == 0, 10));
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        [Fact]
        public void ProtectionSwitchingGroupsAreSavedAndLoadedAgain()
        {
            using (var standIn = new StandInOlt())
            {
                Session session = Connect(standIn);
                try
                {
                    var group = new ProtectionSwitchingGroup(ProtectionSwitchingType.TypeA, session, null);
                    group.HoldoverInterval = TimeSpan.FromSeconds(5);
                    group.SetSessionAStaticLinkRegistration();
                    ProtectionSwitchingControl.AddProtectionSwitchingGroup(group);
                    ProtectionSwitchingControl.SaveToFile();

                    ProtectionSwitchingControl.DeleteProtectionSwitchingGroup(group);
                    Assert.Empty(ProtectionSwitchingControl.GetGroups());

                    ProtectionSwitchingControl.LoadFromFile(new[] { session });
                    ProtectionSwitchingGroup loaded = ProtectionSwitchingControl.GetGroups().Single();
                    Assert.Same(session, loaded.SessionA);
                    Assert.Equal(ProtectionSwitchingType.TypeA, loaded.Type);
                    Assert.Equal(TimeSpan.FromSeconds(5), loaded.HoldoverInterval);
                    Assert.True(loaded.IsSessionAStaticLinkRegistrationSet);

                    // A Loss-Of-Signal alarm (no reports on the EPON port) from the OLT switches that PON.
                    int switched = -1;
                    loaded.Switched += (s, e) => switched = e.PonIndex;
                    standIn.Command("alarm NoReportsOnEponPort 0 set");
                    Assert.True(StandInOlt.PumpUntil(() => switched == 0, 10));
                    ProtectionSwitchingControl.DeleteProtectionSwitchingGroup(loaded);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        [Fact]
        public void AMessageBufferSavedOpensAgain()
        {
            string file = Path.Combine(Path.GetTempPath(), "h010-buffer-" + Guid.NewGuid() + ".plb");
            try
            {
                var saved = new MessageBuffer();
                saved.Entries.Add(new MessageBufferEntry(MessagePacker.PackRequest(new GetOltInformationRequest(), 7)) { Response = MessagePacker.PackResponse(new GetOltInformationResponse(), 7, ReturnCodes.Ok, null) });
                saved.SavePlb(file);

                var opened = new MessageBuffer();
                opened.LoadPlb(file);

                Assert.Equal(saved.Entries[0].Request, opened.Entries.Single().Request);
                Assert.Equal(saved.Entries[0].Response, opened.Entries[0].Response);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ADeviceProfileExportedThenImportedRestoresTheSettings()
        {
            Program.Init();
            var olt = new OltTemplate();
            olt.LegacyL3Config.MaxLearnedIps = 42;
            olt.LegacyL3Config.DhcpMaxLeaseTime = 3600;
            string file = Path.Combine(Path.GetTempPath(), "h010-profile-" + Guid.NewGuid() + ".xml");
            try
            {
                var profile = new ImportExportProfile();
                profile.LoadAllFromDevice(olt);
                List<DeviceTemplate> saved = ImportExportEngine.Export(olt, profile, file);
                Assert.Contains(olt.LegacyL3Config, saved);

                var other = new OltTemplate();
                List<DeviceTemplate> loaded = ImportExportEngine.Import(other, profile, file);

                Assert.Contains(other.LegacyL3Config, loaded);
                Assert.Equal(42, other.LegacyL3Config.MaxLearnedIps);
                Assert.Equal(3600u, other.LegacyL3Config.DhcpMaxLeaseTime);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void APluginInThePluginsFolderIsOpenedWithTheConnections()
        {
            // PluginHost looks in 'plugins' beside the running program, which here is the test
            // host of the SDK: the tests' own folder is used instead.
            string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugins");
            typeof(PluginHost).GetField("PluginFolderPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .SetValue(null, plugins);
            Directory.CreateDirectory(plugins);
            string copy = Path.Combine(plugins, "RecordingPlugin.dll");
            File.Copy(typeof(RecordingPlugin).Assembly.Location, copy, true);
            try
            {
                using (var standIn = new StandInOlt())
                {
                    Program.Init();
                    using (var form = new MainForm())
                    {
                        form.Show();
                        Assert.True(StandInOlt.PumpUntil(() => form.Sessions[0].Connected));
                        IPlugin plugin = PluginHost.GetAllPlugins().Single(p => p.Name == "Recording");

                        form.OpenPlugin(plugin);

                        IOltConnection connection = RecordingPlugin.Opened.OltConnections.Single();
                        Assert.Equal(standIn.ConnectionInfo, connection.Info);
                        Assert.True(connection.Connected);
                        Assert.Same(form.Sessions[0].Connection.Comm, connection.OltComm);
                        Assert.False(connection.Data.IsOltStandby);
                    }
                }
            }
            finally
            {
                File.Delete(copy);
            }
        }

        [Fact]
        public void AGroupWithoutAStandbyOltIsPreProvisionedWhileLinksAreEnabledOnDiscovery()
        {
            using (var standIn = new StandInOlt())
            {
                Session session = Connect(standIn);
                bool enableLinks = Settings.Current.EnableLinkOnDiscovery;
                Settings.Current.EnableLinkOnDiscovery = true;
                try
                {
                    var group = new ProtectionSwitchingGroup(ProtectionSwitchingType.TypeA, session, null);
                    group.PerformLinkPreProvisioning();
                    Assert.True(group.IsSessionAStaticLinkRegistrationSet);
                    group.Dispose();
                }
                finally
                {
                    Settings.Current.EnableLinkOnDiscovery = enableLinks;
                    session.Disconnect();
                }
            }
        }
    }
}
