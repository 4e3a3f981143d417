/*
 * One-byte Dba scheduling schemes, numbered 0 to 2.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoOnuDbaSchedulingScheme : byte
    {
        SchedulingPriority = 0,
        Wrr = 1,
        SpWrr = 2,
    }
}
