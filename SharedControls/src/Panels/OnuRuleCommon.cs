/*
 * Decides which rule actions a chip and port support, and turns rules and their clauses into
 * readable text. IsSupported matches the chip ID against product-family flags and answers for each
 * group of actions. GetRuleParameterType says what a rule's ActionParameter holds; GetDescription
 * uses it to decode that parameter and falls back to GetNiceName for the other actions. The clause
 * overload of GetDescription renders each condition, and the rule overload joins those with "and".
 * No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ixnedex.Utils.Internal;
namespace SharedControls.Panels
{
    public static class OnuRuleCommon
    {
        /// <summary>
        /// Returns false for any action without a case, including values outside the enum. The port
        /// number matters only for the As01 and As05 families: tag-adding actions are allowed on
        /// As01 only at port 0 and on As05 only away from port 0.
        /// </summary>
        public static bool IsSupported(ushort port, ushort chipId, OnuRuleAction action)
        {
            // Each family flag is computed on its own, so a chip ID that matches several flags
            // passes an action group if any one of its conditions holds.
            bool PortZero = port == 0;
            bool IsAs01 = ProductIDs.Is(chipId, OnuProductIDs.Ixnedex_As01);
            bool IsAs05 = ProductIDs.Is(chipId, OnuProductIDs.Ixnedex_As05);
            bool IsAc2k = ProductIDs.Is(chipId, OnuProductIDs.Ixnedex_Ac2k);
            bool IsAc5k = ProductIDs.Is(chipId, OnuProductIDs.Ixnedex_Ac5k);
            bool IsXPon = ProductIDs.Is(chipId, OltProductIDs.XPON);
            bool IsFPon = ProductIDs.Is(chipId, OltProductIDs.FPON);

            switch (action)
            {
                // Unsupported:
                case OnuRuleAction.Reserved1:
                case OnuRuleAction.Reserved2:
                case OnuRuleAction.Reserved3:
                case OnuRuleAction.Reserved4:
                case OnuRuleAction.Reserved5:
                    return false;

                // Supported on everything:
                case OnuRuleAction.ForwardUnaffected:
                case OnuRuleAction.SetDestination:
                case OnuRuleAction.Discard:
                case OnuRuleAction.ForwardClearDiscard:
                    return true;

                case OnuRuleAction.AddVlanTag:
                case OnuRuleAction.SetVidAddVlanTag:
                case OnuRuleAction.AddTagForward:
                case OnuRuleAction.SetVidAddTagForward:
                    // Example: a chip that matches only As05 returns true at port 3 and false at
                    // port 0; one that matches only As01 gives the reverse.
                    return (IsAc2k || (IsAs05 && !PortZero) || (IsAs01 && PortZero));

                case OnuRuleAction.DeleteVlanTag:
                case OnuRuleAction.DeleteTagAddTag:
                case OnuRuleAction.DeleteTagAddTagSetVid:
                case OnuRuleAction.ClearAddTag:
                case OnuRuleAction.ClearDelTag:
                case OnuRuleAction.ClearDelTagAndAddTag:
                case OnuRuleAction.DeleteTagForward:
                case OnuRuleAction.DeleteTagAddTagReplaceTagForward:
                case OnuRuleAction.DeleteTagAddTagSetVidForward:
                case OnuRuleAction.ClearAddTagForward:
                case OnuRuleAction.ClearDelTagForward:
                case OnuRuleAction.ClearDelTagAndAddTagForward:
                    // Unlike the tag-adding group, As05 passes here at any port; As01 still needs
                    // port 0.
                    return (IsAc2k || IsAs05 || (IsAs01 && PortZero));

                case OnuRuleAction.SetCos:
                case OnuRuleAction.CopyFieldToCos:
                case OnuRuleAction.CopyFieldToVid:
                case OnuRuleAction.SetCosForward:
                case OnuRuleAction.CopyFieldToCosForward:
                case OnuRuleAction.CopyFieldToVidForward:
                    // The port number plays no part for this group.
                    return IsAc5k || IsFPon;

                case OnuRuleAction.SetDestinationForward:
                    // Refused only for chips that match XPON; any other chip ID, even one that
                    // matches no flag, gets true.
                    return !IsXPon;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Tells GetDescription how to read ActionParameter; None means the action is shown by its
        /// plain name.
        /// </summary>
        public static OnuRuleParameterTypes GetRuleParameterType(OnuRuleAction action)
        {
            switch (action)
            {
                case OnuRuleAction.SetDestination:
                case OnuRuleAction.SetDestinationForward:
                    return OnuRuleParameterTypes.QueueDestination;

                case OnuRuleAction.SetVidAddVlanTag:
                case OnuRuleAction.DeleteTagAddTagSetVid:
                case OnuRuleAction.SetVidAddTagForward:
                case OnuRuleAction.DeleteTagAddTagSetVidForward:
                    return OnuRuleParameterTypes.Vid;

                case OnuRuleAction.SetCos:
                case OnuRuleAction.SetCosForward:
                    return OnuRuleParameterTypes.Cos;

                default:
                    return OnuRuleParameterTypes.None;
            }
        }

        /// <summary>
        /// Returns null for values without a case, and all five Reserved values share the text
        /// "Reserved".
        /// </summary>
        public static string GetNiceName(OnuRuleAction action)
        {
            switch (action)
            {
                case OnuRuleAction.ForwardUnaffected:
                    return "No operation";

                case OnuRuleAction.Reserved1:
                    return "Reserved";

                case OnuRuleAction.SetDestination:
                    return "Set Destination";

                case OnuRuleAction.AddVlanTag:
                    return "Add VLAN Tag";

                case OnuRuleAction.DeleteVlanTag:
                    return "Delete VLAN Tag";

                case OnuRuleAction.SetVidAddVlanTag:
                    return "Set VID Add VLAN Tag";

                case OnuRuleAction.SetCos:
                    return "Set CoS";

                case OnuRuleAction.DeleteTagAddTag:
                    return "Replace Tag";

                case OnuRuleAction.DeleteTagAddTagSetVid:
                    return "Replace Tag Set VID";

                case OnuRuleAction.ClearAddTag:
                    return "Clear Add Tag";

                case OnuRuleAction.ClearDelTag:
                    return "Clear Del Tag";

                case OnuRuleAction.ClearDelTagAndAddTag:
                    return "Clear Del Tag and Add Tag";

                case OnuRuleAction.CopyFieldToCos:
                    return "Copy field to CoS";

                case OnuRuleAction.CopyFieldToVid:
                    return "Copy field to VID";

                case OnuRuleAction.Discard:
                    return "Discard";

                case OnuRuleAction.Reserved2:
                    return "Reserved";

                case OnuRuleAction.ForwardClearDiscard:
                    return "Forward (Clear Discard)";

                case OnuRuleAction.Reserved3:
                    return "Reserved";

                case OnuRuleAction.SetDestinationForward:
                    return "Set Destination Forward";

                case OnuRuleAction.AddTagForward:
                    return "Add Tag Forward";

                case OnuRuleAction.DeleteTagForward:
                    return "Delete Tag Forward";

                case OnuRuleAction.SetVidAddTagForward:
                    return "Set VID Add Tag Forward";

                case OnuRuleAction.SetCosForward:
                    return "Set CoS Forward";

                case OnuRuleAction.DeleteTagAddTagReplaceTagForward:
                    return "Replace Tag Forward";

                case OnuRuleAction.DeleteTagAddTagSetVidForward:
                    return "Replace Tag Set VID Forward";

                case OnuRuleAction.ClearAddTagForward:
                    return "Clear Add Tag Forward";

                case OnuRuleAction.ClearDelTagForward:
                    return "Clear Del Tag Forward";

                case OnuRuleAction.ClearDelTagAndAddTagForward:
                    return "Clear Del Tag and Add Tag Forward";

                case OnuRuleAction.CopyFieldToCosForward:
                    return "Copy field to CoS Forward";

                case OnuRuleAction.CopyFieldToVidForward:
                    return "Copy field to VID Forward";

                case OnuRuleAction.Reserved4:
                    return "Reserved";

                case OnuRuleAction.Reserved5:
                    return "Reserved";

                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds text such as "&lt;pri 05&gt; do (Discard) if (a == 0x1) and (b exists)
        /// &lt;volatile&gt;". The port supplies the port type used in destination wording and the
        /// field selectors used for the clauses.
        /// </summary>
        public static string GetDescription(IOnuRule rule, IOnuPortInfo port)
        {
            StringBuilder sb = new StringBuilder();

            // D2 pads to at least two digits: precedence 5 prints as "05", and 123 keeps all three
            // digits.
            sb.Append("<pri " + rule.Precedence.ToString("D2") + "> ");
            string actionDesc;
            switch (OnuRuleCommon.GetRuleParameterType(rule.Action))
            {
                case OnuRuleParameterTypes.QueueDestination:
                    {
                        // The high byte is the link and the low byte the queue. For example,
                        // 0x0203 gives link 2 and queue 3, shown as "Link 2, Q 3"; on a UNI port
                        // the link is shown one lower, as "UNI port 1, Q 3".
                        int link = (rule.ActionParameter & 0xff00) >> 8;
                        int queue = (rule.ActionParameter & 0xff);
                        string type;
                        if (port.PortType == PortType.Uni)
                        {
                            type = "UNI port";
                            link--;
                        }
                        else
                        {
                            type = "Link";
                        }
                        actionDesc = "Set Destination to [" + type + " " + link + ", Q " + queue + "]";
                        if (rule.Action == OnuRuleAction.SetDestinationForward)
                            actionDesc += " and Forward";
                        break;
                    }
                case OnuRuleParameterTypes.Vid:
                    {
                        // VID and CoS values are printed in decimal, exactly as stored in
                        // ActionParameter.
                        int vid = rule.ActionParameter;
                        // Only the two DeleteTagAddTagSetVid actions are worded as a replacement;
                        // the other VID actions say "Add Tag".
                        if (rule.Action == OnuRuleAction.DeleteTagAddTagSetVid || rule.Action == OnuRuleAction.DeleteTagAddTagSetVidForward)
                            actionDesc = "Replace Tag with VID [" + vid + "]";
                        else
                            actionDesc = "Add Tag with VID [" + vid + "]";
                        if (rule.Action == OnuRuleAction.SetVidAddTagForward || rule.Action == OnuRuleAction.DeleteTagAddTagSetVidForward)
                            actionDesc += " and Forward";
                        break;
                    }
                case OnuRuleParameterTypes.Cos:
                    {
                        int cos = rule.ActionParameter;
                        actionDesc = "Set CoS to [" + cos + "]";
                        if (rule.Action == OnuRuleAction.SetCosForward)
                            actionDesc += " and Forward";
                        break;
                    }
                default:
                    {
                        // GetNiceName returns null for an unlisted action, and concatenating null
                        // gives "do ()".
                        actionDesc = OnuRuleCommon.GetNiceName(rule.Action);
                        break;
                    }
            }

            sb.Append("do (" + actionDesc + ")");

            // A rule with no clauses gets no " if " part at all.
            if (rule.Clauses.Count > 0)
            {
                sb.Append(" if ");
                for (int i = 0; i < rule.Clauses.Count; i++)
                {
                    if (i > 0)
                        sb.Append(" and ");
                    sb.Append("(" + OnuRuleCommon.GetDescription(rule.Clauses[i], port.Fields) + ")");
                }
            }

            // The flag is tested bitwise, so other flag bits set alongside Volatile make no
            // difference.
            if ((rule.Flags & OnuRuleFlags.Volatile) != 0)
                sb.Append(" <volatile>");

            return sb.ToString();
        }

        public static string GetDescription(IOnuRuleClause clause, IList<IOnuFieldSelector> fields)
        {
            // A FieldSelect at or past the end of the selector list prints "Unknown" instead of
            // indexing out of range; otherwise the selector formats itself, given the select
            // value.
            string fieldName = clause.FieldSelect < fields.Count ? fields[(int)clause.FieldSelect].ToString(clause.FieldSelect) : "Unknown";
            switch (clause.Operator)
            {
                // Never and Always ignore both the field and the match value.
                case FilterOperator.NeverMatch:
                    return "Never";
                case FilterOperator.EqualTo:
                    // The match value is printed as uppercase hex, so 255 appears as "0xFF".
                    return fieldName + " == 0x" + clause.MatchValue.ToString("X");
                case FilterOperator.NotEqualTo:
                    return fieldName + " != 0x" + clause.MatchValue.ToString("X");
                case FilterOperator.LessThanOrEqualTo:
                    return fieldName + " <= 0x" + clause.MatchValue.ToString("X");
                case FilterOperator.GreaterThanOrEqualTo:
                    return fieldName + " >= 0x" + clause.MatchValue.ToString("X");
                case FilterOperator.MatchWhenFieldExists:
                    return fieldName + " exists";
                case FilterOperator.MatchWhenFieldDoesNotExist:
                    return fieldName + " does not exist";
                case FilterOperator.AlwaysMatch:
                    return "Always";
                default:
                    // An unlisted operator gives an empty string, which the rule overload shows as
                    // "()".
                    return "";
            }
        }
        
    }
}
