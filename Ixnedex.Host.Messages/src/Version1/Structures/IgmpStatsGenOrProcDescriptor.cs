/*
 * Registers IgmpStatsGenOrProc with the framework under the Igmp category, with no length-field
 * info, and lists its Down and Up fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// IgmpStatsGenOrProc StructureDescriptor
    /// </summary>
    internal class IgmpStatsGenOrProcDescriptor : StructureDescriptor<IgmpStatsGenOrProc>
    {
        /// <summary>
        /// IgmpStatsGenOrProcDescriptor Constructor
        /// </summary>
        public IgmpStatsGenOrProcDescriptor()
            : base("IgmpStatsGenOrProc",//name
            "IGMP Stats Gen Or Proc",//displayname
            "IGMP VLAN stats (both directions)",//description
            Categories.Igmp, //category
            null//lengthFieldInfo
            )
        {
        }

        /// <see cref="BasicObjectDescriptor.GetFields" />
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order matches Pack: downstream first, then upstream. A new array is returned on
            // each call.
            return new IFieldDescriptor[]{
                new IgmpStatsGenOrProc_DownFieldDescriptor(),
                new IgmpStatsGenOrProc_UpFieldDescriptor(),
                };
        }
    }
}
