/*
 * Registers MulticastGroupFieldUnknown in the Igmp category with no fields of its own. Its
 * specific byte length is zero, and its Pack only calls the base Pack, so its byte form is just
 * the base portion.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class MulticastGroupFieldUnknownDescriptor : StructureDescriptor<MulticastGroupFieldUnknown>
    {
        public MulticastGroupFieldUnknownDescriptor()
            : base("MulticastGroupFieldUnknown", "Multicast Group Field Unknown", "Unknown type of multicast group field", Categories.Igmp)
        {
        } // ctor


        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
            };
        } // GetFields()
    } // class MulticastGroupFieldUnknownDescriptor
} // namespace
