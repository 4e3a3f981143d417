namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Implicit values: Ixnedex 0, Custom 1.
    /// </summary>
    public enum MpcpRegGateMode : byte
    {
        Ixnedex,
        Custom,
    }
}
