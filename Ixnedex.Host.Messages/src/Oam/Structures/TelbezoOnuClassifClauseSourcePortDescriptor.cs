/*
 * Describes TelbezoOnuClassifClauseSourcePort to the message framework under the Telbezo category,
 * with a name, a display name and a description. GetFields lists Reserved, Val and Op in the same
 * order the clause packs them, each through a descriptor created anew per call.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoOnuClassifClauseSourcePortDescriptor : StructureDescriptor<TelbezoOnuClassifClauseSourcePort>
    {
        public TelbezoOnuClassifClauseSourcePortDescriptor()
            : base("TelbezoOnuClassifClauseSourcePort",
                   "Telbezo ONU Classif Clause Source Port",
                   "TELBEZO ONU Classification 6 bytes",
                   Categories.Telbezo)
        {

        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new TelbezoOnuClassifClauseSourcePort_ReservedFieldDescriptor(),
                new TelbezoOnuClassifClauseSourcePort_ValFieldDescriptor(),
                new TelbezoOnuClassifClauseSourcePort_OpFieldDescriptor(),
            
            };
        }
    }
}
