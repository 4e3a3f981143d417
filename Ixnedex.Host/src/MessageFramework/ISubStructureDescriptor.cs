using System;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes a type that can be used by this API that is a sub-type
    /// of a classified structure.
    /// </summary>
    public interface ISubStructureDescriptor
    {
        /// <summary>
        /// Gets whether this structure is the "default" classifier instance.
        /// If so, any structure that isn't explicitly decorated with a classifier value
        /// is treated as this default value.
        /// </summary>
        bool IsDefault { get; }

        /// <summary>
        /// Gets the value chosen to identify this structure.
        /// </summary>
        object ClassifierValue { get; }

        /// <summary>
        /// Gets the type of structure that corresponds to this classifier value.
        /// </summary>
        Type TargetType { get; }
    }
}
