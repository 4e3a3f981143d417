using System;
using System.Collections.Generic;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes a type that can be used by this API which contains
    /// arbitrarily defined values that describe the transaction layer types
    /// of each message and custom type in a particular message set.
    /// </summary>
    public interface ICategory : IDescribed
    {
        /// <summary>Gets every message's ID that lies in this category.</summary>
        IEnumerable<ushort> GetMessages();

        /// <summary>Gets every custom type that lies in this category.</summary>
        IEnumerable<Type> GetCustomTypes();
    }
}
