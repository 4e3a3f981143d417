namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Ixnedex is the only defined value, 0x0001.
    /// </summary>
    public enum LegacyOnuInfoExtensions : ushort
    {
        None = 0x0000,
        Ixnedex = 0x0001
    }
}
