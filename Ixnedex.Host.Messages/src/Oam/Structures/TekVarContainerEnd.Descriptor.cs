/*
 * Describes TekVarContainerEnd to the message framework as a Misc-category structure with no
 * length-field info and one field, the Unknown byte list.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TekVarContainerEndDescriptor
        : StructureDescriptor<TekVarContainerEnd>
    {
        public TekVarContainerEndDescriptor()
            : base("TekVarContainerEnd", "Tek Var Container End", ""
          , Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // On unpack, Unknown takes every byte left in the stream, so no field placed after it
            // would ever receive data.
            return new IFieldDescriptor[]
            {
                new TekVarContainerEnd_UnknownFieldDescriptor(),
            };
        }
        
        
    }
}
