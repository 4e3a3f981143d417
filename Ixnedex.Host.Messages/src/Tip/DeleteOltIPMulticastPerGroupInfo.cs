/*
 * Defines message 341, which deletes per-group IP multicast entries within one OLT domain. The
 * request carries a DomainId and a list of per-group entries, and takes its wire layout, sizing
 * and equality entirely from GetOltIPMulticastPerGroupInfoResponseBase. The response carries only
 * a DomainId, from GetOltIPMulticastPerGroupInfoRequestBase. A caller builds the request and sends
 * it through OltCommunication together with a fresh response object to fill. The returned
 * SendResult checks that a successful reply echoes the same DomainId.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Adds no fields of its own: Pack, Unpack, GetByteLength and Equals all defer to the base, so
    /// the request has the same byte layout as the Get response.
    /// </summary>
    public class DeleteOltIPMulticastPerGroupInfoRequest : GetOltIPMulticastPerGroupInfoResponseBase, IMessageRequest, IEquatable<DeleteOltIPMulticastPerGroupInfoRequest>
    {
    
        public DeleteOltIPMulticastPerGroupInfoRequest() : base()
        {
        }
    
        /// <summary>
        /// Copies the given entries into Entries with AddRange, so later changes to the caller's
        /// collection do not alter the request's list.
        /// </summary>
        public DeleteOltIPMulticastPerGroupInfoRequest(ushort domainId, IEnumerable<OltIgmpPerGroupEntry> entries) : this()
        {
            this.DomainId = domainId;
            Entries.AddRange(entries);
        }
    
        /// <summary>
        /// Behaves like the overload above but takes an inline argument list; when no entries are
        /// passed, Entries stays empty.
        /// </summary>
        public DeleteOltIPMulticastPerGroupInfoRequest(ushort domainId, params OltIgmpPerGroupEntry[] entries) : this()
        {
            this.DomainId = domainId;
            Entries.AddRange(entries);
        }
    
        #region IMessagePart Members
    
        /// <summary>
        /// 341 (0x0155)
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // The response class returns this same ID, so the request and response both report
            // 341.
            get
            {
                return 341;
            }
        }
    
        #endregion
    
        /// <summary>
        /// Try variants do not raise the reply's error exceptions. The SendResult constructor can
        /// still throw IDFieldMismatchException when a successful reply carries a different
        /// DomainId.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteOltIPMulticastPerGroupInfoResponse()));
        }
    
        /// <summary>
        /// Each Send variant runs the matching TrySend and then ThrowErrorExceptions, so a failure
        /// surfaces as an exception and a success returns the same result.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
    
        /// <summary>
        /// Every overload passes a new, empty response object for OltCommunication to fill. The
        /// overloads differ only in how the timeout is given: none, a TimeSpan, or an int in
        /// milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteOltIPMulticastPerGroupInfoResponse(), timeout));
        }
    
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
    
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteOltIPMulticastPerGroupInfoResponse(), timeoutMs));
        }
    
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
    
        public bool Equals(DeleteOltIPMulticastPerGroupInfoRequest other)
        {
            // Rejects null, then relies entirely on the base comparison, because the request has
            // no fields of its own to compare.
            if (object.ReferenceEquals(other, null)) return false;
            return base.Equals(other);
        }
    
        ///////////////////////////////////////////// IPackable Methods /////////////////////////////////////////////
    
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
    
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
    
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
    
        #region ICloneable Members
    
        public DeleteOltIPMulticastPerGroupInfoRequest Clone()
        {
            DeleteOltIPMulticastPerGroupInfoRequest tmp = new DeleteOltIPMulticastPerGroupInfoRequest();
            tmp.DomainId = this.DomainId;
            // Entries is cloned rather than shared, so the copy and the original can be edited
            // independently.
            tmp.Entries = Entries.Clone();
            return tmp;
        }
    
        object ICloneable.Clone()
        {
            return Clone();
        }
    
        #endregion ICloneable Members
    
    
        #region Conversion
    
        /// <summary>
        /// Copies DomainId and a clone of Entries into the related Get response, so the returned
        /// message does not share its list with this request.
        /// </summary>
        public GetOltIPMulticastPerGroupInfoResponse ToGetResponse()
        {
            GetOltIPMulticastPerGroupInfoResponse tmp = new GetOltIPMulticastPerGroupInfoResponse();
            tmp.DomainId = DomainId;
            tmp.Entries = Entries.Clone();
            return tmp;
        }
    
        /// <summary>
        /// Builds an Add request with the same DomainId and a cloned Entries list.
        /// </summary>
        public AddOltIPMulticastPerGroupInfoRequest ToAddRequest()
        {
            AddOltIPMulticastPerGroupInfoRequest tmp = new AddOltIPMulticastPerGroupInfoRequest();
            tmp.DomainId = DomainId;
            tmp.Entries = Entries.Clone();
            return tmp;
        }
        #endregion
    
        /// <summary>
        /// Wraps a send outcome and adds typed Request and Response accessors. The casts hold
        /// because every TrySend above pairs this request with a
        /// DeleteOltIPMulticastPerGroupInfoResponse.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The DomainId check runs only on success. For example, a request with DomainId 5
                // answered with DomainId 6 throws here, so the caller never receives the result.
                if (IsSuccess)
                {
                    if (!Request.DomainId.Equals(Response.DomainId))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! DomainId value was {0}, is now {1}", Request.DomainId, Response.DomainId));
                    }
                }
            }
            public new DeleteOltIPMulticastPerGroupInfoRequest Request
            {
                get
                {
                    return (DeleteOltIPMulticastPerGroupInfoRequest)base.Request;
                }
            }
            public new DeleteOltIPMulticastPerGroupInfoResponse Response
            {
                get
                {
                    return (DeleteOltIPMulticastPerGroupInfoResponse)base.Response;
                }
            }
        }
    }
    
    
    /// <summary>
    /// Holds only the DomainId from its base, so Clone and the conversions below copy just that one
    /// field.
    /// </summary>
    public class DeleteOltIPMulticastPerGroupInfoResponse : GetOltIPMulticastPerGroupInfoRequestBase, IMessageResponse, IEquatable<DeleteOltIPMulticastPerGroupInfoResponse>
    {
    
        public DeleteOltIPMulticastPerGroupInfoResponse() : base()
        {
        }
    
        #region IMessagePart Members
    
        /// <summary>
        /// 341 (0x0155)
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 341;
            }
        }
    
        #endregion
    
        public bool Equals(DeleteOltIPMulticastPerGroupInfoResponse other)
        {
            if (object.ReferenceEquals(other, null)) return false;
            return base.Equals(other);
        }
    
        ///////////////////////////////////////////// IPackable Methods /////////////////////////////////////////////
    
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
    
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
    
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
    
        #region ICloneable Members
    
        public DeleteOltIPMulticastPerGroupInfoResponse Clone()
        {
            DeleteOltIPMulticastPerGroupInfoResponse tmp = new DeleteOltIPMulticastPerGroupInfoResponse();
            tmp.DomainId = this.DomainId;
            return tmp;
        }
    
        object ICloneable.Clone()
        {
            return Clone();
        }
    
        #endregion ICloneable Members
    
    
        #region Conversion
    
        /// <summary>
        /// The Get request and Add response built here carry only DomainId, which is all this
        /// response holds.
        /// </summary>
        public GetOltIPMulticastPerGroupInfoRequest ToGetRequest()
        {
            GetOltIPMulticastPerGroupInfoRequest tmp = new GetOltIPMulticastPerGroupInfoRequest();
            tmp.DomainId = DomainId;
            return tmp;
        }
    
        public AddOltIPMulticastPerGroupInfoResponse ToAddResponse()
        {
            AddOltIPMulticastPerGroupInfoResponse tmp = new AddOltIPMulticastPerGroupInfoResponse();
            tmp.DomainId = DomainId;
            return tmp;
        }
        #endregion
    }
}
