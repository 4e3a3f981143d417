using System;
using System.Collections.Generic;
using Ixnedex.Utils.Internal;
using SharedControls.Panels;
using Utilities;
using Xunit;

namespace SharedControls.Tests
{
    public class PanelsTests
    {
        private class Field : IOnuFieldSelector
        {
            public byte ReferenceCount { get; set; }
            public byte LayerSelect { get; set; }
            public byte DWordOffset { get; set; }
            public byte BitOffset { get; set; }
            public byte BitWidth { get; set; }
            public string Name;
            public string ToString(int index) { return Name; }
        }

        private class Clause : IOnuRuleClause
        {
            public byte FieldSelect { get; set; }
            public ulong MatchValue { get; set; }
            public FilterOperator Operator { get; set; }
        }

        private class Rule : IOnuRule
        {
            public OnuRuleFlags Flags { get; set; }
            public byte Precedence { get; set; }
            public OnuRuleAction Action { get; set; }
            public ushort ActionParameter { get; set; }
            public IList<IOnuRuleClause> Clauses { get; } = new List<IOnuRuleClause>();
            public string ToString(IOnuPortInfo info) { return OnuRuleCommon.GetDescription(this, info); }
            public object Clone() { return MemberwiseClone(); }
        }

        private class Port : IOnuPortInfo
        {
            public IOnuInfo Onu { get; set; }
            public ushort PortNum { get; set; }
            public PortType PortType { get; set; }
            public IList<IOnuFieldSelector> Fields { get; } = new List<IOnuFieldSelector>();
        }

        [Fact]
        public void RuleDescriptionShowsDestinationAndClauses()
        {
            var port = new Port { PortType = PortType.Uni };
            port.Fields.Add(new Field { Name = "VID" });
            var rule = new Rule { Precedence = 3, Action = OnuRuleAction.SetDestinationForward, ActionParameter = 0x0203, Flags = OnuRuleFlags.Volatile };
            rule.Clauses.Add(new Clause { FieldSelect = 0, Operator = FilterOperator.EqualTo, MatchValue = 10 });
            rule.Clauses.Add(new Clause { FieldSelect = 5, Operator = FilterOperator.MatchWhenFieldExists });

            Assert.Equal("<pri 03> do (Set Destination to [UNI port 1, Q 3] and Forward) if (VID == 0xA) and (Unknown exists) <volatile>",
                rule.ToString(port));
        }

        [Fact]
        public void HostNetworkMapFindsTheOltOfALink()
        {
            var olt = new NetworkMapOlt { Mac = new MacAddress("0000-0000-0100") };
            var epon = new NetworkMapEpon(olt);
            olt.Epons.Add(epon);
            var onu = new NetworkMapOnu(epon);
            epon.Onus.Add(onu);
            onu.Links.Add(new NetworkMapLink(onu) { Mac = new MacAddress("0000-0000-0221") });
            var map = new HostNetworkMap(null, olt);

            Assert.Same(olt, map.GetOltForLink(new MacAddress("0000-0000-0221")));
            Assert.Null(map.GetOltForLink(new MacAddress("0000-0000-0222")));
        }

        [Fact]
        public void MultiSpinnerControlBuildsOneSpinnerPerValue()
        {
            using (var ctrl = new MultiSpinnerControl { Width = 300, Maximum = 50 })
            {
                ctrl.Labels = new[] { "Up", "Down" };
                int changes = 0;
                ctrl.ValuesChanged += (s, e) => changes++;
                ctrl.Values = new decimal[] { 10, 20, 30 };

                // A third row gets an empty label; the whole assignment raises one event.
                Assert.Equal(new decimal[] { 10, 20, 30 }, ctrl.Values);
                Assert.Equal(new[] { "Up", "Down", "" }, ctrl.Labels);
                Assert.Equal(1, changes);
                Assert.Equal(3, ctrl.Controls.Count / 2);
            }
        }
    }
}
