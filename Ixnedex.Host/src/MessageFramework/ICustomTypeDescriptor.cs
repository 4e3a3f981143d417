using System;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// A common interface for all custom types in a message set.  Note
    /// that this is a marker interface only -- it does not define any
    /// methods.
    /// </summary>
    public interface ICustomTypeDescriptor : IDescribed
    {
        /// <summary>
        /// Gets the .NET Type of the class which is the custom type required
        /// by this descriptor.
        /// </summary>
        Type Type { get; }

        /// <summary>
        /// Gets the category for this custom type.
        /// </summary>
        ICategory Category { get; }
    }
}
