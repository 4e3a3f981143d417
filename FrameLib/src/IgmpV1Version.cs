namespace FrameLib
{
    /// <summary>
    /// Version values for IGMPv1
    /// </summary>
    public enum IgmpV1Version : byte
    {
        /// <summary>
        /// Only version 1 is named; any other version byte has no member.
        /// </summary>
        IgmpV1 = 1
    };
}
