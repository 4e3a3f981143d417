/*
 * Host-side ONU rules, each turned into a BetterOnuRuleEntry with its action, a 16-bit action
 * parameter, a precedence taken from the priority, and its clauses. Subclasses differ in how they
 * encode the parameter: upstream destinations pack link and queue, downstream destinations pack
 * port and queue, VID and CoS rules pass their value through, and one kind has none. Each ToString
 * gives the priority and action text ending in "if:", which DownstreamRulesHolder follows with the
 * entry's MessageData. An action not listed in a rule's switch throws.
 */
using System;
using Utilities;

namespace OltMessages.HostUtilities
{
    public abstract class RuleBase
    {
        protected RuleBase() { }
        public abstract BetterOnuRuleEntry ToBetterOnuRuleEntry { get; }
         
    }
    public class UpstreamDestinationRule : RuleBase
    {
        RulePriority pri;
        LinkDest link;
        QueueDest queue;
        BetterOnuRuleClause[] conditions;
        RuleAction action;
        UInt16 actionParam;
        /// <summary>
        /// The DestinationRuleAction is cast through byte to RuleAction, so its numeric values must
        /// match RuleAction's.
        /// </summary>
        public UpstreamDestinationRule(RulePriority pri,LinkDest link, QueueDest queue, DestinationRuleAction action, params BetterOnuRuleClause[] conditions)
        {
            this.pri = pri;
            this.link = link;
            this.queue = queue;
            this.conditions = conditions;
            this.action = (RuleAction)(byte)action;
            // Link in the high byte and queue in the low byte, e.g. link 2 and queue 5 give 0x0205
            // = 517.
            this.actionParam = (UInt16)(((byte)link << 8) + (byte)queue);
        }
        public override string ToString()
        {
            string retVal;
            retVal = "Rule Priority: " + (int)pri + "\nAction: ";
            // Only SetDestination and SetDestinationForward are accepted; anything else throws a
            // plain Exception here, where the other rule kinds throw ProvisioningException.
            switch ((RuleAction)action)
            {
                case RuleAction.SetDestination:
                    retVal += "Set Destination to ";
                    break;
                case RuleAction.SetDestinationForward:
                    retVal += "Set Destination and Forward to ";
                    break;
                default:
                    throw new Exception("Action Not Supported");
            }
            retVal += (int)(byte)link + ":" + (int)(byte)queue + " (link:queue) if:\n";
            return retVal;
        }
        public override BetterOnuRuleEntry ToBetterOnuRuleEntry
        {
            get
            {
                // A new entry on each read; numClauses is the clause count cast to byte, and
                // precedence is the priority's byte value.
                BetterOnuRuleEntry retVal = new BetterOnuRuleEntry();
                retVal.action = action;
                retVal.actionParam = actionParam;
                retVal.clauses = conditions;
                retVal.flags = OnuRulesFlags.None;
                retVal.numClauses = (byte)conditions.Length;
                retVal.precidence = (byte)pri;
                return retVal;
            }
        }
    }
    public class DownstreamDestinationRule : RuleBase
    {
        RulePriority pri;
        PortDest port;
        QueueDest queue;
        BetterOnuRuleClause[] conditions;
        RuleAction action;
        UInt16 actionParam;
        public DownstreamDestinationRule(RulePriority pri, PortDest port, QueueDest queue, DestinationRuleAction action, params BetterOnuRuleClause[] conditions)
        {
            this.pri = pri;
            this.port = port;
            this.queue = queue;
            this.conditions = conditions;
            this.action = (RuleAction)(byte)action;
            // Here the port is widened to UInt16 before the shift, e.g. port 1 and queue 3 give
            // 0x0103 = 259.
            this.actionParam = (UInt16)(((UInt16)port << 8) + (byte)queue);
        }
        public override BetterOnuRuleEntry ToBetterOnuRuleEntry
        {
            get
            {
                BetterOnuRuleEntry retVal = new BetterOnuRuleEntry();
                retVal.action = action;
                retVal.actionParam = actionParam;
                retVal.clauses = conditions;
                retVal.flags = OnuRulesFlags.None;
                retVal.numClauses = (byte)conditions.Length;
                retVal.precidence = (byte)pri;
                return retVal;
            }
        }
        public override string ToString()
        {
            string retVal;
            retVal = "Rule Priority: " + (int)pri + "\nAction: ";
            switch ((RuleAction)action)
            {
                case RuleAction.SetDestination:
                    retVal += "Set Destination to ";
                    break;
                case RuleAction.SetDestinationForward:
                    retVal += "Set Destination and Forward to ";
                    break;
                default:
                    throw new ProvisioningException("Action Not Supported");
            }
            // Port is printed as its integer value and queue as its byte value.
            retVal += (int)port + ":" + (int)(byte)queue + " (port:queue) if:\n";
            return retVal;
        }
    }
    public class VidActionRule : RuleBase
    {
        RulePriority pri;
        UInt16 vid;
        BetterOnuRuleClause[] conditions;
        VidRuleAction action;
        UInt16 actionParam;
        /// <summary>
        /// The VID is used directly as the action parameter, e.g. VID 100 gives actionParam 100.
        /// </summary>
        public VidActionRule(RulePriority pri, UInt16 vid, VidRuleAction action, params BetterOnuRuleClause[] conditions)
        {
            this.pri = pri;
            this.vid = vid;
            this.conditions = conditions;
            this.actionParam = vid;
            this.action = action;
        }
        public override string ToString()
        {
            string retVal;
            retVal = "Rule Priority: " + (int)pri + "\nAction: ";
            // Four VID actions are accepted; each message embeds the VID.
            switch ((VidRuleAction)action)
            {
                case VidRuleAction.SetVidAddVlanTag:
                    retVal += "Set Vid: " + vid + ", Add VLAN Tag if:\n";
                    break;
                case VidRuleAction.DeleteTagAddTagSetVid:
                    retVal += "Replace VLAN Tag, Set Vid: " + vid + " if:\n";
                    break;
                case VidRuleAction.SetVidAddTagForward:
                    retVal += "Set Vid: " + vid + ", Add VLAN Tag, and Forward if:\n";
                    break;
                case VidRuleAction.DeleteTagAddTagSetVidForward:
                    retVal += "Replace VLAN Tag, Set Vid: " + vid + ", and Forward if:\n";
                    break;
                default:
                    throw new ProvisioningException("Action Not Supported");
            }
            return retVal;
        }
        public override BetterOnuRuleEntry ToBetterOnuRuleEntry
        {
            get
            {
                BetterOnuRuleEntry retVal = new BetterOnuRuleEntry();
                // VidRuleAction is cast straight to RuleAction, so the two enums' numeric values
                // must match.
                retVal.action = (RuleAction)action;
                retVal.actionParam = actionParam;
                retVal.clauses = conditions;
                retVal.flags = OnuRulesFlags.None;
                retVal.numClauses = (byte)conditions.Length;
                retVal.precidence = (byte)pri;
                return retVal;
            }
        }
    }
    public class CosActionRule : RuleBase
    {
        RulePriority pri;
        UInt16 cos;
        BetterOnuRuleClause[] conditions;
        CosRuleAction action;
        UInt16 actionParam;
        /// <summary>
        /// The CoS value is used directly as the action parameter.
        /// </summary>
        public CosActionRule(RulePriority pri, UInt16 cos, CosRuleAction action, params BetterOnuRuleClause[] conditions)
        {
            this.pri = pri;
            this.cos = cos;
            this.conditions = conditions;
            this.actionParam = cos;
            this.action = action;
        }
        public override string ToString()
        {
            string retVal;
            retVal = "Rule Priority: " + (int)pri + "\nAction: ";
            switch ((CosRuleAction)action)
            {
                case CosRuleAction.SetCos:
                    retVal += "Set CoS: " + cos + " if:\n";
                    break;
                case CosRuleAction.SetCosForward:
                    retVal += "Set CoS: " + cos + ", and Forward if:\n";
                    break;
                default:
                    throw new ProvisioningException("Action Not Supported");
            }
            return retVal;
        }
        public override BetterOnuRuleEntry ToBetterOnuRuleEntry
        {
            get
            {
                BetterOnuRuleEntry retVal = new BetterOnuRuleEntry();
                // CosRuleAction is cast to RuleAction, so their numeric values must match.
                retVal.action = (RuleAction)action;
                retVal.actionParam = actionParam;
                retVal.clauses = conditions;
                retVal.flags = OnuRulesFlags.None;
                retVal.numClauses = (byte)conditions.Length;
                retVal.precidence = (byte)pri;
                return retVal;
            }
        }
    }
    /// <summary>
    /// Has no parameter field, so the entry's actionParam is left at whatever BetterOnuRuleEntry
    /// starts with.
    /// </summary>
    public class RuleWithNoActionParam : RuleBase
    {
        RulePriority pri;
        BetterOnuRuleClause[] conditions;
        NoParamRuleAction action;
        public RuleWithNoActionParam(RulePriority pri, NoParamRuleAction action, params BetterOnuRuleClause[] conditions)
        {
            this.pri = pri;
            this.conditions = conditions;
            this.action = action;
        }
        public override string ToString()
        {
            string retVal;
            retVal = "Rule Priority: " + (int)pri + "\nAction: ";
            // Five actions are accepted: delete tag, clear add, clear delete, clear both, and
            // discard.
            switch ((NoParamRuleAction)action)
            {
                case NoParamRuleAction.DeleteVlanTag:
                    retVal += "Delete VLAN Tag if:\n";
                    break;
                case NoParamRuleAction.ClearAddTag:
                    retVal += "Clear Add Tag if:\n";
                    break;
                case NoParamRuleAction.ClearDelTag:
                    retVal += "Clear Delete Tag if:\n";
                    break;
                case NoParamRuleAction.ClearDelTagAndAddTag:
                    retVal += "Clear Delete Tag and Add Tag if:\n";
                    break;
                case NoParamRuleAction.Discard:
                    retVal += "Discard if:\n";
                    break;
                default:
                    throw new ProvisioningException("Action Not Supported");
            }
            return retVal;
        }
        public override BetterOnuRuleEntry ToBetterOnuRuleEntry
        {
            get
            {
                BetterOnuRuleEntry retVal = new BetterOnuRuleEntry();
                retVal.action = (RuleAction)action;
                retVal.clauses = conditions;
                retVal.flags = OnuRulesFlags.None;
                retVal.numClauses = (byte)conditions.Length;
                retVal.precidence = (byte)pri;
                return retVal;
            }
        }
    }
}
