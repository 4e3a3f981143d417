using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.Domain_Templates;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.ONU_Templates;
using PcHostGui.Templates.ONU_Templates.IPN;
using PcHostGui.Templates.ONU_Templates.TELBEZO;
using SharedControls.Panels;
using Utilities;
using Xunit;

namespace PcHostGui.Templates.Tests
{
    /// <summary>
    /// Against the stand-in's OltStandIn.ini: OLT product 3723 with 2 EPON and 2 NNI ports;
    /// ONU 02:00:00:00:10:00 (links :10:01, :10:02), :20:00 (link :20:01), :30:00 (link :30:01).
    /// </summary>
    public class OltConnectionTests
    {
        private static OltTemplate Connect(StandInOlt standIn)
        {
            standIn.Connection.Connect();
            var olt = new OltTemplate();
            olt.SetComm(standIn.Connection);
            return olt;
        }

        [Fact]
        public void OltTemplateDiscoversPortsOnusAndLinks()
        {
            using (var standIn = new StandInOlt())
            {
                int discoveries = 0;
                standIn.Connection.AutonomousMessageSeen += (s, e) =>
                {
                    if (e.Message is LinkDiscoveryMessage)
                        Interlocked.Increment(ref discoveries);
                };
                OltTemplate olt = Connect(standIn);

                Assert.True(olt.Info.Revert());
                Assert.Equal(0x3723, olt.GetProductID());
                olt.UpdatePortTemplates();
                Assert.Equal(2, olt.EponPorts.Count);
                Assert.Equal(2, olt.NniPorts.Count);

                var linkMacs = new GetListOfDiscoveredLinksRequest().TrySend(standIn.Connection.Comm).Response.LinkMacs;
                olt.AcquireChangeLock();
                try
                {
                    foreach (MacAddress mac in linkMacs)
                    {
                        var link = new LinkTemplate(olt);
                        link.SetMac(mac);
                        Assert.True(link.Info.Revert());
                        MacAddress onuMac = link.Info.Info.BaseMac;
                        OnuTemplate onu = olt.Onus.Find(o => o.Mac.Equals(onuMac));
                        if (onu == null)
                        {
                            onu = new OnuTemplate(olt);
                            onu.SetMac(onuMac);
                            olt.Onus.Add(onu);
                        }
                        link.SetParent(onu);
                        onu.Links.Add(link);
                    }
                }
                finally
                {
                    olt.ReleaseChangeLock();
                }

                Assert.Equal(3, olt.GetAllOnus().Count);
                Assert.Equal(4, olt.GetAllLinks().Count);
                OnuTemplate first = olt.FindOnu(new MacAddress("020000001000"));
                Assert.Equal(new[] { "020000001001", "020000001002" }.Select(m => new MacAddress(m)), first.GetAllLinks().Select(l => l.Mac));
                Assert.Equal(2, olt.FindLink(new MacAddress("020000001002")).GetLinkIndex());

                // The stand-in announces every link once the host has connected.
                for (int i = 0; i < 50 && Volatile.Read(ref discoveries) < 4; i++)
                    Thread.Sleep(100);
                Assert.Equal(4, Volatile.Read(ref discoveries));
            }
        }

        [Fact]
        public void AConnectionIsNotTimedOutJustAfterAnAutonomousMessage()
        {
            using (var standIn = new StandInOlt())
            {
                standIn.Connection.Connect();
                Thread.Sleep(600);
                Assert.True(standIn.Connection.IsTimedOut);

                byte[] body = new OltGpioChangeAlertMessage { Port = 3, State = true }.Pack();
                var header = new MessageHeader { MessageID = 0x8004, CorrelationTag = 0 };
                header.MessageLength = (ushort)(body.Length + header.GetHeaderSize() - 4);
                standIn.Connection.SpoofMessage(header.Pack().Concat(body).ToArray());
                Thread.Sleep(10);
                Assert.False(standIn.Connection.IsTimedOut);
            }
        }

        [Fact]
        public void OnuTemplateWritesAndReadsItsSettingsOverOam()
        {
            using (var standIn = new StandInOlt())
            {
                OltTemplate olt = Connect(standIn);
                var onu = new OnuTemplate(olt);
                onu.SetMac(new MacAddress("020000002000"));
                OnuIpnCrossConnectTemplate cross = onu.IpnCrossConnect;

                // Nothing was set on the ONU yet: every port map reads back empty.
                Assert.True(cross.Revert());
                Assert.Equal(4, cross.UserEpons.Count);
                Assert.Null(cross.GetSingleUserConnection(1));

                cross.SetSingleUserConnection(1, 2);
                Assert.True(cross.Apply());
                cross.SetSingleUserConnection(1, null);
                Assert.True(cross.Revert());
                Assert.Equal((byte?)2, cross.GetSingleUserConnection(1));
                Assert.Null(cross.GetSingleManagementConnection());
            }
        }

        [Fact]
        public void OnuPortRulesCanBeSetAgainAfterTheyWereRemovedOrCleared()
        {
            using (var standIn = new StandInOlt())
            {
                var onu = new OnuTemplate(Connect(standIn));
                onu.SetMac(new MacAddress("020000002000"));
                onu.UpdatePortTemplates(1, 2);
                var rules = (IDictionary<ushort, IOnuRuleList>)onu;
                IOnuRuleList one = rules[2];
                one.Add(new OnuPortRulesTemplate.Rule());

                Assert.True(rules.Remove(1));
                Assert.False(rules.ContainsKey(1));
                rules[1] = one;
                Assert.Single(rules[1]);

                rules.Clear();
                Assert.Empty(rules.Keys);
                rules.Add(2, one);
                ((IOnuRuleCollection)onu).Add(0, new List<IOnuRule>());
                Assert.Equal(new ushort[] { 0, 2 }, rules.Keys);
                Assert.Single(rules[2]);

                // A port without rules writes none and reads back what the ONU has.
                Assert.True(onu.Ports[1].Rules.Apply());
                Assert.True(onu.Ports[1].Rules.Revert());
                Assert.Empty(rules[1]);
            }
        }

        [Fact]
        public void TelbezoPortVlanRevertReadsTheTrunkModesOwnEtherTypeAndTag()
        {
            using (var standIn = new StandInOlt())
            {
                var onu = new OnuTemplate(Connect(standIn));
                onu.SetMac(new MacAddress("020000002000"));
                onu.UpdatePortTemplates(1, 2);
                OnuTelbezoPortVlanTemplate vlan = onu.UserPorts[0].TelbezoPortVlan;
                vlan.Mode = TelbezoOnuPortVlanModes.Trunk;
                vlan.EtherType = 0x88A8;
                vlan.VlanTag = 100;
                vlan.Trunks.Add(new TelbezoPortVlanTrunk { EtherType = 0x8100, VlanTag = 200 });
                Assert.True(vlan.Apply());

                vlan.EtherType = 0;
                vlan.VlanTag = 0;
                Assert.True(vlan.Revert());
                Assert.Equal(0x88A8, vlan.EtherType);
                Assert.Equal(100, vlan.VlanTag);
                Assert.Equal(200, Assert.Single(vlan.Trunks).VlanTag);
            }
        }

        [Fact]
        public void TearDownDeletesTheRulesOfADomainWithAMulticastLink()
        {
            using (var standIn = new StandInOlt())
            {
                OltTemplate olt = Connect(standIn);
                var domain = new DomainTemplate(olt) { CurrentState = DomainTemplate.State.Available };
                var domainParams = new GetDomainVersion2Response { Id = 0x0402 };
                domainParams.MulticastLinks.Add(new DomainMulticastLink());
                Assert.True(domain.Params.Revert(domainParams));

                DomainRulesTemplate rules = domain.Rules;
                var rule = new OltAdvFilterRule { Precedence = 3 };
                rule.Actions.Add(new OltAdvFilterAction());
                rules.DownRules.Add(rule);
                Assert.True(rules.Apply());
                Assert.Single(new GetOltDomainRulesRequest(0x0402).TrySend(standIn.Connection.Comm).Response.DownstreamRules);

                Assert.True(rules.TearDown());
                Assert.Empty(rules.DownRules);
                Assert.Empty(new GetOltDomainRulesRequest(0x0402).TrySend(standIn.Connection.Comm).Response.DownstreamRules);
            }
        }

        [Fact]
        public void OnuH248ParamsApplyBeforeMidIsSetAndRestoreDefaultsDropsTheSnapshots()
        {
            using (var standIn = new StandInOlt())
            {
                OltTemplate olt = Connect(standIn);
                var onu = new OnuTemplate(olt);
                onu.SetMac(new MacAddress("020000002000"));
                OnuTelbezoVoipH248ParamConfigTemplate h248 = onu.TelbezoH248Param;

                // A new template has no Mid yet; it is written as an empty one.
                Assert.Null(h248.Mid);
                Assert.True(h248.Apply());
                Assert.True(h248.HasRevertedAtLeastOnce);

                // The ONU is back at its defaults, so what was read before is no longer trusted.
                Assert.True(onu.Functions.RestoreDefaults());
                Assert.False(h248.HasRevertedAtLeastOnce);
            }
        }

        [Fact]
        public void SettingsTemplateWritesAValueThatAGetReturns()
        {
            using (var standIn = new StandInOlt())
            {
                OltTemplate olt = Connect(standIn);
                OltL3ConfigTemplate config = olt.LegacyL3Config;
                config.MaxLearnedIps = 77;
                config.DhcpRelayAgentSa = IpAddress.Parse("10.1.2.3");
                Assert.True(config.Apply());
                Assert.False(config.Dirty);

                config.MaxLearnedIps = 5;
                Assert.True(config.Dirty);
                Assert.True(config.Revert());
                Assert.Equal(77, config.MaxLearnedIps);
                Assert.Equal(IpAddress.Parse("10.1.2.3"), config.DhcpRelayAgentSa);
                Assert.False(config.Dirty);
            }
        }
    }
}
