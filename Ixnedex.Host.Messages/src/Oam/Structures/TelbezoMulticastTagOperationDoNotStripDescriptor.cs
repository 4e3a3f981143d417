/*
 * Registers the DoNotStrip multicast tag operation with the message framework under its name and
 * Misc category. It has no length field, given as a null typed as ILengthFieldInfo, and an empty
 * field list, matching a structure with no fields of its own.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Multicast tag operation: Do not strip.
    /// </summary>
    internal class TelbezoMulticastTagOperationDoNotStripDescriptor : StructureDescriptor<TelbezoMulticastTagOperationDoNotStrip>
    {
        public TelbezoMulticastTagOperationDoNotStripDescriptor()
            : base("TelbezoMulticastTagOperationDoNotStrip",
                   "TELBEZO Multicast Tag Operation Do Not Strip",
                   "",
                   Categories.Misc,
                   (ILengthFieldInfo)null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
            };
        }
    }
}
