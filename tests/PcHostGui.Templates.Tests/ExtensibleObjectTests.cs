using System.Collections.Generic;
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.Dest_Templates;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.ONU_Templates;
using Utilities;
using Xunit;
using Msg = Ixnedex.Host.Messages.Tip;
using MsgQueueLabel = Ixnedex.Host.Messages.Tip.Structures.OltQueueLabel;

namespace PcHostGui.Templates.Tests
{
    public class ExtensibleObjectTests
    {
        private static DestParamsTemplate MakeParams()
        {
            var t = new DestParamsTemplate { Name = "Params", DestID = 7, UsageCount = 3 };
            var link = new DestParamsTemplate.DestLink { LinkMac = MacAddress.Parse("00:0D:B6:00:00:10") };
            link.Selector.Value.RightMask = 24;
            link.Paths.Add(new DestParamsTemplate.DestPath { PathID = 5, UpTableSize = 2 });
            t.Links.Add(link);
            return t;
        }

        [Fact]
        public void CloneIsDeepAndEqualUntilACompareFieldChanges()
        {
            var t = MakeParams();
            var clone = (DestParamsTemplate)t.Clone();

            Assert.True(clone.Equals(t));
            Assert.NotSame(t.Links[0].Paths[0], clone.Links[0].Paths[0]);

            // ExcludeFromAll: not compared.
            clone.UsageCount = 9;
            Assert.True(clone.Equals(t));

            clone.Links[0].Paths[0].UpTableSize = 4;
            Assert.False(clone.Equals(t));
            Assert.Equal(2, t.Links[0].Paths[0].UpTableSize);
        }

        [Fact]
        public void XmlAndBytesRoundTripKeepTheSavedFieldsOnly()
        {
            var t = MakeParams();

            var xml = t.GetXml();
            Assert.Null(xml["UsageCount"]);
            // The element name is the name cut to letters and digits, made a valid XML name.
            Assert.Equal("_1st", new DestParamsTemplate { Name = "1st" }.GetXml().Name);
            Assert.Equal("_", new DestParamsTemplate { Name = "--" }.GetXml().Name);
            var fromXml = new DestParamsTemplate();
            fromXml.FromXml(xml);
            Assert.True(fromXml.Equals(t));
            Assert.Equal(0, fromXml.UsageCount);
            Assert.Equal((byte)24, fromXml.Links[0].Selector.Value.RightMask);

            var fromBytes = new DestParamsTemplate();
            fromBytes.FromBytes(t.ToBytes());
            Assert.True(fromBytes.Equals(t));
            Assert.Equal(MacAddress.Parse("00:0D:B6:00:00:10"), fromBytes.Links[0].LinkMac);
        }

        [Fact]
        public void TemplateTreeLoadsChildrenByNameAndWritesEnumStringState()
        {
            var olt = new OltTemplate();
            olt.Info.ProductCode = 0x3723;
            olt.LegacyL3Config.DhcpRelayAgentSa = IpAddress.Parse("10.1.2.3");

            var xml = olt.GetXml();
            Assert.Equal("Discovering", xml["State"].InnerText);

            var copy = new OltTemplate();
            copy.FromXml(xml);
            Assert.Equal(0x3723, copy.Info.ProductCode);
            Assert.Equal(IpAddress.Parse("10.1.2.3"), copy.LegacyL3Config.DhcpRelayAgentSa);
            // Parent is DontSave: the loaded children point back at the copy.
            Assert.Same(copy, copy.Info.Parent);
        }

        [Fact]
        public void OnuCloneHasItsClonedPortsAmongItsChildren()
        {
            var onu = new OnuTemplate();
            onu.UpdatePortTemplates(1, 2);

            var clone = (OnuTemplate)onu.Clone();

            Assert.Equal(3, clone.Ports.Count);
            Assert.Equal(onu.Children.Count, clone.Children.Count);
            Assert.All(clone.Ports, p => Assert.Contains(clone.Children, c => ReferenceEquals(c, p)));
        }

        [Fact]
        public void TaggedLabelsEqualOnTheFieldsOfTheirTypeFindEachOtherInAHashSet()
        {
            var mac = MacAddress.Parse("02:00:00:00:20:00");
            var onu = new TaggedLabel { Type = TaggedLabelType.Onu, Mac = mac };
            // PortNumber is not a field of an ONU label, so it does not count.
            var sameOnu = new TaggedLabel { Type = TaggedLabelType.Onu, Mac = mac, PortNumber = 3 };

            Assert.True(onu.Equals(sameOnu));
            Assert.Contains(sameOnu, new HashSet<TaggedLabel> { onu });
        }

        [Fact]
        public void IdStringNamesTheLinkMacOrUnknownWithoutOne()
        {
            var olt = new OltTemplate();
            var first = new LinkTemplate(olt);
            first.SetMac(new MacAddress("020000001001"));
            var second = new LinkTemplate(olt);
            second.SetMac(new MacAddress("020000001002"));
            Assert.Equal("Link_" + new MacAddress("020000001001"), first.GetIDString());
            Assert.NotEqual(first.GetIDString(), second.GetIDString());

            var onuLinkWithoutMac = new LinkTemplate(new OnuTemplate(olt));
            Assert.Equal("Link_Unknown", onuLinkWithoutMac.GetIDString());
        }

        [Fact]
        public void LegacyLinkInformationWithFewerThanTwoPortsStillHasOneUserPort()
        {
            foreach (byte numPorts in new byte[] { 0, 1 })
            {
                var msg = new Msg.Structures.LegacyLinkInformationBase { TekExtensions = new Msg.Structures.LegacyOnuInfoExtensionIxnedex { NumPorts = numPorts } };
                var info = new LinkInfoStructure();
                info.Revert(new MacAddress("020000001001"), msg);
                Assert.Equal(1, info.NumUserPorts);
            }
        }

        [Fact]
        public void PendingQueueActionsKeepTheirQueueThroughTheEditorForm()
        {
            var setPending = (Msg.Structures.OltRuleActionSetQueuePending)OltAdvFilterAction.FromMsgAction(
                new Msg.Structures.OltRuleActionSetQueuePending(new MsgQueueLabel(0x2003, 2))).ToMsgAction();
            Assert.Equal(new MsgQueueLabel(0x2003, 2), setPending.Queue);

            var clearPending = (Msg.Structures.OltRuleActionClearQueuePending)OltAdvFilterAction.FromMsgAction(
                new Msg.Structures.OltRuleActionClearQueuePending(new MsgQueueLabel(0x2005, 1))).ToMsgAction();
            Assert.Equal(new MsgQueueLabel(0x2005, 1), clearPending.Queue);
        }
    }
}
