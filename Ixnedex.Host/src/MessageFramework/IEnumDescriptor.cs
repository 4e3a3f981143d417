using System;
using System.Collections.Generic;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes a type that can be used by this API that is an enumeration.
    /// Enums must have their underlying storage types known in advance.
    /// </summary>
    public interface IEnumDescriptor : ICustomTypeDescriptor
    {
        /// <summary>
        /// Gets the base type (storage type) of this enum.
        /// </summary>
        Type BaseType { get; }

        /// <summary>
        /// Gets whether or not this enum is a set of flags in which
        /// multiple values can be ORed together to create a new value.
        /// </summary>
        bool IsFlags { get; }

        /// <summary>
        /// Gets all of the enumerated values for this enum.
        /// </summary>
        /// <returns>An array of the enumerated values.</returns>
        IEnumerable<IEnumEntryDescriptor> GetEntries();
    }
}
