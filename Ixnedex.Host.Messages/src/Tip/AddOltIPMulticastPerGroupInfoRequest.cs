/*
 * Defines request message 340, which carries a domain ID and a list of IGMP per-group entries. Its
 * fields, equality, byte length and wire layout all come from
 * GetOltIPMulticastPerGroupInfoResponseBase. Each send overload pairs the request with a new
 * AddOltIPMulticastPerGroupInfoResponse and wraps the outcome in SendResult. On success,
 * SendResult checks that the response echoes the same DomainId. The Try variants hand back the
 * result as it is, while the Send variants also call ThrowErrorExceptions on it. The helper
 * methods copy the domain ID and a cloned entry list into the matching Get response or Delete
 * request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class AddOltIPMulticastPerGroupInfoRequest : GetOltIPMulticastPerGroupInfoResponseBase, IMessageRequest, ICloneable, IEquatable<AddOltIPMulticastPerGroupInfoRequest>
    {
        #region MessagePart Implementation
        ushort IMessagePart.MessageID
        {
            // The ID can only be read through an IMessagePart reference, because the property is
            // an explicit interface implementation.
            get { return 340; }
        }
        #endregion

        #region Constructors

        #region All Settings

        public AddOltIPMulticastPerGroupInfoRequest()
            : base()
        {

        }

        /// <summary>
        /// The entries are appended to the empty list that the base constructor created, so that
        /// list keeps its original MinimumEntries and MaximumEntries. How an over-long sequence is
        /// treated is left to BoundedList.AddRange.
        /// </summary>
        public AddOltIPMulticastPerGroupInfoRequest(ushort domainId, IEnumerable<OltIgmpPerGroupEntry> entries) : this()
        {
            DomainId = domainId;
            Entries.AddRange(entries);
            
        }

        public AddOltIPMulticastPerGroupInfoRequest(ushort domainId, params OltIgmpPerGroupEntry[] entries) : this()
        {
            DomainId = domainId;
            Entries.AddRange(entries);
            
        }


        #endregion


        #endregion


        #region Send Methods

        /// <summary>
        /// This does not throw for error results, but the SendResult constructor can still throw
        /// IDFieldMismatchException when a successful response carries a different DomainId.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new AddOltIPMulticastPerGroupInfoResponse()));
        }

        /// <summary>
        /// This is the same as TrySend followed by ThrowErrorExceptions, so error results become
        /// exceptions and the caller only gets back results that passed.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// This works like the parameterless TrySend, but passes the TimeSpan timeout through to
        /// OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new AddOltIPMulticastPerGroupInfoResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The timeout here is a count of milliseconds, passed through to the int overload of
        /// OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddOltIPMulticastPerGroupInfoResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region Equals

        public bool Equals(AddOltIPMulticastPerGroupInfoRequest other)
        {
            if (other == null) return false;
            // The base comparison checks DomainId and, through EntriesEqual, the entry lists.
            return base.Equals(other);
        }

        #endregion

        #region Pack

        /// <summary>
        /// No fields are added here, so the layout is the base one: a 2-byte domain ID, a 2-byte
        /// entry count, then each entry in list order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        #endregion

        #region Unpack

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region GetByteLength

        /// <summary>
        /// The size is just the base size, for example 4 bytes when the list is empty.
        /// </summary>
        public override int GetByteLength()
        {
            int size = base.GetByteLength();
            return size;
        }

        #endregion

        #region Clone

        public AddOltIPMulticastPerGroupInfoRequest Clone()
        {
            AddOltIPMulticastPerGroupInfoRequest clone = new AddOltIPMulticastPerGroupInfoRequest();
            clone.DomainId = DomainId;
            // The cloned list passes through the Entries setter, which throws ArgumentException
            // unless its bounds match those of the new object's default list.
            clone.Entries = Entries.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The echo check runs only for successful results. For example, if the request's
                // DomainId is 3 and the response's is 5, the constructor throws with "was 3, is
                // now 5".
                if (IsSuccess)
                {
                        if (!Request.DomainId.Equals(Response.DomainId))
                            throw new IDFieldMismatchException(String.Format("ID field mismatch! DomainId value was {0}, is now {1}",
                                Request.DomainId, Response.DomainId));
                }
            }
            /// <summary>
            /// These typed properties hide the base members and cast them, so they assume the
            /// framework stored this message's own request and response types.
            /// </summary>
            public new AddOltIPMulticastPerGroupInfoRequest Request
            {
                get { return (AddOltIPMulticastPerGroupInfoRequest)base.Request; }
            }

            public new AddOltIPMulticastPerGroupInfoResponse Response
            {
                get { return (AddOltIPMulticastPerGroupInfoResponse)base.Response; }
            }
        }

        #region Sending Helpers

        /// <summary>
        /// This builds a Get response from the same domain ID and a cloned entry list, leaving this
        /// request's list unshared. The Entries setter bound check applies here as in Clone.
        /// </summary>
        public GetOltIPMulticastPerGroupInfoResponse ToGetResponse()
        {
            GetOltIPMulticastPerGroupInfoResponse message = new GetOltIPMulticastPerGroupInfoResponse();
            message.DomainId = DomainId;
            message.Entries = Entries.Clone();
            return message;
        }
        /// <summary>
        /// This builds a Delete request in the same way as ToGetResponse, using this request's
        /// domain ID and a cloned entry list.
        /// </summary>
        public DeleteOltIPMulticastPerGroupInfoRequest ToDeleteRequest()
        {
            DeleteOltIPMulticastPerGroupInfoRequest message = new DeleteOltIPMulticastPerGroupInfoRequest();
            message.DomainId = DomainId;
            message.Entries = Entries.Clone();
            return message;
        }

        #endregion
    }
}
