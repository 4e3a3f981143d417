using System.Collections.Generic;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes a type that can be used by this API that is a structure
    /// with an unknown structure until a bit of data is examined for
    /// transactions.
    /// </summary>
    public interface IClassifiedStructureDescriptor : ICustomTypeDescriptor
    {
        /// <summary>
        /// Gets information about the length bytearray field in this structure, if any.
        /// </summary>
        ILengthFieldInfo LengthFieldInfo { get; }

        /// <summary>
        /// Gets the classifier field.
        /// </summary>
        IFieldDescriptor ClassifierField { get; }

        /// <summary>
        /// Gets all of the common fields of this structure.
        /// </summary>
        /// <returns>An array of field descriptors.</returns>
        IEnumerable<IFieldDescriptor> GetCommonFields();

        /// <summary>
        /// Gets all of the type classifications that exist for this structure.
        /// </summary>
        IEnumerable<ISubStructureDescriptor> GetSubStructures();
    }
}
