/*
 * Describes BeltaraVendorExtendedMulticastRegisterResponse to the framework under Categories.Misc,
 * listing its three fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraVendorExtendedMulticastRegisterResponseDescriptor :
    StructureDescriptor<BeltaraVendorExtendedMulticastRegisterResponse>
    {
        public BeltaraVendorExtendedMulticastRegisterResponseDescriptor()
            : base("BeltaraVendorExtendedMulticastRegisterResponse", "Beltara Vendor Extended Multicast Register Response", "", Categories.Misc, null){}

        /// <summary>
        /// Lists the fields in the same order Pack writes them, Flags first and then the two LLIDs,
        /// in a new array on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] uFlds            =
            {
                new BeltaraVendorExtendedMulticastRegisterResponse_FlagsFieldDescriptor(),
                new BeltaraVendorExtendedMulticastRegisterResponse_MulticastLlidFieldDescriptor(),
                new BeltaraVendorExtendedMulticastRegisterResponse_UnicastLlidFieldDescriptor(),
            };
            return(uFlds);
        }
    }
}
