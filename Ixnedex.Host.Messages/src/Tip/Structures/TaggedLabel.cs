/*
 * Byte codes 0 to 14 for what a tagged label refers to, from ONU and OLT objects to LUE stat ids;
 * Empty is 0.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum TaggedLabel : byte
    {
        Empty = 0,
        Onu = 1,
        OnuPort = 2,
        OnuLink = 3,
        OnuPortQueue = 4,
        OltPort = 5,
        OltQueue = 6,
        OltLink = 7,
        Olt = 8,
        OltApp = 9,
        OltPath = 10,
        OltDomain = 11,
        OnuLinkQueue = 12,
        OltDest = 13,
        LueStatID = 14,
    }
}
