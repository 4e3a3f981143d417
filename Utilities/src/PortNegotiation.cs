/*
 * Byte-sized negotiation setting: 0 for manual, 1 for automatic.
 */
namespace Utilities
{
    public enum PortNegotiation : byte
    {
        Manual = 0,
        Auto = 1
    }
}
