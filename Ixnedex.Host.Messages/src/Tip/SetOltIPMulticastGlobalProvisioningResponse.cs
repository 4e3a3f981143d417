/*
 * Defines the reply to the IP multicast global provisioning set request, which carries no payload.
 * A field-less base class packs nothing, unpacks nothing and reports zero length. The response
 * class adds message ID 0x14F, cloning and conversion to an empty get request. With nothing to
 * compare, any two non-null instances are equal.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Has no fields, so Pack and Unpack leave the stream untouched and GetByteLength returns 0.
    /// </summary>
    public class GetOltIPMulticastGlobalProvisioningRequestBase : PackableNotifyBase, IEquatable<GetOltIPMulticastGlobalProvisioningRequestBase>
    {

        public GetOltIPMulticastGlobalProvisioningRequestBase()
        {
        }

        /// <summary>
        /// Any non-null instance equals any other, since there are no values that could differ.
        /// </summary>
        public bool Equals(GetOltIPMulticastGlobalProvisioningRequestBase other)
        {
            if ((other == null))
            {
                return false;
            }
            return true;
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
        }

        public virtual int GetByteLength()
        {
            int length = 0;
            return length;
        }
    }

    /// <summary>
    /// Response for message 0x14F; the request's send methods pass a new instance of it to
    /// OltCommunication.Send.
    /// </summary>
    public class SetOltIPMulticastGlobalProvisioningResponse : GetOltIPMulticastGlobalProvisioningRequestBase, Ixnedex.Host.MessageFramework.IMessageResponse, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, System.ICloneable, IEquatable<SetOltIPMulticastGlobalProvisioningResponse>
    {

        public SetOltIPMulticastGlobalProvisioningResponse()
        {
        }

        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                return 0x14F;
            }
        }

        public bool Equals(SetOltIPMulticastGlobalProvisioningResponse other)
        {
            if ((other == null))
            {
                return false;
            }
            return base.Equals(other);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Returns a fresh instance, since there is no state to copy.
        /// </summary>
        public SetOltIPMulticastGlobalProvisioningResponse Clone()
        {
            SetOltIPMulticastGlobalProvisioningResponse other = new SetOltIPMulticastGlobalProvisioningResponse();
            return other;
        }
        object ICloneable.Clone() { return this.Clone(); }

        /// <summary>
        /// Returns a new GetOltIPMulticastGlobalProvisioningRequest with no values set, because
        /// this response has none to pass on.
        /// </summary>
        public GetOltIPMulticastGlobalProvisioningRequest ToGetRequest()
        {
            GetOltIPMulticastGlobalProvisioningRequest other = new GetOltIPMulticastGlobalProvisioningRequest();
            return other;
        }
    }
}
