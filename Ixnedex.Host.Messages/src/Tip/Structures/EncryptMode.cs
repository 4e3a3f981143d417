namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Implicit values: None 0, Ixnedex 1, Telbezo 2.
    /// </summary>
    public enum EncryptMode : byte
    {
        None = 0,
        Ixnedex,
        Telbezo
    }
}
