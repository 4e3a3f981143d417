/*
 * Byte-sized MDI mode codes 0 to 3, where 0 is NoChange and 1 is AutoDetect.
 */
namespace Utilities
{
    public enum PortMdiMode : byte
    {
        NoChange = 0,
        AutoDetect = 1,
        MDI = 2,
        MDIX = 3
    }
}
