/*
 * Carries the request to delete IGMP groups on one ONU. All of its fields and its wire format come
 * from GetOnuIgmpGroupsResponseBase, so Pack, Unpack, GetByteLength and Equals defer to that base.
 * The Send and TrySend overloads send it with a fresh DeleteOnuIgmpGroupResponse and wrap the
 * reply in SendResult, which requires the response to name the same Onu. ToGetResponse and
 * ToAddRequest copy Onu and Groups into other message types for the descriptor's converters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;


namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Delete IGMP group on an ONU
    /// </summary>
    
    // Category: IGMP
    public class DeleteOnuIgmpGroupRequest
        : GetOnuIgmpGroupsResponseBase
        , IMessageRequest
        , IEquatable<DeleteOnuIgmpGroupRequest>
    {
        
        public DeleteOnuIgmpGroupRequest()
        {
        }
        
        /// <summary>
        /// Appends the given groups to the Groups list that the base constructor provides. The
        /// order of the enumerable is kept, and nothing is deduplicated here.
        /// </summary>
        public DeleteOnuIgmpGroupRequest(Utilities.MacAddress onu, IEnumerable<OnuIgmpGroup> groups) : this()
        {
            this.Onu = onu;
            this.Groups.AddRange(groups);
        }
        
        /// <summary>
        /// Lets callers list groups inline. With no groups given, AddRange gets an empty array and
        /// Groups keeps only what the base set up.
        /// </summary>
        public DeleteOnuIgmpGroupRequest(Utilities.MacAddress onu, params OnuIgmpGroup[] groups) : this()
        {
            this.Onu = onu;
            this.Groups.AddRange(groups);
        }
        
        #region IMessagePart Members
        
        ushort IMessagePart.MessageID
        {
            get { return (ushort)150; }
        }
        
        #endregion

        
        /// <summary>
        /// Sends with a fresh default response. Construction of SendResult can throw
        /// IDFieldMismatchException even here, and the Send variants also call ThrowErrorExceptions
        /// on the result.
        /// </summary>
        public DeleteOnuIgmpGroupRequest.SendResult TrySend(OltCommunication olt)
        {
            return new DeleteOnuIgmpGroupRequest.SendResult(olt.Send(this, new DeleteOnuIgmpGroupResponse()));
        }
        
        public DeleteOnuIgmpGroupRequest.SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public DeleteOnuIgmpGroupRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new DeleteOnuIgmpGroupRequest.SendResult(olt.Send(this, new DeleteOnuIgmpGroupResponse(), timeout));
        }
        
        public DeleteOnuIgmpGroupRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public DeleteOnuIgmpGroupRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new DeleteOnuIgmpGroupRequest.SendResult(olt.Send(this, new DeleteOnuIgmpGroupResponse(), timeoutMs));
        }
        
        public DeleteOnuIgmpGroupRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        
        #region IEquatable<DeleteOnuIgmpGroupRequest> Members
        
        /// <summary>
        /// Null gives false. Otherwise equality is whatever the base class defines over the shared
        /// Onu and group fields.
        /// </summary>
        public bool Equals(DeleteOnuIgmpGroupRequest other)
        {
            if (ReferenceEquals(other, null)) 
            {
                return false;
            }
            return 
                base.Equals(other);
        }
        #endregion


        #region IPackable Members
        
        /// <summary>
        /// Pack, Unpack and GetByteLength add nothing to the base, so this message has exactly the
        /// base's byte layout.
        /// </summary>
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
            int bytes = 0;

            bytes += base.GetByteLength();
            return bytes;
        }
        
        #endregion
        
        

        /// <summary>
        /// Clones Onu and the group list separately, so edits to the copy's groups do not reach
        /// this request.
        /// </summary>
        public DeleteOnuIgmpGroupRequest Clone()
        {
            var result = new DeleteOnuIgmpGroupRequest();
            result.Onu = this.Onu.Clone();
            result.Groups = this.Groups.Clone();
            return result;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds a Get groups response holding copies of this request's Onu and Groups. The
        /// descriptor's ToGetResponse converter uses it, as ToAddRequest does for the Add request.
        /// </summary>
        public GetOnuIgmpGroupsResponse ToGetResponse()
        {
            var result = new GetOnuIgmpGroupsResponse();
            result.Onu = this.Onu.Clone();
            result.Groups = this.Groups.Clone();
            return result;
        }
        
        public AddOnuIgmpGroupRequest ToAddRequest()
        {
            var result = new AddOnuIgmpGroupRequest();
            result.Onu = this.Onu.Clone();
            result.Groups = this.Groups.Clone();
            return result;
        }


        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Checks only the Onu on a successful reply, because the response carries no groups to
            /// compare. A reply for a different ONU address throws IDFieldMismatchException.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (IsSuccess && !this.Request.Onu.Equals(this.Response.Onu))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", this.Request.Onu, this.Response.Onu));
                }
            }

            public new DeleteOnuIgmpGroupRequest Request
            {
                get { return (DeleteOnuIgmpGroupRequest)base.Request; }
            }
            
            public new DeleteOnuIgmpGroupResponse Response
            {
                get { return (DeleteOnuIgmpGroupResponse)base.Response; }
            }
        }
    }
}
