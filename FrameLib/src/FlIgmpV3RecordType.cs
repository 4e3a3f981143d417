namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/igmp.htm

    /// <summary>
    /// Record types for IGMPv3 report messages
    /// </summary>
    public enum FlIgmpV3RecordType : byte
    {
        /// <summary>
        /// Values one to six match FlMldV2RecordType member for member; keep both enums in step.
        /// </summary>
        Include             = 0x01,
        Exclude             = 0x02,
        ChangeToInclude     = 0x03,
        ChangeToExclude     = 0x04,
        AllowNewSources     = 0x05,
        BlockOldSources     = 0x06
        , ModeIsInclude = Include
    }
}
