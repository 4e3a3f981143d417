using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Registers LorretorFileData for field editing; it passes null where LocalRemoteInfo passes a
    /// length-field helper, so no length field is tied to this structure.
    /// </summary>
    internal class LorretorFileDataDescriptor : StructureDescriptor<LorretorFileData>
    {
        public LorretorFileDataDescriptor()
            : base("LorretorFileData",
                    "LORRETOR File Data",
                    "",
                    Categories.Misc,
                    null)
        {
        }

        #region Overrides of MessageDescriptor<LorretorFileData>

        /// <summary>
        /// Gets the fields of the message type.
        /// </summary>
        /// <returns>
        /// A collection of field descriptors.
        /// </returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { 
                new LorretorFileData_LengthFieldDescriptor(), 
                new LorretorFileData_BlockFieldDescriptor(), 
                new LorretorFileData_DataFieldDescriptor(), 
            };
        }

        #endregion
    }
}
