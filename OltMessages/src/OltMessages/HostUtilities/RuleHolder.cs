/*
 * UpstreamRulesHolder keeps one rule table port and an ordered rule array. It turns them into a
 * set-type BetterOnuRulesMessage whose entries follow the stored rule order. The MAC overload
 * builds that message first and then labels it with the ONU MAC and the port cast to ushort.
 * AddToRuleHolder grows the array by copying and replacing the field.
 */
using System.Collections.Generic;
using Utilities;

namespace OltMessages.HostUtilities {
    public abstract class RuleHolder {

        public abstract EnumOnuPort RuleTable { get; }
        //Provide all these methods
        public abstract BetterOnuRulesMessage ToBetterOnuRules(OnuRulesMessageFlags flags);
        public abstract BetterOnuRulesMessage ToBetterOnuRules(MacAddress m, OnuRulesMessageFlags flags);
        public abstract RuleBase[] AddToRuleHolder(params RuleBase [] rules);
    }
    
    public class UpstreamRulesHolder : RuleHolder {
        EnumOnuPort port;
        RuleBase[] rules;

        public UpstreamRulesHolder(EnumOnuPort port, params RuleBase [] rules) {
            this.port = port;
            this.rules = rules;
        }

        public override BetterOnuRulesMessage ToBetterOnuRules(MacAddress m, OnuRulesMessageFlags flags) {
            BetterOnuRulesMessage bm = ToBetterOnuRules(flags);
            bm.onuLabel = new PortLabel(m, (ushort)port);
            return bm;
        }
        public override BetterOnuRulesMessage ToBetterOnuRules(OnuRulesMessageFlags flags) {
            BetterOnuRulesMessage bm = new BetterOnuRulesMessage();
            // The byte cast matches the entries count only up to 255 rules.
            bm.numRules = (byte)rules.Length;
            List<BetterOnuRuleEntry> entries = new List<BetterOnuRuleEntry>();
            foreach (RuleBase rule in rules) {
                entries.Add(rule.ToBetterOnuRuleEntry);
            }

            bm.rules = entries.ToArray();
            bm.SetToSetMessage();
            bm.flags = flags;

            return bm;
        }

        public override string ToString() {
            string returnString = "Port: " + port +"\n";
            int i = 0;
            foreach (RuleBase r in rules) {
                // Rules are numbered from 0. Each rule's text is followed by its entry's
                // MessageData.
                returnString += "Rule " + i + ":\n" + r.ToString() + r.ToBetterOnuRuleEntry.MessageData() + "\n\n";
                i++;
            }
            return returnString;
        }

        public override RuleBase[] AddToRuleHolder(params RuleBase[] rulesToAdd) {
            // The old rules come first and the added ones after, in a new array. The returned
            // array is the stored field itself, so later adds replace it.
            int newRulesCount = rules.Length + rulesToAdd.Length;
            RuleBase [] newRules = new RuleBase[newRulesCount];
            for(int i=0;i<rules.Length;i++) {
                newRules[i] = rules[i];
            }

            for(int i=0;i<rulesToAdd.Length;i++) {
                newRules[i+rules.Length]=rulesToAdd[i];
            }
            rules = newRules;
            return rules;
        }

        /// <summary>
        /// OnuDataPathHolder splits its output on this value: EPON rules print as downstream and
        /// every other port prints as upstream.
        /// </summary>
        public override EnumOnuPort RuleTable {
            get {
                return port;
            }
        }
    }
}
