/*
 * One-byte operand numbered implicitly: the Vlan0 fields are 0 to 3, the Vlan1 fields 4 to 7, and
 * IPv4ToS is 8.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OltRuleFieldOperand : byte
    {
        Vlan0Tpid = 0,
        Vlan0Cos,
        Vlan0Vid,
        Vlan0CosAndVid,
        Vlan1Tpid,
        Vlan1Cos,
        Vlan1Vid,
        Vlan1CosAndVid,
        IPv4ToS,
    }
}
