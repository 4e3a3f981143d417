/*
 * Describes TelbezoEthPortPolicingConfigDisabled to the message framework with no fields of its
 * own, because that structure packs nothing beyond its base and its classifier stays at Disabled.
 */
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Contains the descriptor of the 
    /// <see cref="TelbezoEthPortPolicingConfigDisabled"/> structure.
    /// </summary>
    
    [LanguageAgnostic]
    internal class TelbezoEthPortPolicingConfigDisabledDescriptor : 
        StructureDescriptor<TelbezoEthPortPolicingConfigDisabled>
    {
        /// <summary>
        /// The length field info is null: the structure has no width byte, and its specific byte
        /// length is zero.
        /// </summary>
        public 
        TelbezoEthPortPolicingConfigDisabledDescriptor()
            : base("TelbezoEthPortPolicingConfigDisabled", 
                "TELBEZO Eth Port Policing Config Disabled", 
                "", Categories.Misc, null)
        { }
        
        public override IEnumerable<IFieldDescriptor> 
        GetFields()
        {
            // An empty array, not null, so enumerating it yields nothing instead of failing.
            return new IFieldDescriptor[]
            {
            };
        }
        
    }
    
}
