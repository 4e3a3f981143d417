///////////////////////////////////////////////////////////
//                                                       //
//   WARNING: This is a generated file.                  //
//   Any changes made to this file will be lost when     //
//   this file is regenerated!                           //
//                                                       //
///////////////////////////////////////////////////////////

using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Describes MulticastGroupFieldIPv6SA to generic tooling by its one editable field, Sa. Mask
    /// is not listed, because it is fixed for this type.
    /// </summary>
    internal class MulticastGroupFieldIPv6SADescriptor : StructureDescriptor<MulticastGroupFieldIPv6SA>
    {
        public MulticastGroupFieldIPv6SADescriptor() : base("MulticastGroupFieldIPv6SA", "Multicast Group Field I Pv6 S A", "Multicast group field -- IPv6 Source Address", Categories.Igmp, null) {}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                    new MulticastGroupFieldIPv6SA_SaFieldDescriptor()
                };
        }
    }

    internal class MulticastGroupFieldIPv6SA_SaFieldDescriptor : FieldDescriptor<Ipv6Address, MulticastGroupFieldIPv6SA>
    {
        public MulticastGroupFieldIPv6SA_SaFieldDescriptor() : base("Sa", "Sa", "The source address") {}

        public override Ipv6Address GetValue(MulticastGroupFieldIPv6SA parent) { return parent.Sa; }
        /// <summary>
        /// Assigns through the Sa property, so null throws ArgumentNullException and an unchanged
        /// address raises no PropertyChanged event.
        /// </summary>
        public override void SetValue(MulticastGroupFieldIPv6SA parent, Ipv6Address value) { parent.Sa = value; }
    }
}
