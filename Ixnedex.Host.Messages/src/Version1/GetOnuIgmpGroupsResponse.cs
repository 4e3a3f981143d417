/*
 * Holds the reply to message 148: the ONU's MAC address and its IGMP group list. An instance is
 * filled by OltCommunication when a GetOnuIgmpGroupsRequest is sent. Packing and equality are left
 * to the base class. Clone, ToAddRequest and ToDeleteRequest copy both Onu and Groups with their
 * own Clone calls, so a group list that was read can be sent back as an add or delete request
 * without sharing objects.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetOnuIgmpGroupsResponse : GetOnuIgmpGroupsResponseBase, IMessageResponse, IEquatable<GetOnuIgmpGroupsResponse>
    {
        public GetOnuIgmpGroupsResponse()
        {
        }

        #region IMessagePart Members

        /// <summary>
        /// This ID must stay equal to the request's 148, so that the reply is matched to the
        /// request.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 148; } }

        #endregion // IMessagePart Members

        #region IPackable Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion // IPackable Members

        #region Misc

        public override int GetByteLength()
        {
            int byteLength = 0;
            byteLength += base.GetByteLength();
            return byteLength;
        }

        public GetOnuIgmpGroupsResponse Clone()
        {
            GetOnuIgmpGroupsResponse clone = new GetOnuIgmpGroupsResponse();
            clone.Onu = Onu.Clone();
            // Groups is cloned as well, so changing the copy's list leaves this response
            // unchanged.
            clone.Groups = Groups.Clone();
            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion // Misc

        /// <summary>
        /// Turns the groups that were read into an add request for the same ONU.
        /// </summary>
        public AddOnuIgmpGroupRequest ToAddRequest()
        {
            AddOnuIgmpGroupRequest template = new AddOnuIgmpGroupRequest();
            template.Onu = Onu.Clone();
            template.Groups = Groups.Clone();
            return template;
        }

        /// <summary>
        /// Turns the groups that were read into a delete request for the same ONU.
        /// </summary>
        public DeleteOnuIgmpGroupRequest ToDeleteRequest()
        {
            DeleteOnuIgmpGroupRequest template = new DeleteOnuIgmpGroupRequest();
            template.Onu = Onu.Clone();
            template.Groups = Groups.Clone();
            return template;
        }

        #region IEquatable<GetOnuIgmpGroupsResponse> Members

        public bool Equals(GetOnuIgmpGroupsResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        #endregion // IEquatable<GetOnuIgmpGroupsResponse> Members
    }
}
