/*
 * One-byte comparison operators for classification, numbered 0 to 7 with NeverMatch and
 * AlwaysMatch at the two ends.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Same codes as TelbezoRuleOperator.
    /// </summary>
    public enum TelbezoOnuClassifOperator : byte
    {
        NeverMatch = 0,
        Equal = 1,
        NotEqual = 2,
        Lteq = 3,
        Gteq = 4,
        Exist = 5,
        NotExist = 6,
        AlwaysMatch = 7,
    }
}
