namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Implicit numbering from 0. DedSingleVlan is 1, SharedVlan 3, TransparentVlan 4,
    /// TranslatedVlan 5, LinkCrossConnect 6, PriVlan 7, PriCopySharedVlan 10, PrioritySharedVlan
    /// 11, PriSimpleBridged 12, TransparentSharedVlanWithBroadcast 14 and DoubleTaggedSharedVlan
    /// 15. Any insertion renumbers every later type on the wire.
    /// </summary>
    public enum OltBridgingType : byte
    {
        SimpleBridged = 0x00,//!< Untagged and untranslated bidirectional connection.
        DedSingleVlan,      //!< Bidirectional connection, untranslated with dedicated single VID.
        DedDoubleVlan,      //!< Bidirectional connection, untranslated with dedicated double VID.
        SharedVlan,         //!< Bidirectional connection, translated, with global double VID.
        TransparentVlan,    //!< Bidirectional transparent connection.
        TranslatedVlan,     //!< Bidirectional connection, translated, unicast frames with global single dedicated VID, broadcast/multicast with shared VID.
        LinkCrossConnect,   //!< No wiring.
        PriVlan,            //!< Bidirectional connection, separate prioritized Eddie channel created in downstream direction only.
        PriCopySingleVlan,  //!< Bidirectional connection, copy broadcast in downstream direction to any created or existig priority VLAN, untranslated with dedicated single VID.
        PriCopyDoubleVlan,  //!< Bidirectional connection, copy broadcast in downstream direction to any created or existing priority VLAN, untranslated with dedicated double VID.
        PriCopySharedVlan,  //!< Bidirectional connection, copy broadcast in downstream direction to any created or existing priority VLAN, translated, with global double VID.
        PrioritySharedVlan, //!< Uni-directional connection, unicast dedicated single VID, broadcast uses shared VID, up=shared
        PriSimpleBridged,   //!< Bidirectional connection, downstream untagged packets sent to CoS5.
        TransparentPriSharedVlan,   //!< bidirectional connection, translated, unicast frames w/ dedicated single VID, broadcast w/ shared VID, downstream broadcast and multicast sent to COS5 on NNI.
        TransparentSharedVlanWithBroadcast, //!< bidirectional connection, translated, unicast frames w/ dedicated single VID, broadcast w/ shared VID (similar to translated, but broadcast and Unknonw going downstream).
        DoubleTaggedSharedVlan,      //!< bidirectional connection, translated, frame with 2 Vlan Id will be seen and traffic routed accordingly, frame with < or > 2 VlANs are routed depending on search result.
    }
}
