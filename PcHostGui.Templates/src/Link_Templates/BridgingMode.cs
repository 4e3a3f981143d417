namespace PcHostGui.Templates.Link_Templates
{
    /// <summary>
    /// A byte-sized enum with explicit, contiguous values from 0 to 15. Adding members must keep
    /// the existing numbers unchanged.
    /// </summary>
    public enum BridgingMode : byte
    {
        SimpleBridged = 0
        , DedicatedSingle = 1
        , DedicatedDouble = 2
        , Shared = 3
        , Transparent = 4
        , Translated = 5
        , LinkCrossConnect = 6
        , Prioritized = 7
        , PriorityCopySingle = 8
        , PriorityCopyDouble = 9
        , PriorityCopyShared = 10
        , PriorityShared = 11
        , PrioritySimpleBridged = 12
        , TransparentPriorityShared = 13
        , TransparentSharedWithBroadcast = 14
        , DoubleTagShared = 15
        // Not a bridging type of the device (never read back from it): the link templates skip
        // the per-mode settings for it.
        , Auto = 0xFF
    }
}
