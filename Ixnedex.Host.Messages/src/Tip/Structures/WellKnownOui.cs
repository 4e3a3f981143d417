namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Provides the IEEE vendor OUIs for a number of known entities. OUI's are keyed as 32-bit unsigned integers, the
    /// lower 24-bits are used for the vendor's OUI.
    /// </summary>
    public enum WellKnownOui : uint
    {
        /// <summary>
        /// Only the lower 24 bits hold the OUI. For example, Lorretor 0x000CD5 fits with the top byte
        /// zero.
        /// </summary>
        Ixnedex = 0x0DB6,
        Telbezo = 0x111111,
        KT = 0xAAAAAA,
        Velbenex = 0xD0CB,
        Lorretor = 0x000CD5,
    }
}
