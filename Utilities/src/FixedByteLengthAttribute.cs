using System;

namespace Utilities
{
    /// <summary>
    /// Marks a packable type whose packed form always takes the same number of bytes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
    public sealed class FixedByteLengthAttribute : Attribute
    {
        public FixedByteLengthAttribute(int byteLength)
        {
            ByteLength = byteLength;
        }

        /// <summary>
        /// Number of bytes the type packs to.
        /// </summary>
        public int ByteLength { get; private set; }
    }
}
