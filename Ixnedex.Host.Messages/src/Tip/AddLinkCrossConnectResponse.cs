/*
 * Models the reply to the add-link-cross-connect request and carries only a TargetLink. It reports
 * the same message ID as the request and takes its packing, unpacking, byte length and equality
 * entirely from the base class. Clone and both conversions build new objects from a cloned
 * TargetLink.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public class AddLinkCrossConnectResponse : AddLinkCrossConnectResponseBase, IMessageResponse, IEquatable<AddLinkCrossConnectResponse>, ICloneable
    {
        public AddLinkCrossConnectResponse() : base()
        {
        }


        UInt16 IMessagePart.MessageID
        {
            get { return 0x001c; }
        }

        /// <summary>
        /// Null gives false; everything else is decided by the base class comparison.
        /// </summary>
        public Boolean Equals(AddLinkCrossConnectResponse other)
        {
           if (other == null) return false;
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
        /// Only TargetLink is copied, and it is cloned, so the copy shares no address instance with
        /// this response.
        /// </summary>
        public AddLinkCrossConnectResponse Clone()
        {
            var clone = new AddLinkCrossConnectResponse();
            clone.TargetLink = this.TargetLink.Clone();

            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds the delete response from a cloned TargetLink, so the two objects never share a
        /// MacAddress.
        /// </summary>
        public DeleteLinkCrossConnectResponse ToDeleteResponse()
        {
            var deleteResponse = new DeleteLinkCrossConnectResponse();
            deleteResponse.TargetLink = this.TargetLink.Clone();
            return deleteResponse;
        }
        /// <summary>
        /// Builds the get request for the same link from a cloned TargetLink.
        /// </summary>
        public GetLinkCrossConnectRequest ToGetRequest()
        {
            var getRequest = new GetLinkCrossConnectRequest();
            getRequest.TargetLink = this.TargetLink.Clone();
            return getRequest;
        }
    }
}
