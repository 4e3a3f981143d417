using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Volatile 0x01 is the only defined bit. Zero, None, gives the non-volatile priority described
    /// above.
    /// </summary>
    [Flags]
    public enum OnuPerRuleFlags : byte
    {
        /// <summary>
        /// Lower priority than link, higher than Global, may be erased by Global Erase
        /// </summary>
        None = 0x00,

        /// <summary>
        /// loss of power or dropout will lead port to resume behavior of any lower priority
        /// configuration
        /// Higher priority than link, region, global, and higher that volatile rules to stop traffic
        /// Or push new volatile rules
        /// </summary>
        Volatile = 0x01,
    }
}
