namespace Ixnedex.Utils.Internal
{
    /// <summary>
    /// Numeric values are explicit so they stay stable when stored or exchanged.
    /// </summary>
    public enum PortType
    {
        Epon = 0,
        User = 1
    }
}
