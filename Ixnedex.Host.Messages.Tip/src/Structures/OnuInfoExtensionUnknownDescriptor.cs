namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;
    using MessageFramework;

    /// <summary>
    /// The OnuInfoExtensionUnknown Structure descriptor class.
    /// </summary>
    internal sealed class OnuInfoExtensionUnknownDescriptor : StructureDescriptor<OnuInfoExtensionUnknown>
    {
        /// <summary>
        /// Gets the short name of the structure type.
        /// </summary>
        public override string ShortName { get { return "OnuInfoExtensionUnknown"; } }

        /// <summary>
        /// Gets the friendly long name of the structure type.
        /// </summary>
        public override string LongName { get { return "ONU Info Extension Unknown"; } }

        /// <summary>
        /// Gets a brief description of the structure type.
        /// </summary>
        public override string Description { get { return "Parameters for unknown ONU information vendor-specific extensions"; } }

        /// <summary>
        /// Gets the category of the structure type.
        /// </summary>
        public override ICategory Category { get { return Categories.OnuManagement; } }

        /// <summary>
        /// Gets the length field information of the structure type. If the structure
        /// is never piped in length fields, this parameter should be set to null.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        /// <summary>
        /// Retrieves the fields for this structure descriptor.
        /// </summary>
        /// <returns>This structure descriptor's fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The field list is empty, so tools have nothing to display or edit for this
            // structure.
            return new IFieldDescriptor[]
            {
            };
        }
    }
}
