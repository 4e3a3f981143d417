namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/mldv2.htm

    /// <summary>
    /// Record types for MLDv2 report messages
    /// </summary>
    public enum FlMldV2RecordType : byte
    {
        /// <summary>
        /// Values one to six match FlIgmpV3RecordType member for member; keep both enums in step.
        /// </summary>
        Include             = 0x01,
        Exclude             = 0x02,
        ChangeToInclude     = 0x03,
        ChangeToExclude     = 0x04,
        AllowNewSources     = 0x05,
        BlockOldSources     = 0x06
    }
}
