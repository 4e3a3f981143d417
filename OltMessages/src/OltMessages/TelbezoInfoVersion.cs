namespace OltMessages
{
    /// <summary>
    /// The value is the TELBEZO extension version byte, and it picks which TELBEZO data layout is used.
    /// </summary>
    public enum TelbezoInfoVersion
    {
        /// <summary>
        /// TELBEZO versions 2.0 and earlier (including things like Lorretor)
        /// </summary>
        Version20 = 0x00,
        /// <summary>
        /// TELBEZO 2.1
        /// </summary>
        Version21 = 0x01
    }
}
