using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// AllowTaggedOnSimpleBridge is the only defined bit.
    /// </summary>
    [Flags]
    public enum OltBridgingConfigParams : byte
    {
        None = 0x00,
        /// <summary>
        /// Allows tagged packet in Simple Bridging.
        /// </summary>
        AllowTaggedOnSimpleBridge = 0x01
    }
}
