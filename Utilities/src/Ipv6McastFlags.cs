namespace Utilities
{
    public enum Ipv6McastFlags : byte
    {
        /// <summary>
        /// This is a well-known Ipv6 multicast address
        /// </summary>
        None = 0,

        /// <summary>
        /// This is not a well-known Ipv6 multicast address
        /// </summary>
        NotWellKnown = 1
    }
}
