using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Message 0x95 (149): the request carries the same fields as a Get ONU IGMP Groups response,
    /// while the reply carries only the ONU address.
    /// </summary>
    public class AddOnuIgmpGroupRequest : GetOnuIgmpGroupsResponseBase, IMessageRequest, IEquatable<AddOnuIgmpGroupRequest>
    {
        public AddOnuIgmpGroupRequest()
        {
        }
        public AddOnuIgmpGroupRequest(MacAddress onu, IEnumerable<OnuIgmpGroup> groups)
            : this()
        {
            Onu = onu;
            Groups.AddRange(groups);
        }
        public AddOnuIgmpGroupRequest(MacAddress onu, params OnuIgmpGroup[] groups)
            : this()
        {
            Onu = onu;
            Groups.AddRange(groups);
        }
        
        /// <summary>
        /// The response class reports the same ID so the request and its reply are paired as one
        /// exchange.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x95; } }
        
        #region IMessageRequest Members

        /// <summary>
        /// TrySend returns the outcome without throwing on error replies; Send below calls
        /// ThrowErrorExceptions on the same result.
        /// </summary>
        public AddOnuIgmpGroupRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new AddOnuIgmpGroupRequest.SendResult(olt.Send(this, new AddOnuIgmpGroupResponse()));
        }

        public AddOnuIgmpGroupRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public AddOnuIgmpGroupRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new AddOnuIgmpGroupRequest.SendResult(olt.Send(this, new AddOnuIgmpGroupResponse(), timeout));
        }

        public AddOnuIgmpGroupRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public AddOnuIgmpGroupRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new AddOnuIgmpGroupRequest.SendResult(olt.Send(this, new AddOnuIgmpGroupResponse(), timeoutMs));
        }

        public AddOnuIgmpGroupRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        /// <summary>
        /// Typed wrapper class used when sending a message of this type
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// On success the reply must name the same ONU as the request; a different address
            /// means the reply belongs to another exchange, so construction fails.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (IsSuccess)
                {
                    if (!Request.Onu.Equals(Response.Onu))
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
                }
            }
            
            /// <summary>
            /// The request sent
            /// </summary>
            new public AddOnuIgmpGroupRequest Request
            {
                get
                {
                    return (AddOnuIgmpGroupRequest)base.Request;
                }
            }
            
            /// <summary>
            /// The response received
            /// </summary>
            new public AddOnuIgmpGroupResponse Response
            {
                get
                {
                    return (AddOnuIgmpGroupResponse)base.Response;
                }
            }
        }
        #region IEquatable<AddOnuIgmpGroupRequest> Members

        public bool Equals(AddOnuIgmpGroupRequest other)
        {
            if (other == null)
                return false;
            
            return base.Equals(other);
        }

        #endregion
        
        #region IBytePackable Members

        /// <summary>
        /// Serialise the message into the given binary stream
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Construct the message using the values from a binary stream
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Determine how long this message will take when serialised
        /// </summary>
        public override int GetByteLength()
        {
            int count = base.GetByteLength();
            
            return count;
        }

        #endregion
        
        /// <summary>
        /// Create a copy of this message, initialised to its current value
        /// </summary>
        public new AddOnuIgmpGroupRequest Clone()
        {
            // Onu and Groups are cloned so the copy shares no mutable state with this message.
            var result = new AddOnuIgmpGroupRequest();
            
            result.Onu = Onu.Clone();
            // The cloned list keeps the same bounds, so the Groups setter's bound check passes.
            result.Groups = Groups.Clone();
            
            return result;
        }

        /// <summary>
        /// Create a copy of this message, initialised to its current value
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        
        #region IsPartOfMessageExchange Members

        /// <summary>
        /// Generate a Get ONU IGMP Groups response holding this message's values
        /// </summary>
        /// <returns>The response</returns>
        public GetOnuIgmpGroupsResponse ToGetResponse()
        {
            var result = new GetOnuIgmpGroupsResponse();
            result.Onu = Onu.Clone();
            result.Groups = Groups.Clone();
            return result;
        }

        /// <summary>
        /// Generate a Delete ONU IGMP Group request holding this message's values
        /// </summary>
        /// <returns>The request</returns>
        public DeleteOnuIgmpGroupRequest ToDeleteRequest()
        {
            var result = new DeleteOnuIgmpGroupRequest();
            result.Onu = Onu.Clone();
            result.Groups = Groups.Clone();
            return result;
        }

        #endregion
    }
}
