namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Using Directives

    using Ixnedex.Host.MessageFramework;

    using System.Collections.Generic;

    #endregion

    /// <summary>Structure descriptor for the "TelbezoOnuClassifClauseVlanPri" message.</summary>
    internal class TelbezoOnuClassifClauseVlanPriDescriptor : StructureDescriptor<TelbezoOnuClassifClauseVlanPri>
    {
        /// <summary>Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifClauseVlanPriDescriptor" /> class.</summary>
        public TelbezoOnuClassifClauseVlanPriDescriptor() : base("TelbezoOnuClassifClauseVlanPri", "Telbezo ONU Classif Clause VLAN Pri", "TELBEZO ONU Classification 6 bytes", Categories.Telbezo, null)
        {
        }

        /// <summary>Gets all the field descriptors.</summary>
        /// <returns>The field descriptors for the structure.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The descriptor order follows the wire order after the code byte.
            return new IFieldDescriptor[]
                {
                    new TelbezoOnuClassifClauseVlanPri_ReservedFieldDescriptor(),
                    new TelbezoOnuClassifClauseVlanPri_ValFieldDescriptor(),
                    new TelbezoOnuClassifClauseVlanPri_OpFieldDescriptor()
                };
        }
    }
}
