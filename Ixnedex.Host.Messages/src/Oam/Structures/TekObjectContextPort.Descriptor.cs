/*
 * Describes TekObjectContextPort to the message framework as a Misc-category structure with no
 * length-field info and a single field, the one-byte port number.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TekObjectContextPortDescriptor
        : StructureDescriptor<TekObjectContextPort>
    {
        public TekObjectContextPortDescriptor()
            : base("TekObjectContextPort", "Tek Object Context Port", ""
          , Categories.Misc, null )
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // PortNumber counts as present only while the cached length is below 128, the same
            // test Pack and unpack use to write or read that byte.
            return new IFieldDescriptor[]
            {
                new TekObjectContextPort_PortNumberFieldDescriptor(),
            };
        }
        
        
    }
}
