namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum PriSelect : byte
    {
        // det vailid on UPSTREAM RULE ONLY!!
        COS = 0x00,
        /// <summary>
        /// TOS is 0x01 here, but in PriCopySelect it is 0x1545. The two codes must not be mixed.
        /// </summary>
        TOS = 0x01
    }
}
