using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A descriptor for a TelbezoMulticastGroupListUnknown
    /// </summary>
    internal class TelbezoMulticastGroupListUnknownDescriptor : StructureDescriptor<TelbezoMulticastGroupListUnknown>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public TelbezoMulticastGroupListUnknownDescriptor()
            : base("TelbezoMulticastGroupListUnknown", "Telbezo Multicast Group List Unknown", "Parameters for a list of unknown multicast group labels", Categories.Telbezo, null)
        {
        }

        /// <summary>
        /// Gets the fields for this <see cref="StructureDescriptor{TelbezoMulticastGroupListUnknown}"/>
        /// </summary>
        /// <returns>The fields for this <see cref="StructureDescriptor{TelbezoMulticastGroupListUnknown}"/></returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // An empty array, because the Unknown list exposes no editable fields; the label type
            // is not listed.
            IFieldDescriptor[] ret = new IFieldDescriptor[0];
            return ret;
        }
    }
}
