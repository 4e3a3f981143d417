/*
 * Defines request message 148, which asks the OLT for the IGMP groups of one ONU, identified by
 * its MAC address. Each send passes the request and a fresh, empty GetOnuIgmpGroupsResponse to
 * OltCommunication.Send, and wraps the outcome in a SendResult. That result rejects a successful
 * reply whose Onu differs from the one requested. Packing, length and equality all defer to the
 * base class. Cloning and the two template helpers copy only the Onu ID.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetOnuIgmpGroupsRequest : GetOnuIgmpGroupsRequestBase, IMessageRequest, IEquatable<GetOnuIgmpGroupsRequest>
    {
        #region Constructors

        public GetOnuIgmpGroupsRequest()
        {
        }

        public GetOnuIgmpGroupsRequest(MacAddress onu)
            : this()
        {
            Onu = onu;
        }

        #endregion // Constructors

        #region IMessagePart Members

        /// <summary>
        /// The ID 148 must match the one in GetOnuIgmpGroupsResponse. Because it is an explicit
        /// interface member, it can only be read through IMessagePart.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 148; } }

        #endregion // IMessagePart Members

        #region IMessageRequest Members

        public SendResult TrySend(OltCommunication olt)
        {
            // A new response object is created for each call, so every send gets its own object
            // for the reply to be read into.
            return new SendResult(olt.Send(this, new GetOnuIgmpGroupsResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            // Send is TrySend followed by ThrowErrorExceptions, so errors are raised as exceptions
            // instead of being left in the returned result.
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuIgmpGroupsResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            // This overload has the same flow as the others, but the timeout is given as an
            // integer count of milliseconds.
            return new SendResult(olt.Send(this, new GetOnuIgmpGroupsResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Narrows Request and Response to the concrete message types, and checks the ID field as
        /// soon as the result is built.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The ID check runs only on success, since a failed send is not compared against a
                // response.
                if (IsSuccess)
                {
                    if (!Request.Onu.Equals(Response.Onu))
                    {
                        // This is thrown from the constructor, so even TrySend throws here, for
                        // example when a request for one MAC is answered with another.
                        throw new IDFieldMismatchException(
                            String.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu,
                                          Response.Onu));
                    }
                }
            }

            /// <summary>
            /// These casts hold because every TrySend overload passes this request and a
            /// GetOnuIgmpGroupsResponse.
            /// </summary>
            public new GetOnuIgmpGroupsRequest Request { get { return (GetOnuIgmpGroupsRequest)base.Request; } }
            public new GetOnuIgmpGroupsResponse Response { get { return (GetOnuIgmpGroupsResponse)base.Response; } }
        }

        #endregion // IMessageRequest Members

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

        /// <summary>
        /// The class adds no fields of its own, so its byte length is exactly the base length.
        /// </summary>
        public override int GetByteLength()
        {
            int byteLength = 0;
            byteLength += base.GetByteLength();
            return byteLength;
        }

        public GetOnuIgmpGroupsRequest Clone()
        {
            GetOnuIgmpGroupsRequest clone = new GetOnuIgmpGroupsRequest();
            // The Onu is cloned so that the copy does not share its MAC object with this request.
            clone.Onu = Onu.Clone();
            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion // Misc

        /// <summary>
        /// Builds an add-group response template that carries only this request's Onu ID, with its
        /// own cloned copy.
        /// </summary>
        public AddOnuIgmpGroupResponse ToAddResponse()
        {
            AddOnuIgmpGroupResponse template = new AddOnuIgmpGroupResponse();
            template.Onu = Onu.Clone();
            return template;
        }

        public DeleteOnuIgmpGroupResponse ToDeleteResponse()
        {
            DeleteOnuIgmpGroupResponse template = new DeleteOnuIgmpGroupResponse();
            template.Onu = Onu.Clone();
            return template;
        }

        #region IEquatable<GetOnuIgmpGroupsRequest> Members

        /// <summary>
        /// A null argument gives false. Otherwise the base class decides equality from the message
        /// fields.
        /// </summary>
        public bool Equals(GetOnuIgmpGroupsRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        #endregion // IEquatable<GetOnuIgmpGroupsRequest> Members
    }
}
