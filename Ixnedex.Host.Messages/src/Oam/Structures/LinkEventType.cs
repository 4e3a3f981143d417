/*
 * One-byte link event TLV type codes: End is zero, and the four event kinds use 1 to 4.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum LinkEventType : byte
    {
        End = 0,
        ErroredSymbolPeriod = 1,
        ErroredFrame = 2,
        ErroredFramePeriod = 3,
        ErroredFrameSecondsSummary = 4,
        OrganizationSpecific = 254
    }
}
