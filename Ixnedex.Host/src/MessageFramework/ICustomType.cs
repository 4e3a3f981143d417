using System;
using Utilities;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Marks a structure of a message set that is described by a custom type descriptor; such
    /// structures pack themselves, know their packed length and can be cloned.
    /// </summary>
    public interface ICustomType : IBytePackable, IHasByteLength, ICloneable
    {
    }
}
