namespace SharedControls
{
    /// <summary>
    /// Comparison of a rule clause. The values are those of the OLT rule operator on the wire
    /// (Ixnedex.Host.Messages' OltRuleOp, OltMessages' FilterOperators), so the two convert by a plain cast.
    /// </summary>
    public enum FilterOperator : byte
    {
        NeverMatch = 0,
        EqualTo,
        NotEqualTo,
        LessThanOrEqualTo,
        GreaterThanOrEqualTo,
        MatchWhenFieldExists,
        MatchWhenFieldDoesNotExist,
        AlwaysMatch,

        // Other names the callers use for the same operators (display goes through
        // FilterRulesCommon.GetFilterOperatorSymbol, never through the enum name).
        Never = NeverMatch,
        Equal = EqualTo,
        LogicalEqual = EqualTo,
        IntWithMaskEqual = EqualTo,
        NotEqual = NotEqualTo,
        LessOrEqual = LessThanOrEqualTo,
        GreaterOrEqual = GreaterThanOrEqualTo,
        Exists = MatchWhenFieldExists,
        DoesNotExist = MatchWhenFieldDoesNotExist,
        NotExists = MatchWhenFieldDoesNotExist,
        Always = AlwaysMatch,
        All = AlwaysMatch,
    }
}
