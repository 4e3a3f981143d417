/*
 * Registers PassThroughParams as a structure in the Orphan category. It lists the two defaults,
 * then the count and the list, in the order Pack writes them.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class PassThroughParamsDescriptor : StructureDescriptor<PassThroughParams>
    {
        public PassThroughParamsDescriptor()
            : base("PassThroughParams", "Pass Through Params",
                  "Pass-through message parameters",
                  Categories.Orphan, null)
        {
        }

        /// <summary>
        /// The count descriptor sits just before the list, which mirrors the wire layout where the
        /// ushort precedes the entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new PassThroughParams_DefaultTaggedFieldDescriptor(),
                new PassThroughParams_DefaultNonTaggedFieldDescriptor(),
                new PassThroughParams_OverridesCountFieldDescriptor(),
                new PassThroughParams_OverridesFieldDescriptor()
            };
        }
    }
}
