using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Describes TelbezoAttributeValueAutoNegAdminState to the framework with a single State field,
    /// placed in the Misc category.
    /// </summary>
    internal class TelbezoAttributeValueAutoNegAdminStateDescriptor : StructureDescriptor<TelbezoAttributeValueAutoNegAdminState>
    {
        public TelbezoAttributeValueAutoNegAdminStateDescriptor()
            : base("TelbezoAttributeValueAutoNegAdminState", "TELBEZO Attribute Value Auto Neg Admin State", "", Categories.Misc, null)
        { }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The field list must match the fields this structure packs; adding a packed field
            // means adding its descriptor here.
            return new IFieldDescriptor[1] {
                new TelbezoAttributeValueAutoNegAdminState_StateFieldDescriptor()
            };
        }
    }
}
