/*
 * Gives filter rule screens a fixed display order for FilterOperator values and a short label for
 * each value. The UI can use the list to fill a selector and the label to show each entry by
 * symbol or phrase.
 */
using System.Collections.Generic;

namespace SharedControls
{
    public static class FilterRulesCommon
    {
        /// <summary>
        /// Builds a new list on every call, so a caller can reorder or trim it without affecting
        /// later callers. The two catch-all operators sit at the ends, NeverMatch first and
        /// AlwaysMatch last, with the comparisons and the field-presence tests between them.
        /// </summary>
        public static List<FilterOperator> GetFilterOperatorsSorted()
        {
            return new List<FilterOperator>()
            {
                FilterOperator.NeverMatch,
                FilterOperator.EqualTo,
                FilterOperator.NotEqualTo,
                FilterOperator.LessThanOrEqualTo,
                FilterOperator.GreaterThanOrEqualTo,
                FilterOperator.MatchWhenFieldExists,
                FilterOperator.MatchWhenFieldDoesNotExist,
                FilterOperator.AlwaysMatch
            };
        }

        /// <summary>
        /// Comparisons map to operator symbols and the other cases map to short phrases.
        /// </summary>
        public static string GetFilterOperatorSymbol(FilterOperator op)
        {
            switch (op)
            {
                case FilterOperator.NeverMatch:
                    return "Never Match";
                case FilterOperator.EqualTo:
                    return "==";
                case FilterOperator.NotEqualTo:
                    return "!=";
                case FilterOperator.LessThanOrEqualTo:
                    return "<=";
                case FilterOperator.GreaterThanOrEqualTo:
                    return ">=";
                case FilterOperator.MatchWhenFieldExists:
                    return "Field Exists";
                case FilterOperator.MatchWhenFieldDoesNotExist:
                    return "Field Not Exist";
                case FilterOperator.AlwaysMatch:
                    return "Always Match";
                // Any value without a case, such as an integer cast to FilterOperator, yields an
                // empty label instead of an exception.
                default:
                    return "";
            }
        }
    }
}
