/*
 * One-byte WDM mode setting: 0x01 is on, 0x00 is off.
 */
namespace OltMessages
{
    public enum WdmMode : byte
    {
        On = 0x01,
        Off = 0x00
    }
}
