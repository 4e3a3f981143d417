/*
 * Describes TelbezoEmptyVarContainerUnknown to the message framework. It supplies the structure's
 * names, description, category and a null length field, and GetFields gives descriptors for Leaf
 * and Error in the order the structure packs them: a 2-byte Leaf, then a 1-byte Error.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Cryptography;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Contains the descriptor of the 
    /// <see cref="TelbezoEmptyVarContainerUnknown"/> structure.
    /// </summary>
    
    [LanguageAgnostic]
    internal class TelbezoEmptyVarContainerUnknownDescriptor : 
        StructureDescriptor<TelbezoEmptyVarContainerUnknown>
    {
        /// <summary>
        /// The last argument is null because, unlike TelbezoExtAttributeValueIadOperation, this
        /// structure has no width byte and its specific body is always 3 bytes.
        /// </summary>
        public 
        TelbezoEmptyVarContainerUnknownDescriptor()
            : base("TelbezoEmptyVarContainerUnknown", 
                "TELBEZO Empty Var Container Unknown", 
                "Wrapper around the TELBEZO Ext Branch Unknown structure, to allow classified" + " " + "structures to point to it.", Categories.Misc, null)
        { }
        
        public override IEnumerable<IFieldDescriptor> 
        GetFields()
        {
            // New descriptor instances are built on every call.
            return new IFieldDescriptor[]
            {
                new TelbezoEmptyVarContainerUnknown_LeafFieldDescriptor(), 
                new TelbezoEmptyVarContainerUnknown_ErrorFieldDescriptor()
            };
        }
    }
}
