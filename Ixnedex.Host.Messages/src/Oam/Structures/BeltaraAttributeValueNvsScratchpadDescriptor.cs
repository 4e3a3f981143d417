/*
 * Registers BeltaraAttributeValueNvsScratchpad with the framework's structure descriptors under
 * Categories.Misc, with Data as its only field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraAttributeValueNvsScratchpadDescriptor :
    StructureDescriptor<BeltaraAttributeValueNvsScratchpad>
    {
        public BeltaraAttributeValueNvsScratchpadDescriptor()
            : base("BeltaraAttributeValueNvsScratchpad", "Beltara Attribute Value Nvs Scratchpad", "", Categories.Misc, null){}

        /// <summary>
        /// Builds a new one-element array on each call, holding the Data field descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] uFlds            =
            {
                new BeltaraAttributeValueNvsScratchpad_DataFieldDescriptor(),
            };
            return(uFlds);
        }
    }
}
