using System.Collections.Generic;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes a type that can be used by this API that is a structure.
    /// Structures are custom objects that can contain other custom objects,
    /// as well as fields.
    /// </summary>
    public interface IStructureDescriptor : ICustomTypeDescriptor
    {
        /// <summary>
        /// Gets information about the length bytearray field in this structure, if any.
        /// </summary>
        ILengthFieldInfo LengthFieldInfo { get; }

        /// <summary>
        /// Gets all of the fields in this structure.
        /// </summary>
        /// <returns>An array of field descriptors.</returns>
        IEnumerable<IFieldDescriptor> GetFields();
    }
}
