using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	/// <summary>
	/// ONU information extension for Ixnedex ONU information vendor-specific extension
	/// </summary>
	internal class OnuInfoExtensionDescriptor : ClassifiedStructureDescriptor<OnuInfoExtension, OnuInfoExtensionType>
	{
		/// <summary>
		/// Constructor
		/// </summary>
        public OnuInfoExtensionDescriptor()
            : base(
                "OnuInfoExtension",
                "ONU Info Extension",
                "Base class for ONU information vendor-specific extensions",
                Categories.OnuManagement,
                null,
                new OnuInfoExtension_ExtensionsFieldDescriptor())
		{
		}

        /// <summary>
        /// Gets all of the common fields
        /// </summary>
        /// <returns>An enumerable of all common fields</returns>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            // Extensions is the only field common to every substructure.
            return new IFieldDescriptor[]
                {
                    new OnuInfoExtension_ExtensionsFieldDescriptor()
                };
        }

        #region Sub-structures

        /// <summary>
        /// Gets all of the substructures
        /// </summary>
        /// <returns>An enumerable of all substructures</returns>
        public override IEnumerable<SubStructureDescriptor<OnuInfoExtensionType>> GetSubStructures()
        {
            // The Unknown entry has no type key, so it acts as the fallback for type values not
            // listed here. Ixnedex maps to its own structure.
            return new[]
                {
                    new SubStructureDescriptor<OnuInfoExtensionType>(typeof(OnuInfoExtensionUnknown)),
                    new SubStructureDescriptor<OnuInfoExtensionType>(typeof(OnuInfoExtensionIxnedex),
                                                  OnuInfoExtensionType.Ixnedex)
                };
        }

        #endregion
    }
}
