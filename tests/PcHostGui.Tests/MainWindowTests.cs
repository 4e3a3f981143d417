using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using PcHostGui.Panels.ONU_Panels;
using PcHostGui.Panels.ONU_Panels.TELBEZO;
using PcHostGui.Templates;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.ONU_Templates;
using PcHostGui.Templates.ONU_Templates.TELBEZO;
using Utilities;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PcHostGui.Tests
{
    /// <summary>
    /// The program as Main starts it, against the OLT stand-in.
    /// </summary>
    public class MainWindowTests
    {
        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in AllNodes(node.Nodes))
                    yield return child;
            }
        }

        private static MainForm StartMainWindow()
        {
            Program.Init();
            var form = new MainForm();
            form.Show();
            Assert.True(StandInOlt.PumpUntil(() =>
                AllNodes(form.DeviceTree.Nodes).Count(n => n.Tag is LinkTemplate) == 4));
            return form;
        }

        [Fact]
        public void StartConnectsShowsTheNetworkAndOpensTheSelectedOnu()
        {
            using (new StandInOlt())
            using (MainForm form = StartMainWindow())
            {
                var nodes = AllNodes(form.DeviceTree.Nodes).ToList();
                Assert.Single(nodes, n => n.Tag is OltTemplate);
                Assert.Equal(4, nodes.Count(n => n.Tag is OltPortTemplate));
                Assert.Equal(3, nodes.Count(n => n.Tag is OnuTemplate));
                TreeNode onuNode = nodes.Single(n => n.Tag is OnuTemplate &&
                    ((OnuTemplate)n.Tag).Mac.Equals(MacAddress.Parse("02:00:00:00:10:00")));
                Assert.Equal(2, onuNode.Nodes.Cast<TreeNode>().Count(n => n.Tag is LinkTemplate));
                Assert.Contains("registered", form.ConsoleText);

                form.DeviceTree.SelectedNode = onuNode;
                StandInOlt.PumpUntil(() => form.MdiChildren.Length > 0, 5);

                DeviceForm device = form.MdiChildren.OfType<DeviceForm>().Single();
                var onu = (OnuTemplate)onuNode.Tag;
                Assert.Same(onu, device.Device);
                device.SelectSetting(onu.IxnedexHardware);
                Assert.IsType<OnuMdioPanel>(device.ActivePanel);
                Assert.Same(form.Sessions[0].StateManager, device.ActivePanel.StateManager);
            }
        }

        #region ONU panels: what they show and what is entered in them

        /// <summary>Builds the panel as a device window does and puts it on the shown host.</summary>
        private static T AddPanel<T>(Form host, T panel) where T : PcHostGui.Panels.TemplatedControl
        {
            panel.FinishConstruction();
            host.Controls.Add(panel);
            return panel;
        }

        private static Control Find(Control panel, string name)
        {
            return panel.Controls.Find(name, true).Single();
        }

        [Fact]
        public void OnuPanelsKeepTheStoredValuesTheyShow()
        {
            using (new StandInOlt())
            using (MainForm form = StartMainWindow())
            using (var host = new Form())
            {
                host.Show();
                OnuTemplate onu = AllNodes(form.DeviceTree.Nodes).Select(n => n.Tag).OfType<OnuTemplate>().First();

                var group = new TelbezoOnuPortMulticastGroup { Type = TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndSa };
                onu.TelbezoMulticastGroups.Groups.Add(group);
                AddPanel(host, new OnuTelbezoMulticastGroupsPanel(onu.TelbezoMulticastGroups));
                Assert.Equal(TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndSa, group.Type);

                var manage = AddPanel(host, new OnuTelbezoMxUManageGlobalParamPanel(onu.TelbezoMxUGlbParm));
                onu.TelbezoMxUGlbParm.DataCVlan = 2000;
                onu.TelbezoMxUGlbParm.DataSVlan = 3000;
                manage.RevertWidgets();
                Assert.Equal(2000, onu.TelbezoMxUGlbParm.DataCVlan);
                Assert.Equal(3000, onu.TelbezoMxUGlbParm.DataSVlan);

                var voip = AddPanel(host, new OnuTelbezoVoipGlobalParamsConfigPanel(onu.TelbezoIadGblParam));
                onu.TelbezoIadGblParam.VoiceCVlan = 2000;
                onu.TelbezoIadGblParam.VoiceSVlan = 3000;
                voip.RevertWidgets();
                Assert.Equal(2000, onu.TelbezoIadGblParam.VoiceCVlan);
                Assert.Equal(3000, onu.TelbezoIadGblParam.VoiceSVlan);
            }
        }

        [Fact]
        public void WhatIsEnteredInOnuPanelsReachesTheTemplate()
        {
            using (new StandInOlt())
            using (MainForm form = StartMainWindow())
            using (var host = new Form())
            {
                host.Show();
                OnuTemplate onu = AllNodes(form.DeviceTree.Nodes).Select(n => n.Tag).OfType<OnuTemplate>().First();

                var h248 = AddPanel(host, new OnuTelbezoVoipH248ParamConfigPanel(onu.TelbezoH248Param));
                var count = (SharedControls.SpinnerWithUnits)Find(h248, "spinHeartbeatCount");
                count.Value = count.Maximum;
                Assert.Equal(count.Maximum, onu.TelbezoH248Param.HeartbeatCount);

                var rtp = AddPanel(host, new OnuTelbezoVoipH248RtpTidConfigPanel(onu.TelbezoH248RtpTidParam));
                var tids = (SharedControls.SpinnerWithUnits)Find(rtp, "spinRtpTidNum");
                var digits = (SharedControls.SpinnerWithUnits)Find(rtp, "spinRtpTidDigitLen");
                tids.Value = tids.Maximum;
                digits.Value = digits.Maximum;
                Assert.Equal(tids.Maximum, onu.TelbezoH248RtpTidParam.NumRtpTids);
                Assert.Equal(digits.Maximum, onu.TelbezoH248RtpTidParam.RtpTidDigitLen);

                var sip = AddPanel(host, new OnuTelbezoVoipSipParamConfigPanel(onu.OnuTelbezoVoipSip));
                var interval = (SharedControls.SpinnerWithUnits)Find(sip, "spinSipRegIntervalSIP");
                interval.Value = interval.Maximum;
                ((SharedControls.SpinnerWithUnits)Find(sip, "spinHeartbeatCycle")).Value = 30;
                Assert.Equal(uint.MaxValue, onu.OnuTelbezoVoipSip.SipRegInterval);
                Assert.Equal(30, onu.OnuTelbezoVoipSip.HeartbeatCycle);

                var voip = AddPanel(host, new OnuTelbezoVoipGlobalParamsConfigPanel(onu.TelbezoIadGblParam));
                Find(voip, "textPppoeUserName").Text = "alice";
                Find(voip, "textPppoePassword").Text = "secret";
                ((ComboBox)Find(voip, "comboPppoeMode")).SelectedIndex = 2;
                Assert.Equal("alice", onu.TelbezoIadGblParam.PppoeUserName);
                Assert.Equal("secret", onu.TelbezoIadGblParam.PppoePassword);
                Assert.Equal("Pap", onu.TelbezoIadGblParam.PppoeMode.ToString());

                var snooping = AddPanel(host, new OnuMulticastSnoopingParamsPanel(onu.MulticastSnoopingParams));
                onu.MulticastSnoopingParams.RobustnessCount = 13;
                Assert.ThrowsAny<Exception>(() => snooping.RevertWidgets());
                var fastLeave = (CheckBox)Find(snooping, "chkFastLeave");
                fastLeave.Checked = !fastLeave.Checked;
                Assert.Equal(fastLeave.Checked, onu.MulticastSnoopingParams.FastLeaveEnabled);

                var i2c = AddPanel(host, new OnuI2CPanel(onu.I2C));
                Find(i2c, "ValidatedTextBoxIntAddr").Text = "ABC";
                object address = typeof(OnuI2CPanel).GetMethod("GetInternalAddress",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(i2c, null);
                Assert.Equal(new byte[] { 0x0A, 0xBC }, (List<byte>)address);
            }
        }

        [Fact]
        public void TypingInALinkDhcpPanelWithoutItsSettingOnlyShowsTheStatus()
        {
            using (var panel = new PcHostGui.Panels.Link_Panels.LinkDhcpPanel())
            {
                Find(panel, "ByteStringBoxMain").Text = "0102";
                Assert.Equal("Enabled", Find(panel, "LabelStatus").Text);
            }
        }

        #endregion

        [Fact]
        public void AChangeInAPanelReachesTheOlt()
        {
            using (new StandInOlt())
            using (MainForm form = StartMainWindow())
            {
                Settings.Current.ShowLegacyFeatures = true;
                OltTemplate olt = form.Sessions[0].Olt;
                DeviceForm device = form.OpenDevice(form.Sessions[0], olt);
                device.SelectSetting(olt.LegacyL3Config);
                var spinner = (SharedControls.SpinnerWithUnits)device.ActivePanel.Controls.Find("SpinnerMaxIps", true).Single();

                spinner.Value = 77;
                device.Apply();

                olt.LegacyL3Config.MaxLearnedIps = 1;
                Assert.True(olt.LegacyL3Config.Revert());
                Assert.Equal(77, olt.LegacyL3Config.MaxLearnedIps);
            }
        }

        [Fact]
        public void TheLargestAlarmSoakTimeReachesTheOlt()
        {
            using (new StandInOlt())
            using (MainForm form = StartMainWindow())
            {
                OltTemplate olt = form.Sessions[0].Olt;
                DeviceForm device = form.OpenDevice(form.Sessions[0], olt);
                device.SelectSetting(olt.AlarmSoakTimes);
                var spinner = (SharedControls.SpinnerWithUnits)device.ActivePanel.Controls.Find("SpinnerSet", true).Single();

                spinner.Value = spinner.Maximum;
                device.Apply();
                spinner.Value = 1;
                device.Revert();

                Assert.True(StandInOlt.PumpUntil(() => spinner.Value == spinner.Maximum, 5));
            }
        }

        [Fact]
        public void APanelShowsWhatRevertReadsFromTheOlt()
        {
            using (new StandInOlt())
            using (MainForm form = StartMainWindow())
            {
                Settings.Current.ShowLegacyFeatures = true;
                OltTemplate olt = form.Sessions[0].Olt;
                olt.LegacyL3Config.MaxLearnedIps = 55;
                Assert.True(olt.LegacyL3Config.Apply());
                DeviceForm device = form.OpenDevice(form.Sessions[0], olt);
                device.SelectSetting(olt.LegacyL3Config);
                var spinner = (SharedControls.SpinnerWithUnits)device.ActivePanel.Controls.Find("SpinnerMaxIps", true).Single();

                spinner.Value = 3;
                device.Revert();

                Assert.True(StandInOlt.PumpUntil(() => spinner.Value == 55, 5));
            }
        }

        #region OLT panels

        [Fact]
        public void ADropDownWeightsPanelShowsTheOltsWeightsWhenOpenedAndReopened()
        {
            using (new StandInOlt())
            using (MainForm form = StartMainWindow())
            {
                OltPortTemplate port = form.Sessions[0].Olt.Ports[0];
                // Stored on the OLT through a copy, so the port's own setting is still unread.
                var onOlt = (OltDropDownWeightsTemplate)port.DropDownEgress.Clone();
                onOlt.Weights = new List<ushort> { 7, 7, 7, 7, 7, 7, 7 };
                Assert.True(onOlt.Apply());

                for (int open = 0; open < 2; open++)
                {
                    DeviceForm device = form.OpenDevice(form.Sessions[0], port);
                    device.SelectSetting(port.DropDownEgress);
                    var spinner = (SharedControls.SpinnerWithUnits)device.ActivePanel.Controls.Find("spinDd1", true).Single();

                    Assert.True(StandInOlt.PumpUntil(() => spinner.Value == 7, 5), "open " + open);
                    device.Close();
                }
            }
        }

        [Fact]
        public void TheMiscOptionsChosenInTheSwitchingPanelReachTheOlt()
        {
            using (new StandInOlt())
            using (MainForm form = StartMainWindow())
            {
                OltTemplate olt = form.Sessions[0].Olt;
                DeviceForm device = form.OpenDevice(form.Sessions[0], olt);
                device.SelectSetting(olt.SwitchingParams);
                var options = (SharedControls.EnumBitmapLinkEditor)device.ActivePanel.Controls.Find("lnkMiscOpts", true).Single();

                options.Value = OltSwitchingMiscOptions.UseBinaryStandbyRam;
                device.Apply();

                olt.SwitchingParams.MiscOptions = OltSwitchingMiscOptions.None;
                Assert.True(olt.SwitchingParams.Revert());
                Assert.Equal(OltSwitchingMiscOptions.UseBinaryStandbyRam, olt.SwitchingParams.MiscOptions);
            }
        }

        [Fact]
        public void AFieldSetIntoAnEmptyFieldEditorKeepsItsWordOffsetAndWidth()
        {
            using (var editor = new PcHostGui.Panels.OLT_Panels.OltFieldsControl())
            {
                editor.DWord = 1;
                editor.BitOffset = 16;
                editor.BitWidth = 8;

                Assert.Equal(new[] { 1, 16, 8 }, new[] { editor.DWord, editor.BitOffset, editor.BitWidth });
            }
        }

        #endregion

        [Fact]
        public void ProtectionSwitchingGroupsAreLoadedOnceTheOltIsDiscovered()
        {
            using (var standIn = new StandInOlt())
            {
                System.IO.File.WriteAllText(System.IO.Path.Combine(FileFinder.ExecutablePath.DirectoryName, "PcHostGuiPSConfig.conf"),
                    "<Groups><Group Type=\"TypeA\" IsCdsrRunning=\"False\" IsProvisioningReflected=\"False\" StaticRegOptions=\"None\" HoldoverFlags=\"None\" HoldoverInterval=\"00:00:01\">" +
                    "<SessionA ConnectionInfo=\"" + standIn.ConnectionInfo + "\" IsStaticLinkRegistrationSet=\"True\"><TranceiverStates /></SessionA><PonInfos /></Group></Groups>");
                using (MainForm form = StartMainWindow())
                {
                    Assert.True(StandInOlt.PumpUntil(() => ProtectionSwitchingControl.GetGroups().Any()));
                    ProtectionSwitchingGroup group = ProtectionSwitchingControl.GetGroups().Single();
                    // The stand-in's OLT has 2 EPON ports: PON 1 gets its default entry.
                    Assert.False(group[1].Enabled);
                    ProtectionSwitchingControl.DeleteProtectionSwitchingGroup(group);
                }
            }
        }

        [Fact]
        public void TheConsoleKeepsItsLastLinesWhole()
        {
            Program.Init();
            Settings.Current.ShowTimestamps = false;
            Settings.Current.BufferCapacity = 3;
            using (var form = new MainForm())
            {
                foreach (string line in new[] { "one", "two", "three", "four" })
                    form.Log(line);

                Assert.Equal(new[] { "two", "three", "four", "" }, form.ConsoleText.Split('\n').Select(l => l.TrimEnd('\r')));
            }
        }

        [Fact]
        public void ResetOltForgetsTheNetworkAndFindsItAgain()
        {
            using (new StandInOlt())
            using (MainForm form = StartMainWindow())
            {
                StateManager sm = form.Sessions[0].StateManager;
                int removed = 0;
                sm.DeviceRemoved += (s, e) => { if (e.Device is LinkTemplate) System.Threading.Interlocked.Increment(ref removed); };

                sm.ResetOlt();

                Assert.Equal(4, removed);
                Assert.True(StandInOlt.PumpUntil(() =>
                    sm.Olt.State == OltTemplate.States.Discovered && sm.Olt.GetAllLinks().Count == 4));
                Assert.Equal(3, sm.Olt.GetAllOnus().Count);
            }
        }

        [Fact]
        public void MessageBufferSendsItsRequestsAndKeepsTheResponses()
        {
            using (new StandInOlt())
            using (MainForm form = StartMainWindow())
            {
                MessageBufferForm buffer = form.ShowMessageBuffer(form.Sessions[0].Olt);
                var entries = ((MessageBuffer)typeof(MessageBufferForm).GetField("buffer",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(buffer)).Entries;
                entries.Add(new MessageBufferEntry(MessagePacker.PackRequest(new GetOltInformationRequest(), 0)));

                var sendAll = (ToolStripButton)typeof(MessageBufferForm).GetField("tsBtnSendAll",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(buffer);
                sendAll.PerformClick();

                Assert.NotNull(entries[0].Response);
                var response = (GetOltInformationResponse)MessagePacker.UnpackResponse(
                    Templates.OltConnection.MessageManagement, entries[0].Response);
                Assert.Equal(0x3723, response.Info.ProductCode);
            }
        }
    }
}
