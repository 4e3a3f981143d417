/*
 * Describes TekObjectContextUnknown to the message framework as a Misc-category structure with no
 * length-field info and a single field, the raw Unknown byte list.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TekObjectContextUnknownDescriptor
        : StructureDescriptor<TekObjectContextUnknown>
    {
        public TekObjectContextUnknownDescriptor()
            : base("TekObjectContextUnknown", "Tek Object Context Unknown", ""
          , Categories.Misc, null )
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A fresh array is built on each call; the one field reports a value only while
            // HasUnknown holds, which is false once the cached length reaches 128.
            return new IFieldDescriptor[]
            {
                new TekObjectContextUnknown_UnknownFieldDescriptor(),
            };
        }
        
        
    }
}
