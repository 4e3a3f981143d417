using System.Collections.Generic;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes a type that can be used by this API which contains
    /// all messages and custom types that the infrastructure needs to know about
    /// to be able to do things like log, display, and work underlying transports.
    /// </summary>
    public interface IMessageSet : IDescribed
    {
        /// <summary>
        /// Gets all of the message descriptors in this message set.
        /// </summary>
        /// <returns>The message descriptors in this message set.</returns>
        IEnumerable<IMessageDescriptor> GetMessages();

        /// <summary>
        /// Gets all of the custom type descriptors.
        /// </summary>
        /// <returns>The custom type descriptors in this message set.</returns>
        IEnumerable<ICustomTypeDescriptor> GetCustomTypes();

        /// <summary>
        /// Gets all of the categories.
        /// </summary>
        /// <returns>All of the categories in this message set.</returns>
        IEnumerable<ICategory> GetCategories();
    }
}
