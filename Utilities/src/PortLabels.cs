/*
 * Port numbers stored as a ushort: 0 is onuEpon, and user ports 1 to 10 follow in order.
 */
namespace Utilities
{
    public enum PortLabels : ushort
    {
        onuEpon = 0,
        onuUserPort1, onuUserPort2, onuUserPort3, onuUserPort4,
        onuUserPort5, onuUserPort6, onuUserPort7, onuUserPort8,
        onuUserPort9, onuUserPort10
    }
}
