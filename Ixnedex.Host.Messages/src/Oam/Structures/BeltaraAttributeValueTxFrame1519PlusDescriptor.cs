/*
 * Describes BeltaraAttributeValueTxFrame1519Plus to the framework under Categories.Misc, with
 * Value as its only field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraAttributeValueTxFrame1519PlusDescriptor :
    StructureDescriptor<BeltaraAttributeValueTxFrame1519Plus>
    {
        public BeltaraAttributeValueTxFrame1519PlusDescriptor()
            : base("BeltaraAttributeValueTxFrame1519Plus", "Beltara Attribute Value Tx Frame 1519 Plus", "", Categories.Misc, null){}

        /// <summary>
        /// Builds a new one-element array on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] uFlds            =
            {
                new BeltaraAttributeValueTxFrame1519Plus_ValueFieldDescriptor(),
            };
            return(uFlds);
        }
    }
}
