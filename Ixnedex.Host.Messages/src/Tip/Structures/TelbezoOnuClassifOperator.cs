/*
 * Operators 0 to 7 in the same order and with the same values as OltRuleOp, e.g. Gteq 4 equals
 * GreaterThanOrEqualTo.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum TelbezoOnuClassifOperator : byte
    {
        NeverMatch = 0,
        Equal = 1,
        NotEqual = 2,
        Lteq = 3,
        Gteq = 4,
        Exist = 5,
        NotExist = 6,
        AlwaysMatch = 7
    }
}
