/*
 * Gives framework code access to the client DUID shared by the get floating IPv6 binding response
 * and the set request. GetValue and SetValue take the message as an object, cast it to whichever
 * of the two types it is, and use its Duid property. A null parent raises ArgumentNullException,
 * and other types raise ArgumentException.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using UtilityMessage = Ixnedex.Host.Messages.Utility;

namespace Ixnedex.Host.Messages.Tip
{
    partial class SetFloatingIpv6ServiceBindingDescriptor
    {
        private class DuidResponseFieldDescriptor : FieldDescriptor<Duid>
        {
            public override string ShortName
            {
                get { return "Duid"; }
            }

            public override string LongName
            {
                get { return "Duid"; }
            }

            public override string Description
            {
                get { return "Client DUID"; }
            }

            /// <summary>
            /// Works on an untyped parent, so the same descriptor class can sit in both the full
            /// field list and the request field list of its owning descriptor.
            /// </summary>
            public override Duid GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is GetFloatingIpv6ServiceBindingResponse)
                    return ((GetFloatingIpv6ServiceBindingResponse)parent).Duid;
                if (parent is SetFloatingIpv6ServiceBindingRequest)
                    return ((SetFloatingIpv6ServiceBindingRequest)parent).Duid;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// For the set request, a null DUID is refused by the Duid setter, which throws
            /// ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, Duid value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is GetFloatingIpv6ServiceBindingResponse)
                {
                    ((GetFloatingIpv6ServiceBindingResponse)parent).Duid = value;
                    return;
                }
                if (parent is SetFloatingIpv6ServiceBindingRequest)
                {
                    ((SetFloatingIpv6ServiceBindingRequest)parent).Duid = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
