/*
 * Lets generic framework code read and write the floating client IPv6 address on two message types
 * that carry the same field: the get response and the set request. Each accessor rejects a null
 * parent, dispatches on the runtime type, and throws ArgumentException for anything else.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using UtilityMessage = Ixnedex.Host.Messages.Utility;

namespace Ixnedex.Host.Messages.Tip
{
    partial class SetFloatingIpv6ServiceBindingDescriptor
    {
        private class ClientAddrResponseFieldDescriptor : FieldDescriptor<Utilities.Ipv6Address>
        {
            public override string ShortName
            {
                get { return "ClientAddr"; }
            }

            public override string LongName
            {
                get { return "Client Addr"; }
            }

            public override string Description
            {
                get { return "Floating client IPv6 address"; }
            }

            /// <summary>
            /// The get response is tested first. A set response has no address, so it falls through
            /// to the ArgumentException.
            /// </summary>
            public override Utilities.Ipv6Address GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is GetFloatingIpv6ServiceBindingResponse)
                    return ((GetFloatingIpv6ServiceBindingResponse)parent).ClientAddr;
                if (parent is SetFloatingIpv6ServiceBindingRequest)
                    return ((SetFloatingIpv6ServiceBindingRequest)parent).ClientAddr;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// A null value is passed through unchecked here. On the set request, the ClientAddr
            /// setter itself throws ArgumentNullException, so null is refused at the assignment.
            /// </summary>
            public override void SetValue(object parent, Utilities.Ipv6Address value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is GetFloatingIpv6ServiceBindingResponse)
                {
                    ((GetFloatingIpv6ServiceBindingResponse)parent).ClientAddr = value;
                    return;
                }
                if (parent is SetFloatingIpv6ServiceBindingRequest)
                {
                    ((SetFloatingIpv6ServiceBindingRequest)parent).ClientAddr = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
