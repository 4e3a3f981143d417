namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Implicit values: Standard 0, Null 1, Any 2.
    /// </summary>
    public enum OnuIgmpUnknownLeaveForwarding : byte
    {
        Standard, // standard forwarding qualifier of IP DA
        Null,     // Internal idea
        Any       // Any IP Da Qualifier matches the route
    }
}
