using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Allows the removal of new IGMP Groups from an ONU.
    /// </summary>
    public class DeleteOnuIgmpGroupWithVidRequest
        : AddOnuIgmpGroupsWithVidRequestBase, IMessageRequest, ICloneable, IEquatable<DeleteOnuIgmpGroupWithVidRequest>
    {

        /// <summary>
        /// Constructs a new object with default values.
        /// </summary>
        public DeleteOnuIgmpGroupWithVidRequest()
        {
        }

        /// <summary>
        /// Constructs a new object with the given property values.
        /// </summary>
        public DeleteOnuIgmpGroupWithVidRequest(
            MacAddress onu,
            IEnumerable<OnuIgmpGroup> groups)
            : this()
        {
            Onu = onu;
            // Groups are appended to the list created by the base class; a null groups argument is
            // not checked here.
            Groups.AddRange(groups);
        }

        /// <summary>
        /// Constructs a new object with the given property values.
        /// </summary>
        public DeleteOnuIgmpGroupWithVidRequest(
            MacAddress onu,
            params OnuIgmpGroup[] groups)
            : this()
        {
            Onu = onu;
            Groups.AddRange(groups);
        }

        /// <summary>
        /// Must match the ID 0x01BD used by DeleteOnuIgmpGroupWithVidResponse so replies are
        /// matched to this request.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x01BD; } }

        /// <summary>
        /// Perform the try send messaging operation on the specified OLT.  Response messages sent by the OLT of type DeleteOnuIgmpGroupWithVidResponse will be matched to this request.
        /// </summary>
        public SendResult TrySend(OltCommunication olt) { return new SendResult(olt.Send(this, new DeleteOnuIgmpGroupWithVidResponse())); }

        /// <summary>
        /// Perform the send messaging operation on the specified OLT.  Response messages sent by the OLT of type DeleteOnuIgmpGroupWithVidResponse will be matched to this request.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);

            // Throw any exceptions detected in the communications
            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) { return new SendResult(olt.Send(this, new DeleteOnuIgmpGroupWithVidResponse(), timeout)); }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);

            // Throw any exceptions detected in the communications
            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs) { return new SendResult(olt.Send(this, new DeleteOnuIgmpGroupWithVidResponse(), timeoutMs)); }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Packs the full data of this object into the BinaryWriter provided.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is entirely that of the shared base, the same layout as the add
            // request.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the full data of this object from the BinaryReader provided.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Returns the number of bytes this object will occupy when its Pack method is
        /// called
        /// </summary>
        public override Int32 GetByteLength()
        {
            Int32 total = base.GetByteLength();
            return total;
        }

        /// <summary>
        /// Gets whether the two objects are equal
        /// </summary>
        public bool Equals(DeleteOnuIgmpGroupWithVidRequest other)
        {
            if (ReferenceEquals(null, other)) return false;

            return base.Equals(other);
        }
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        public DeleteOnuIgmpGroupWithVidRequest Clone()
        {
            DeleteOnuIgmpGroupWithVidRequest clone = new DeleteOnuIgmpGroupWithVidRequest();
            clone.Onu = this.Onu.Clone();
            // Both the ONU address and the group list are cloned so the copy shares no mutable
            // state.
            clone.Groups = this.Groups.Clone();
            return clone;
        }
        object ICloneable.Clone() { return Clone(); }
        /// <summary>
        /// Builds an add request with cloned ONU and groups, letting a delete be turned into the
        /// matching add.
        /// </summary>
        public AddOnuIgmpGroupsWithVidRequest ToAddRequest()
        {
            AddOnuIgmpGroupsWithVidRequest request = new AddOnuIgmpGroupsWithVidRequest();
            request.Onu = this.Onu.Clone();
            request.Groups = this.Groups.Clone();

            return request;
        }

        /// <summary>
        /// Presents the groups being deleted in the shape of a get response, cloned so the two
        /// objects stay independent.
        /// </summary>
        public GetOnuIgmpGroupWithVidResponse ToGetResponse()
        {
            GetOnuIgmpGroupWithVidResponse response = new GetOnuIgmpGroupWithVidResponse();
            response.Onu = this.Onu.Clone();
            response.Groups = this.Groups.Clone();

            return response;
        }

        /// <summary>
        /// Return type for the send methods of this message.  Contains the original request and any message response one or
        /// more matched.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            // Constructs a new object
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Onu is the ID field, so a successful reply for a different ONU throws
                // IDFieldMismatchException.
                if (IsSuccess && !Request.Onu.Equals(Response.Onu))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
            }

            /// <summary>
            /// The original DeleteOnuIgmpGroupWithVidRequest request.
            /// </summary>
            public new DeleteOnuIgmpGroupWithVidRequest Request
            {
                get { return (DeleteOnuIgmpGroupWithVidRequest)base.Request; }
            }

            /// <summary>
            /// The DeleteOnuIgmpGroupWithVidResponse response returned by the OLT, if no response was received the default value will be returned.
            /// </summary>
            public new DeleteOnuIgmpGroupWithVidResponse Response
            {
                get { return (DeleteOnuIgmpGroupWithVidResponse)base.Response; }
            }
        }
    }

    /// <summary>
    /// Allows the removal of new IGMP Groups from an ONU.
    /// </summary>
    public class DeleteOnuIgmpGroupWithVidResponse
        : AddOnuIgmpGroupsWithVidResponseBase, IMessageResponse, ICloneable, IEquatable<DeleteOnuIgmpGroupWithVidResponse>
    {

        /// <summary>
        /// Constructs a new object with default values.
        /// </summary>
        public DeleteOnuIgmpGroupWithVidResponse()
        {
        }

        /// <summary>
        /// Must equal the request's ID 0x01BD.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x01BD; } }

        /// <summary>
        /// Packs the full data of this object into the BinaryWriter provided.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the full data of this object from the BinaryReader provided.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Returns the number of bytes this object will occupy when its Pack method is
        /// called
        /// </summary>
        public override Int32 GetByteLength()
        {
            Int32 total = base.GetByteLength();
            return total;
        }

        /// <summary>
        /// Gets whether the two objects are equal
        /// </summary>
        public bool Equals(DeleteOnuIgmpGroupWithVidResponse other)
        {
            if (ReferenceEquals(null, other)) return false;

            return base.Equals(other);
        }
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        public new DeleteOnuIgmpGroupWithVidResponse Clone()
        {
            // Only Onu is copied here; any other state in the response base is left at its
            // defaults.
            DeleteOnuIgmpGroupWithVidResponse clone = new DeleteOnuIgmpGroupWithVidResponse();
            clone.Onu = this.Onu.Clone();
            return clone;
        }
        object ICloneable.Clone() { return Clone(); }
        /// <summary>
        /// Converts to the add response, keeping only the ONU address.
        /// </summary>
        public AddOnuIgmpGroupsWithVidResponse ToAddResponse()
        {
            AddOnuIgmpGroupsWithVidResponse response = new AddOnuIgmpGroupsWithVidResponse();
            response.Onu = this.Onu.Clone();

            return response;
        }

        /// <summary>
        /// Builds a get request for the same ONU, for example to read back its groups after the
        /// delete.
        /// </summary>
        public GetOnuIgmpGroupWithVidRequest ToGetRequest()
        {
            GetOnuIgmpGroupWithVidRequest request = new GetOnuIgmpGroupWithVidRequest();
            request.Onu = this.Onu.Clone();

            return request;
        }
    }
}
