using PcHostGui.Templates.Domain_Templates;
using PcHostGui.Templates.Domain_Templates.Presets;
using PcHostGui.Templates.OLT_Templates;
using Ixnedex.Host.HostLibs.HostExtensions;
using Ixnedex.Host.Messages.Tip.Structures;
using Xunit;

namespace PcHostGui.Templates.Tests
{
    public class PresetTests
    {
        [Fact]
        public void SingleVidPresetBuildsADomainKeyedOnItsVid()
        {
            var olt = new OltTemplate();
            olt.Info.ProductCode = 0x3723;
            olt.Info.NumEponPorts = 1;
            olt.Info.NumNniPorts = 1;
            olt.UpdatePortTemplates();
            // The well-known broadcast path (EPON 0 - NNI 0) the OLT reports.
            olt.Paths.Paths.Add(new OltPath { PathID = 2, Params = OltPathParams.GetDefaultUnicast(0, 0) });

            var preset = new DomainPresets.Single();
            preset.SetParameterValueNumber(0, 100);
            DomainTemplate domain = preset.GetDomain(12, olt);

            Assert.Equal(12, domain.Params.DomainID);
            Assert.Equal(DomainParamsTemplate.DomainSelectorType.Vid, domain.Params.SelectorType);
            DomainSelectorValue selector = Assert.Single(domain.Selectors.Selectors);
            Assert.Equal((ushort?)100, selector.GetStackedVid(DomainSelectorVidType.Cvid0));
            Assert.Equal((ushort?)0, selector.GetStackedVid(DomainSelectorVidType.Svid0));
            // Flooding rides the broadcast path.
            var link = Assert.Single(domain.Params.MulticastLinks);
            Assert.Equal((ushort?)2, Assert.Single(link.FloodingPaths).PathID);
        }

        [Fact]
        public void TranslatedPresetSwapsTheNetworkVidForTheEponVidDownstream()
        {
            var olt = new OltTemplate();
            olt.Info.ProductCode = 0x3723;
            olt.Info.NumEponPorts = 1;
            olt.Info.NumNniPorts = 1;
            olt.UpdatePortTemplates();
            olt.Paths.Paths.Add(new OltPath { PathID = 2, Params = OltPathParams.GetDefaultUnicast(0, 0) });

            // Defaults: network VID 1, EPON VID 2.
            DomainTemplate domain = new DomainPresets.BridgingModeTranslated().GetDomain(12, olt);

            // The old tag goes before the EPON VID tag is added, so frames leave single-tagged.
            var rule = Assert.Single(domain.Rules.DownRules);
            Assert.Equal(2, rule.Actions.Count);
            Assert.Equal(OltRuleCmd.DeleteVlanTag, rule.Actions[0].Result);
            Assert.Equal(OltRuleCmd.AddVlanTag, rule.Actions[1].Result);
            Assert.Equal((ushort)2, rule.Actions[1].Param.Vid);
        }
    }
}
