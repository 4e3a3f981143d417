namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Using Directives

    using Ixnedex.Host.MessageFramework;

    using System.Collections.Generic;

    #endregion

    /// <summary>Structure descriptor for the "TelbezoOnuClassifClauseDestPort" message.</summary>
    internal class TelbezoOnuClassifClauseDestPortDescriptor : StructureDescriptor<TelbezoOnuClassifClauseDestPort>
    {
        /// <summary>Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifClauseDestPortDescriptor" /> class.</summary>
        public TelbezoOnuClassifClauseDestPortDescriptor() : base("TelbezoOnuClassifClauseDestPort", "Telbezo ONU Classif Clause Dest Port", "TELBEZO ONU Classification 6 bytes", Categories.Telbezo, null)
        {
        }

        /// <summary>Gets all the field descriptors.</summary>
        /// <returns>The field descriptors for the structure.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The descriptor order follows the wire order after the code byte.
            return new IFieldDescriptor[]
                {
                    new TelbezoOnuClassifClauseDestPort_ReservedFieldDescriptor(),
                    new TelbezoOnuClassifClauseDestPort_ValFieldDescriptor(),
                    new TelbezoOnuClassifClauseDestPort_OpFieldDescriptor()
                };
        }
    }
}
