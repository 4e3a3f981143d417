/*
 * Byte codes 0x0 to 0x0F for OLT bridging types, numbered in sequence. They are plain values, so
 * each code picks one bridging type, and 0x10 upward has no name.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    public enum OltBridgingType : byte
    {
        SimpleBridged = 0x0,
        DedSingleVlan = 0x1,
        DedDoubleVlan = 0x2,
        SharedVlan = 0x3,
        TransparentVlan = 0x4,
        TranslatedVlan = 0x5,
        LinkCrossConnect = 0x6,
        PriVlan = 0x7,
        PriCopySingleVlan = 0x8,
        PriCopyDoubleVlan = 0x9,
        PriCopySharedVlan = 0xA,
        PrioritySharedVlan = 0xB,
        PriSimpleBridged = 0xC,
        TransparentPriSharedVlan = 0xD,
        TransparentSharedVlanWithBroadcast = 0x0E,
        DoubleTaggedSharedVlan = 0x0F
    }
}
