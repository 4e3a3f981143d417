/*
 * Keeps an ONU port's rule list and global traffic flags, and moves them to or from the OLT with
 * the advanced rules messages. Rules are held in a private RuleList that also serves as
 * IOnuRuleList. Each Rule carries flags, a precedence, an action, a parameter and clauses. Rule
 * and Clause convert to and from their message structures by casting enums by value. Apply sends
 * all rules plus the translated traffic flags, ApplyOnlyFlags sends only flags, and revert
 * replaces the local rules with those read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ixnedex.Host.Messages.Tip;
using SharedControls.Panels;
using OltCommunicationLib;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;
using Ixnedex.Host.Messages.Tip.Structures;
using SharedControls;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuPortSettings("Rules", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.AllNonSwitch)]
    public class OnuPortRulesTemplate : PcHostGui.Templates.Common_Templates.PortSettingsTemplate
    {
        #region Members
        /// <summary>
        /// Stored as RuleList so the same storage is also exposed as IOnuRuleList. The setter
        /// copies the given list, so later changes to the caller's list are not seen; null (the
        /// port's rules removed) stays null.
        /// </summary>
        RuleList rules = new RuleList();
        public List<Rule> Rules
        {
            set
            {
                rules = value == null ? null : new RuleList(value);
            }
            get
            {
                return rules;
            }
        }

        [ExtensibleField(ExtensibleFieldBehaviors.ExcludeFromAll)]
        public IOnuRuleList OnuRuleList { get { return rules; } }

        [ExtensibleField(ExtensibleFieldBehaviors.ExcludeFromAll)]
        public GlobalFlags Flags { get; set; }
        #endregion

        public OnuPortRulesTemplate()
        {
            Flags = GlobalFlags.None;
        }

        /// <summary>
        /// Lists the ONU's queue configuration and the port's Fields template as batch
        /// prerequisites. Port must be an OnuPortTemplate, or the casts throw.
        /// </summary>
        public override IEnumerable<DeviceTemplate> GetBatchPrereqTemplates()
        {
            yield return ((OnuPortTemplate)Port).Onu.QueueConfig;
            yield return ((OnuPortTemplate)Port).Fields;
        }

        protected override bool ApplySingleInner()
        {
            SetOnuRulesAdvancedRequest send = new SetOnuRulesAdvancedRequest();
            send.OnuPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            // A port whose rules were removed sends none.
            foreach (Rule r in Rules ?? new List<Rule>())
            {
                send.Rules.Add(r.ToMsgRule());
            }

            // Only StopTraffic and ResumeTraffic are translated here, bit by bit; any other bit in
            // Flags is not sent with the rules.
            send.Flags = OnuGlobalRulesFlags.None;
            if ((Flags & GlobalFlags.StopTraffic) != 0)
                send.Flags |= OnuGlobalRulesFlags.StopTraffic;
            if ((Flags & GlobalFlags.ResumeTraffic) != 0)
                send.Flags |= OnuGlobalRulesFlags.ResumeTraffic;

            return send.TrySend(Comm.Comm).IsSuccess;
        }
        protected override bool RevertSingleInner()
        {
            GetOnuRulesAdvancedRequest send = new GetOnuRulesAdvancedRequest();
            send.OnuPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);

            GetOnuRulesAdvancedRequest.SendResult resp = send.TrySend(Comm.Comm);
            // On failure, the local rules are left as they were.
            if (resp.IsSuccess == false) return false;

            // If the port's rules were removed, revert starts from a fresh list. The getter
            // returns the stored list itself, so Clear and Add change it directly.
            if (Rules == null)
                Rules = new List<Rule>();
            Rules.Clear();
            foreach (OnuRuleEntry r in resp.Response.Rules)
            {
                Rules.Add(Rule.FromMsgRule(r));
            }

            return true;
        }

        /// <summary>
        /// Sends only the flags, with no rules. The cast keeps raw bit values, so EraseRules (0x04)
        /// goes out as 0x04, unlike in ApplySingleInner.
        /// </summary>
        public bool ApplyOnlyFlags()
        {
            SetOnuRulesAdvancedRequest send = new SetOnuRulesAdvancedRequest();
            send.OnuPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            send.Flags = (OnuGlobalRulesFlags)Flags;

            return send.TrySend(Comm.Comm).IsSuccess;
        }

        #region Classes
        /// <summary>
        /// Gives the rule storage both faces: a List&lt;Rule&gt;, through the Rules property, and
        /// an IOnuRuleList.
        /// </summary>
        class RuleList : Utilities.SubclassListImplementation<Rule, IOnuRule>, IOnuRuleList
        {
            public RuleList()
                : base()
            { }
            public RuleList(IEnumerable<Rule> rules)
                : base(rules)
            { }
        }

        public class Rule : ExtensibleObject, IOnuRule, ICloneable
        {
            /// <summary>
            /// These are the defaults used by the parameterless constructor: no flags, precedence
            /// 15, action value 18 and parameter 0.
            /// </summary>
            private const OnuRuleFlags DefaultFlags = 0;
            private const byte DefaultPrecedence = 15;
            private const OnuRuleAction DefaultAction = (OnuRuleAction)18;
            private const ushort DefaultParameter = 0;

            public OnuRuleFlags Flags { get; set; }
            public byte Precedence { get; set; }
            public OnuRuleAction Action { get; set; }
            public ushort ActionParameter { get; set; }
            public List<Clause> Clauses { get; set; }

            public Rule() : this(DefaultFlags, DefaultPrecedence, DefaultAction, DefaultParameter, new List<Clause>()) { }

            /// <summary>
            /// The clause list is stored as given, not copied.
            /// </summary>
            public Rule(OnuRuleFlags flags, byte prec, OnuRuleAction action, ushort actionParam, List<Clause> clauses)
            {
                Flags = flags;
                Precedence = prec;
                Action = action;
                ActionParameter = actionParam;
                Clauses = clauses;
            }

            /// <summary>
            /// Fields are copied by numeric cast between the message enums and the panel enums, and
            /// Pri is narrowed to a byte. Clauses start empty from the default constructor and are
            /// rebuilt in order.
            /// </summary>
            public static Rule FromMsgRule(Ixnedex.Host.Messages.Tip.Structures.OnuRuleEntry pRule)
            {
                Rule ret = new Rule();
                ret.Flags = (SharedControls.Panels.OnuRuleFlags)pRule.Flags;
                ret.Precedence = (byte)pRule.Pri;
                ret.Action = (SharedControls.Panels.OnuRuleAction)pRule.Action;
                ret.ActionParameter = pRule.ActionParam;
                ret.Clauses.Clear();
                foreach (Ixnedex.Host.Messages.Tip.Structures.OnuRuleClause c in pRule.Clauses)
                {
                    ret.Clauses.Add(Clause.FromMsgClause(c));
                }

                return ret;
            }
            /// <summary>
            /// Reverses FromMsgRule; the clauses keep their order in the message.
            /// </summary>
            public Ixnedex.Host.Messages.Tip.Structures.OnuRuleEntry ToMsgRule()
            {
                Ixnedex.Host.Messages.Tip.Structures.OnuRuleEntry ret = new Ixnedex.Host.Messages.Tip.Structures.OnuRuleEntry();
                ret.Flags = (OnuPerRuleFlags)Flags;
                ret.Pri = (OnuRulePriority)Precedence;
                ret.Action = (Ixnedex.Host.Messages.Tip.Structures.OnuRuleCmd)Action;
                ret.ActionParam = ActionParameter;
                foreach (Clause c in Clauses)
                {
                    ret.Clauses.Add(c.ToMsgClause());
                }
                return ret;
            }

            /// <summary>
            /// Exposes the clauses through IOnuRule as IOnuRuleClause items, built from Clauses by
            /// GenericVariance.Convert.
            /// </summary>
            IList<IOnuRuleClause> IOnuRule.Clauses { get { return Utilities.GenericVariance.Convert<Clause, IOnuRuleClause>(Clauses); } }
            /// <summary>
            /// The display text comes from OnuRuleCommon, using port details from info.
            /// </summary>
            public string ToString(IOnuPortInfo info)
            {
                return OnuRuleCommon.GetDescription(this, info);
            }
        }

        public class Clause : ExtensibleObject, IOnuRuleClause
        {
            private const byte DefaultFieldSelect = 0;
            private const ulong DefaultValue = 0;
            private const FilterOperator DefaultOperator = 0;

            public byte FieldSelect { get; set; }
            public ulong MatchValue { get; set; }
            public FilterOperator Operator { get; set; }

            public Clause() : this(DefaultFieldSelect, DefaultValue, DefaultOperator) { }
            /// <summary>
            /// Copies the three values from any IOnuRuleClause into a new Clause.
            /// </summary>
            public Clause(IOnuRuleClause clause) : this(clause.FieldSelect, clause.MatchValue, clause.Operator) { }
            public Clause(byte field, ulong match, FilterOperator op)
            {
                FieldSelect = field;
                MatchValue = match;
                Operator = op;
            }

            /// <summary>
            /// FieldSelectIdx and LookupValue map straight across, while the operator is cast by
            /// value between OltRuleOp and FilterOperator.
            /// </summary>
            public static Clause FromMsgClause(Ixnedex.Host.Messages.Tip.Structures.OnuRuleClause pClause)
            {
                return new Clause
                {
                    FieldSelect = pClause.FieldSelectIdx,
                    MatchValue = pClause.LookupValue,
                    Operator = (SharedControls.FilterOperator)pClause.Op
                };
            }

            public Ixnedex.Host.Messages.Tip.Structures.OnuRuleClause ToMsgClause()
            {
                return new Ixnedex.Host.Messages.Tip.Structures.OnuRuleClause
                {
                    FieldSelectIdx = this.FieldSelect,
                    LookupValue = this.MatchValue,
                    Op = (OltRuleOp)Operator
                };
            }
        }
        #endregion

        /// <summary>
        /// These are bit flags that can be combined, e.g. StopTraffic | EraseRules = 0x06.
        /// ApplySingleInner forwards only ResumeTraffic and StopTraffic.
        /// </summary>
        [Flags]
        public enum GlobalFlags
        {
            None = 0,
            ResumeTraffic = 0x01,
            StopTraffic = 0x02,
            EraseRules = 0x04
        }
    }
}
