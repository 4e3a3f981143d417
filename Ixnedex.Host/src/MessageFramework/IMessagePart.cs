using System;
using Utilities;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Base interface to a message or one of its parts
    /// </summary>
    public interface IMessagePart : IBytePackable, IHasByteLength, ICloneable
    {
        /// <summary>
        /// Gets the message ID for this message part.
        /// </summary>
        ushort MessageID { get; }
    }
}
