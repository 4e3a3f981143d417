namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// The same 0 to 7 order as TelbezoOnuClassifOperator.
    /// </summary>
    public enum OltRuleOp : byte
    {
        NeverMatch = 0,
        EqualTo,
        NotEqualTo,
        LessThanOrEqualTo,
        GreaterThanOrEqualTo,
        MatchWhenFieldExists,
        MatchWhenFieldDoesNotExist,
        AlwaysMatch,
    }
}
