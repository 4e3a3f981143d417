/*
 * Reads, edits and writes the TELBEZO packet-classification rules of one ONU user port, and
 * renders them as text. A revert reads the port's rules from the device into Rules. An apply
 * compares Rules with the last reverted copy, then sends a delete request for rules that have gone
 * and an add request for new ones. Rule and Clause convert to and from the TelbezoOnuClassif
 * message types, and every clause value, whatever its field, is held in a 128-bit Ipv6Address. The
 * Fields and Operators enums cross to the message enums by numeric cast and also index the
 * display-name table, so their order must stay in step with all of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.HostLibs;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    /// <summary>
    /// Applies to all user ports of the listed OLT/ONU products that use TELBEZO vendor OAM.
    /// </summary>
    [OnuPortSettings("TELBEZO Classification", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.AllUser,
        VendorOamTypes.Telbezo)]
    public class OnuTelbezoPortClassificationTemplate : PortSettingsTemplate
    {
        #region Fields

        /// <summary>
        /// These render into the user interface
        /// </summary>
        private static readonly string[] FieldNames = new string[]
		    {
			    "MAC DA",
			    "MAC SA",
			    "VLAN CoS",
			    "VLAN ID",
			    "EtherType",
			    "IPv4 DA",
			    "IPv4 SA",
			    "IPv4 Type",
			    "IPv4 ToS",
			    "IP Traffic Class(IPv6)",
			    "SRC L4 Port",
			    "DST L4 Port",
			    "IP Version(v4 or v6)",
			    "IP Flow Label(IPv6)",
			    "DST IPv6 Addr",
			    "SRC IPv6 Addr",
			    "DST IPv6 Prefix",
			    "SRC IPv6 Prefix",
			    "Next Header(IPv6)"
		    };

        #endregion Fields

        #region Properties

        /// <summary>
        /// The wanted rule set for the port. A successful revert replaces its contents with what
        /// the device reports.
        /// </summary>
        public List<Rule> Rules { get; set; }

        #endregion Properties

        #region Constructors

        public OnuTelbezoPortClassificationTemplate()
        {
            Rules = new List<Rule>();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Every request in this class builds its port label with this version. When the ONU
        /// reports none, it falls back to Telbezo21. The cast throws InvalidCastException if Port
        /// is not an OnuPortTemplate.
        /// </summary>
        public TelbezoVersion TelbezoVersion
        {
            // When the ONU reports no TELBEZO version, V3_3 is assumed for building port labels.
            get { return ((OnuPortTemplate) Port).Onu.Info.Info.TelbezoVersion ?? TelbezoVersion.Telbezo21; }
        }

        public void ClearClassification()
        {
            // Asks the device to drop all classification rules on this port. Rules itself is not
            // touched here.
            var msg = new TelbezoClearClassificationRequest
                {
                    TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion)
                };
            msg.TrySend(Comm.Comm);
        }

        protected override bool ApplySingleInner()
        {
            // The diff below needs the device's current rules as a baseline. If no revert has
            // happened yet, RevertSingleLastCopy is run first, and a false result aborts the apply
            // before anything is sent.
            if (!HasRevertedAtLeastOnce && !RevertSingleLastCopy())
                return false;
            // OnLastRevert should NEVER be null here if above if statement not triggered,
            // but check incase something fishy happens in logic above

            if (OnLastRevert == null)
                return false;
			
            // The reverted copy stands for what the device holds now; its Rules are the baseline
            // for the diff.
            var last = (OnuTelbezoPortClassificationTemplate)OnLastRevert;

            // Membership is tested with List.Contains, so which rules count as unchanged depends
            // on the Equals that Rule inherits from ExtensibleObject. Example: Rules {A, B}
            // against last {B, C} gives toAdd {A} and toDelete {C}, and B is not resent.
            var toAdd = new List<Rule>();
            var toDelete = new List<Rule>();

            // Figure out what rules we need to add
            foreach (var r in Rules)
                if (!last.Rules.Contains(r))
                    toAdd.Add(r);
            // Rules present on the device but no longer wanted are collected for deletion.
            foreach (var r in last.Rules)
                if (!Rules.Contains(r))
                    toDelete.Add(r);

            // Deletes go out before adds. If the delete request fails, the add request is never
            // sent and the apply reports false. When both lists are empty, no message is sent at
            // all.
            if (toDelete.Count > 0)
            {
                var msg = new DeleteTelbezoClassificationRequest { TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion) };
                // All removed rules travel in one request, each converted to its message form.
                msg.Rules.AddRange(toDelete.ConvertAll(r => r.ToMsgRule()));
                if (!msg.TrySend(Comm.Comm).IsSuccess)
                    return false;
            } if (toAdd.Count > 0)
            {
                var msg = new AddTelbezoClassificationRequest { TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion) };
                // All new rules travel in one request, so they succeed or fail together from this
                // method's point of view.
                msg.Rules.AddRange(toAdd.ConvertAll(r => r.ToMsgRule()));
                if (!msg.TrySend(Comm.Comm).IsSuccess)
                    return false;
            }

            // Reached only when every request that was needed reported success.
            return true;
        }

        protected override bool RevertSingleInner()
        {
            // Reads the port's current rule list from the device.
            var msg = new GetTelbezoClassificationRequest {TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion)};
            var resp = msg.TrySend(Comm.Comm);
            // On failure Rules keeps its old contents, because the Clear below is not reached.
            if (!resp.IsSuccess)
                return false;

            // The device's answer fully replaces the local list, in the order the response lists
            // the rules.
            Rules.Clear();
            foreach (var r in resp.Response.Rules)
                Rules.Add(Rule.FromMsgRule(r));
            return true;
        }

        public static string GetFieldSelectName(Fields field)
        {
            // FieldNames is indexed by the enum's ordinal, so its entries must stay in the same
            // order as Fields. Example: Fields.IpPrec is 9 and maps to "IP Traffic Class(IPv6)".
            // Values of 19 or more give "Unknown".
            return (int) field < FieldNames.Length ? FieldNames[(int) field] : "Unknown";
        }

        public static string GetOperatorSymbol(Operators pOperator)
        {
            // Values outside the eight named operators return null rather than throwing.
            switch (pOperator)
            {
                case Operators.NeverMatch:
                    return "Never Match";
                case Operators.EqualTo:
                    return "==";
                case Operators.NotEqualTo:
                    return "!=";
                case Operators.LessThanOrEqualTo:
                    return "<=";
                case Operators.GreaterThanOrEqualTo:
                    return ">=";
                case Operators.MatchWhenFieldExists:
                    return "Field Exists";
                case Operators.MatchWhenFieldDoesNotExist:
                    return "Field Not Exist";
                case Operators.AlwaysMatch:
                    return "Always Match";
                default: return null;
            }
        }

        public static string GetNiceDescription(Rule pRule)
        {
            var str = new StringBuilder();
            // Builds a line such as "<Prec 03> <Q 00> [(VLAN ID == 0x64)]". Precedence and queue
            // are padded to two digits, and each tag ends with a space.
            str.Append("<Prec " + pRule.Precedence.ToString("d2") + "> ");
            str.Append("<Q " + pRule.DestQueue.ToString("d2") + "> ");
            // A PriMark of 255, the Rule default, leaves out the 802.1d priority tag. Any other
            // value, for example 5, adds "<802.1d pri 05> ".
            if (pRule.PriMark != 255)
                str.Append("<802.1d pri " + pRule.PriMark.ToString("d2") + "> ");
            str.Append("["); // Begin Rule
            // Clauses are joined with " and ", each in parentheses. A rule with no clauses renders
            // as "[]".
            for (int i = 0; i < pRule.Clauses.Count; i++)
            {
                if (i > 0)
                    str.Append(" and ");
                str.Append("(" + GetNiceDescription(pRule.Clauses[i]) + ")");
            }
            str.Append("]"); // End Rule
            return str.ToString();
        }

        public static string GetNiceDescription(Clause clause)
        {
            // Unknown field values render as "Unknown" through GetFieldSelectName.
            string f = GetFieldSelectName(clause.FieldSelect);
            string v = clause.ValueDisplayString;

            // Unlike GetOperatorSymbol, an operator with no case here throws
            // NotSupportedException. The two match-all operators and the never-match operator
            // ignore both field and value.
            switch (clause.Operator)
            {
                case Operators.NeverMatch:
                    return "Never";
                case Operators.EqualTo:
                    return f + " == " + v;
                case Operators.NotEqualTo:
                    return f + " != " + v;
                case Operators.LessThanOrEqualTo:
                    return f + " <= " + v;
                case Operators.GreaterThanOrEqualTo:
                    return f + " >= " + v;
                case Operators.MatchWhenFieldExists:
                    return f + " exists";
                case Operators.MatchWhenFieldDoesNotExist:
                    return f + " does not exist";
                case Operators.AlwaysMatch:
                    return "Always";
                default:
                    throw new NotSupportedException();
            }
        }

        public static List<Operators> GetOperatorsSorted()
        {
            // A new list is built on each call, so callers may change it. It lists the operators
            // in their enum order.
            return new List<Operators>(new [] {Operators.NeverMatch,
                Operators.EqualTo, Operators.NotEqualTo, Operators.LessThanOrEqualTo,
                Operators.GreaterThanOrEqualTo, Operators.MatchWhenFieldExists,
                Operators.MatchWhenFieldDoesNotExist, Operators.AlwaysMatch});
        }

        #endregion Public Methods

        #region Nested Type: ClauseFormat

        /// <summary>
        /// Picks how a clause value is shown: hex for scalar and MAC fields, address notation for
        /// the IPv6 address and prefix fields.
        /// </summary>
        public enum ClauseFormat
        {
            Hex,
            IPv6
        }

        #endregion

        #region Nested Type: Fields

        /// <summary>
        /// The ordinals are cast straight to TelbezoOnuClassifField in ToMsgClause and cast back in
        /// GetMsgClause. They also index FieldNames, so inserting or reordering a member breaks all
        /// three.
        /// </summary>
        public enum Fields
        {
            Da,
            Sa,
            VlanPri,
            VlanId,
            EthType,
            DestIp,
            SourceIp,
            IpType,
            IpTos,
            IpPrec,
            SourcePort,
            DestPort,
            IpVersion,
            IpFlowLabel,
            DstIpv6,
            SrcIpv6,
            DstIpv6Pre,
            SrcIpv6Pre,
            NxtHdr
        }

        #endregion

        #region Nested Type: Operators

        /// <summary>
        /// The ordinals cross to and from TelbezoOnuClassifOperator by byte cast, and
        /// GetOperatorsSorted lists them in this same order.
        /// </summary>
        public enum Operators
        {
            NeverMatch,
            EqualTo,
            NotEqualTo,
            LessThanOrEqualTo,
            GreaterThanOrEqualTo,
            MatchWhenFieldExists,
            MatchWhenFieldDoesNotExist,
            AlwaysMatch
        }

        #endregion

        #region Nested Type: Rule

        public class Rule : ExtensibleObject
        {
            public Rule()
            {
                // Defaults for a new rule: precedence 3, queue 0, and PriMark 255, which
                // GetNiceDescription treats as no 802.1d priority mark.
                Precedence = 3;
                DestQueue = 0;
                PriMark = 255;
                Clauses = new List<Clause>();
            }

            public byte Precedence { get; set; }

            public byte DestQueue { get; set; }

            public byte PriMark { get; set; }

            public List<Clause> Clauses { get; set; }

            /// <summary>
            /// Copies precedence, queue and priority mark as they are, and converts each message
            /// clause through Clause.FromMsgClause. That call throws NotSupportedException for a
            /// clause it cannot match.
            /// </summary>
            public static Rule FromMsgRule(TelbezoOnuClassifRule pRule)
            {
                var r = new Rule();
                r.Precedence = pRule.Precedence;
                r.DestQueue = pRule.DestQueue;
                r.PriMark = pRule.Set8021dPri;
                r.Clauses.Clear();
                foreach (var c in pRule.Clauses)
                    r.Clauses.Add(Clause.FromMsgClause(c));
                return r;
            }

            /// <summary>
            /// Builds the message form used by the add and delete requests. A clause whose field
            /// has no message case makes ToMsgClause throw.
            /// </summary>
            public TelbezoOnuClassifRule ToMsgRule()
            {
                var r = new TelbezoOnuClassifRule();
                r.Precedence = Precedence;
                r.DestQueue = DestQueue;
                r.Set8021dPri = PriMark;
                r.Clauses.AddRange(Clauses.ConvertAll(c => c.ToMsgClause()));
                return r;
            }
        }

        #endregion

        #region Nested Type: Clause

        public class Clause : ExtensibleObject
        {


            #region Constructors

            /// <summary>
            /// A new clause defaults to MAC DA, Ipv6Address.Default and NeverMatch, so it matches
            /// nothing until it is edited.
            /// </summary>
            public Clause()
                : this(Fields.Da, Ipv6Address.Default, Operators.NeverMatch)
            {
            }

            public Clause(Fields field, Ipv6Address val, Operators op)
            {
                FieldSelect = field;
                MatchValue = val;
                Operator = op;
            }

            #endregion Constructors

            #region Properties

            public Fields FieldSelect { get; set; }

            /// <summary>
            /// One 128-bit container serves every field. Scalar and MAC fields use only
            /// LowOrderData, while the IPv6 address and prefix fields use the whole value.
            /// </summary>
            public Ipv6Address MatchValue { get; set; }

            public Operators Operator { get; set; }

            public ClauseFormat StringFormat
            {
                get
                {
                    // Only the four IPv6 address and prefix fields use address notation; every
                    // other field, MAC addresses included, is shown in hex.
                    switch (FieldSelect)
                    {
                        case Fields.DstIpv6:
                        case Fields.SrcIpv6:
                        case Fields.DstIpv6Pre:
                        case Fields.SrcIpv6Pre:
                            return ClauseFormat.IPv6;
                        default:
                            return ClauseFormat.Hex;
                    }
                }
            }

            public string ValueDisplayString
            {
                get
                {
                    switch (StringFormat)
                    {
                        case ClauseFormat.Hex:
                            var str = new StringBuilder();
                            str.Append("0x");
                            // With HighOrderData at 0, the low half is printed without padding, so
                            // 0x8100 shows as "0x8100".
                            if (MatchValue.HighOrderData == 0)
                                str.Append(MatchValue.LowOrderData.ToString("X"));
                            else
                            {
                                // Otherwise the low half is padded to 16 digits so its digits keep
                                // their place. Example: high 1 and low 0xAB give "0x1" followed by
                                // "00000000000000AB".
                                str.Append(MatchValue.HighOrderData.ToString("X"));
                                str.Append(MatchValue.LowOrderData.ToString("X16"));
                            }
                            return str.ToString();

                        case ClauseFormat.IPv6:
                            return MatchValue.ToString();
                        default:
                            throw new NotSupportedException();
                    }
                }
            }

            #endregion Properties

            public TelbezoOnuClassifClauseBase ToMsgClause()
            {
                // Operator and field go to the message enums by numeric cast, so the ordinals must
                // match.
                TelbezoOnuClassifOperator omOp = (TelbezoOnuClassifOperator)(byte)Operator;
                switch ((TelbezoOnuClassifField)(byte)FieldSelect)
                {
                    case TelbezoOnuClassifField.Da:
                        // MAC addresses are built from the low 64 bits. The narrowing casts in the
                        // cases below keep only the low bits, so a VlanId of 0x10064 is sent as
                        // 0x0064.
                        return new TelbezoOnuClassifClauseDa(new MacAddress(MatchValue.LowOrderData), omOp);
                    case TelbezoOnuClassifField.Sa:
                        return new TelbezoOnuClassifClauseSa(new MacAddress(MatchValue.LowOrderData), omOp);
                    case TelbezoOnuClassifField.VlanPri:
                        return new TelbezoOnuClassifClauseVlanPri((byte)MatchValue.LowOrderData, omOp);
                    case TelbezoOnuClassifField.VlanId:
                        return new TelbezoOnuClassifClauseVlanId((ushort)MatchValue.LowOrderData, omOp);
                    case TelbezoOnuClassifField.EthType:
                        return new TelbezoOnuClassifClauseEthType((ushort)MatchValue.LowOrderData, omOp);
                    case TelbezoOnuClassifField.DestIp:
                        return new TelbezoOnuClassifClauseDestIp(new IpAddress((uint)MatchValue.LowOrderData), omOp);
                    case TelbezoOnuClassifField.SourceIp:
                        return new TelbezoOnuClassifClauseSourceIp(new IpAddress((uint)MatchValue.LowOrderData), omOp);
                    case TelbezoOnuClassifField.IpType:
                        return new TelbezoOnuClassifClauseIpType((byte)MatchValue.LowOrderData, omOp);
                    case TelbezoOnuClassifField.IpTos:
                        return new TelbezoOnuClassifClauseIpTos((byte)MatchValue.LowOrderData, omOp);
                    case TelbezoOnuClassifField.IpPrec:
                        return new TelbezoOnuClassifClauseIpPrec((byte)MatchValue.LowOrderData, omOp);
                    case TelbezoOnuClassifField.SourcePort:
                        return new TelbezoOnuClassifClauseSourcePort((ushort)MatchValue.LowOrderData, omOp);
                    case TelbezoOnuClassifField.DestPort:
                        return new TelbezoOnuClassifClauseDestPort((ushort)MatchValue.LowOrderData, omOp);
                    case TelbezoOnuClassifField.IpVer:
                        return new TelbezoOnuClassifClauseIpVer((byte)MatchValue.LowOrderData, omOp);
                    case TelbezoOnuClassifField.IpFlowLabel:
                        return new TelbezoOnuClassifClauseIpFlowLabel((uint)MatchValue.LowOrderData, omOp);
                    case TelbezoOnuClassifField.DstIpv6:
                        // The IPv6 address and prefix clauses get the whole 128-bit value.
                        return new TelbezoOnuClassifClauseDstIpv6(MatchValue, omOp);
                    case TelbezoOnuClassifField.SrcIpv6:
                        return new TelbezoOnuClassifClauseSrcIpv6(MatchValue, omOp);
                    case TelbezoOnuClassifField.DstIpv6Pre:
                        return new TelbezoOnuClassifClauseDstIpv6Pre(MatchValue, omOp);
                    case TelbezoOnuClassifField.SrcIpv6Pre:
                        return new TelbezoOnuClassifClauseSrcIpv6Pre(MatchValue, omOp);
                    case TelbezoOnuClassifField.NxtHdr:
                        return new TelbezoOnuClassifClauseNxtHdr((byte)MatchValue.LowOrderData, omOp);
                }
                // Reached when the cast field value has no case above, for example an out-of-range
                // Fields value.
                throw new NotSupportedException();
            }

            public static Clause FromMsgClause(TelbezoOnuClassifClauseBase clause)
            {
                // Every entry is evaluated. Each returns null unless the clause's runtime type is
                // that entry's type, and the first non-null result is taken. Scalar values are
                // placed in the low 64 bits with the high half at 0.
                var clauses = new Clause[] {
                    GetMsgClause((TelbezoOnuClassifClauseDa v) => new Ipv6Address(0, (ulong)v.Val.ToLong()), v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseSa v) => new Ipv6Address(0, (ulong)v.Val.ToLong()), v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseVlanPri v) => new Ipv6Address(0, v.Val), v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseVlanId v) => new Ipv6Address(0, v.Val), v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseEthType v) => new Ipv6Address(0, v.Val), v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseDestIp v) => new Ipv6Address(0, v.Val.Address), v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseSourceIp v) => new Ipv6Address(0, v.Val.Address), v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseIpType v) => new Ipv6Address(0, v.Val), v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseIpTos v) => new Ipv6Address(0, v.Val), v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseIpPrec v) => new Ipv6Address(0, v.Val), v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseSourcePort v) => new Ipv6Address(0, v.Val), v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseDestPort v) => new Ipv6Address(0, v.Val), v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseIpVer v) => new Ipv6Address(0, v.Val), v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseIpFlowLabel v) => new Ipv6Address(0, v.Val), v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseIpFlowLabel v) => new Ipv6Address(0, v.Val), v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseDstIpv6 v) => v.Val, v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseSrcIpv6 v) => v.Val, v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseDstIpv6Pre v) => v.Val, v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseSrcIpv6Pre v) => v.Val, v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseNxtHdr v) => new Ipv6Address(0, v.Val), v => v.Op, clause),
                    GetMsgClause((TelbezoOnuClassifClauseUnknown v) => 
                            new Ipv6Address(new BigEndianBinaryReader(new System.IO.MemoryStream(v.Val.ToArray()))), v => v.Op, clause),
                };

                // No match means the clause is of a type not listed above, which is reported as
                // NotSupportedException.
                var c = clauses.FirstOrDefault(x => x != null);
                if (c == null)
                    throw new NotSupportedException("Could not convert clause");
                return c;
            }

            private static Clause GetMsgClause<T>(Func<T, Ipv6Address> valGetter, Func<T, TelbezoOnuClassifOperator> opGetter, TelbezoOnuClassifClauseBase val) where T : TelbezoOnuClassifClauseBase
            {
                // The field and operator come from the message clause's own Field and operator by
                // numeric cast, not from T, so only the value getter depends on the type. A
                // non-matching type returns null so that FromMsgClause can move on to the next
                // entry.
                if (val is T)
                    return new Clause((PcHostGui.Templates.ONU_Templates.TELBEZO.OnuTelbezoPortClassificationTemplate.Fields)val.Field, valGetter((T)val), (PcHostGui.Templates.ONU_Templates.TELBEZO.OnuTelbezoPortClassificationTemplate.Operators)opGetter((T)val));
                return null;
            }

        }

        #endregion
    }
}
