/*
 * Describes TelbezoMulticastTagOperationStripDataQuery to the message framework with its internal
 * name, a display name, an empty description and the Misc category. GetFields returns an empty
 * array, since the structure has no fields of its own.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoMulticastTagOperationStripDataQueryDescriptor : StructureDescriptor<TelbezoMulticastTagOperationStripDataQuery>
    {
        public TelbezoMulticastTagOperationStripDataQueryDescriptor()
            : base("TelbezoMulticastTagOperationStripDataQuery",
                   "TELBEZO Multicast Tag Operation Strip Data/Query",
                   "",
                   Categories.Misc)
        {

        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                
            };
        }
    }
}
