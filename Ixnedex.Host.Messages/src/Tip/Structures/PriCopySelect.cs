namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// This field is 16 bits wide, unlike PriSelect, which is one byte. The two enums are not
    /// interchangeable on the wire.
    /// </summary>
    public enum PriCopySelect : ushort
    {
        /// <summary>
        /// Type of Service
        /// </summary>
        TOS = 0x1545,

        /// <summary>
        /// Class of Service
        /// </summary>
        COS = 0x1743
    }
}
