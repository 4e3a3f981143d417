/*
 * Pairs one ONU port with an ordered list of rules and turns them into a BetterOnuRulesMessage
 * set-message with one entry per rule, in the order given. The MAC overload builds the same
 * message and then labels it with the MAC and port. AddToRuleHolder grows the list by copying into
 * a new array, and RuleTable reports the port.
 */
using System;
using System.Linq;
using Utilities;
using System.Collections;

namespace OltMessages.HostUtilities
{
    public class DownstreamRulesHolder : RuleHolder
    {
        EnumOnuPort port;
        RuleBase[] rules;
        public DownstreamRulesHolder(EnumOnuPort port, params RuleBase[] rules)
        {
            this.port = port;
            this.rules = rules;
        }
        public override BetterOnuRulesMessage ToBetterOnuRules(MacAddress m,OnuRulesMessageFlags flags)
        {
            BetterOnuRulesMessage msg = ToBetterOnuRules(flags);
            // The port goes through byte before widening, so only its low 8 bits become the label
            // number.
            msg.onuLabel = new PortLabel(m, (UInt16)(byte)port);
            return msg;
        }
        public override BetterOnuRulesMessage ToBetterOnuRules(OnuRulesMessageFlags flags)
        {
            BetterOnuRulesMessage msg = new BetterOnuRulesMessage();
            msg.numRules = (byte)(rules.Length);
            ArrayList entries = new ArrayList();
            foreach (RuleBase rule in rules)
            {
                // ToBetterOnuRuleEntry builds a fresh entry on each read.
                entries.Add(rule.ToBetterOnuRuleEntry);
            }
            msg.rules = (BetterOnuRuleEntry[])entries.ToArray(typeof(BetterOnuRuleEntry));
            msg.SetToSetMessage();
            msg.flags = flags;
            return msg;
        }

        public override string ToString()
        {
            string retVal = "Port: " + port + "\n";
            int i = 0;
            foreach (RuleBase rule in rules)
            {
                // Each rule's ToString throws for an action it does not list, and that exception
                // passes out of this method.
                retVal += "Rule " + i + ":\n" + rule.ToString() + rule.ToBetterOnuRuleEntry.MessageData() + "\n\n";
                i++;
            }
            return retVal;
        }
        /// <summary>
        /// New rules go after the existing ones in their given order. The returned array is the
        /// holder's own, so changes to it change the holder.
        /// </summary>
        public override RuleBase[] AddToRuleHolder(params RuleBase[] rulesToAdd)
        {
            int numRules = this.rules.Length + rulesToAdd.Length;
            RuleBase[] rules = new RuleBase[numRules];


            for (int i = 0; i < this.rules.Length; i++)
            {
                rules[i] = this.rules[i];
            }
            for (int j = 0; j < rulesToAdd.Length; j++)
            {
                rules[j + this.rules.Length] = rulesToAdd[j];
            }
            this.rules = rules;
            return this.rules;
        } 
        public override EnumOnuPort RuleTable
        {
            get
            {
                return port;
            }
        }
    }


}
