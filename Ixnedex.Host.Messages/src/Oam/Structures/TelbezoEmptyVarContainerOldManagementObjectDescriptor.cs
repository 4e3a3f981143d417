/*
 * Describes the old-management-object container to the message framework by name, display name,
 * category and its single field.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;

    internal class TelbezoEmptyVarContainerOldManagementObjectDescriptor : StructureDescriptor<TelbezoEmptyVarContainerOldManagementObject>
    {
        #region Constructors

        /// <summary>
        /// Passes null where the fax/modem descriptor passes its length field info.
        /// </summary>
        public TelbezoEmptyVarContainerOldManagementObjectDescriptor()
            : base("TelbezoEmptyVarContainerOldManagementObject",
                "TELBEZO Empty Var Container Old Management Object",
                "",
                Categories.Misc,
                null)
        {
        }

        #endregion

        #region Methods

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new descriptor array is built on each call.
            return new IFieldDescriptor[]
            {
                new TelbezoEmptyVarContainerOldManagementObject_ObjectFieldDescriptor(),
            };
        }

        #endregion
    }
}
