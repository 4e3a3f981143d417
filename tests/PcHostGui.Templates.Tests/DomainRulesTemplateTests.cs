using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.Domain_Templates;
using PcHostGui.Templates.OLT_Templates;
using Xunit;

namespace PcHostGui.Templates.Tests
{
    public class DomainRulesTemplateTests
    {
        [Fact]
        public void TearDownDeletesTheRulesOfADomainWithAMulticastLink()
        {
            using (var standIn = new StandInOlt())
            {
                standIn.Connection.Connect();
                var olt = new OltTemplate();
                olt.SetComm(standIn.Connection);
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
    }
}
