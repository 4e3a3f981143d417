namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;

    /// <summary>
    /// SetOltDomainRules Request - Set the OLT rules associated with a specific domain.
    /// </summary>
    public class SetOltDomainRulesRequest : GetOltDomainRulesResponseBase, IMessageRequest, ICloneable, IEquatable<SetOltDomainRulesRequest>
    {
        /// <summary>
        /// Creates an instance of the SetOltDomainRulesRequest class.
        /// </summary>
        public SetOltDomainRulesRequest()
        {
        }

        /// <summary>
        /// Creates an instance of the SetOltDomainRulesRequest class.
        /// </summary>
        /// <param name="domainId">DomainId</param>
        /// <param name="flags">Flags</param>
        /// <param name="downstreamRules">DownstreamRules</param>
        /// <param name="upstreamRules">UpstreamRules</param>
        /// <param name="multicastLinks">MulticastLinks</param>
        public SetOltDomainRulesRequest(ushort domainId, OltGlobalRulesFlags flags, IEnumerable<OltRuleEntry> downstreamRules, IEnumerable<OltRuleEntry> upstreamRules, IEnumerable<DomainRulesMulticastLink> multicastLinks)
            : this()
        {
            // The collections are appended to, not replaced, so they must already exist after the
            // base constructor runs; a null sequence argument fails inside AddRange rather than
            // producing an empty list.
            this.DomainId = domainId;
            this.Flags = flags;
            // Entries keep the caller's order, and that order is the order in which Pack writes
            // them.
            this.DownstreamRules.AddRange(downstreamRules);
            this.UpstreamRules.AddRange(upstreamRules);
            this.MulticastLinks.AddRange(multicastLinks);
        }

        /// <summary>
        /// Creates an instance of the SetOltDomainRulesRequest class.
        /// </summary>
        /// <param name="domainId">DomainId</param>
        /// <param name="flags">Flags</param>
        /// <param name="downstreamRules">DownstreamRules</param>
        /// <param name="upstreamRules">UpstreamRules</param>
        /// <param name="multicastLinks">MulticastLinks</param>
        public SetOltDomainRulesRequest(ushort domainId, OltGlobalRulesFlags flags, IEnumerable<OltRuleEntry> downstreamRules, IEnumerable<OltRuleEntry> upstreamRules, params DomainRulesMulticastLink[] multicastLinks)
            : this()
        {
            // This overload takes the multicast links as params, so omitting them leaves
            // MulticastLinks empty, and an explicit null array fails in AddRange.
            this.DomainId = domainId;
            this.Flags = flags;
            this.DownstreamRules.AddRange(downstreamRules);
            this.UpstreamRules.AddRange(upstreamRules);
            this.MulticastLinks.AddRange(multicastLinks);
        }

        #region IMessagePart Implementation
        /// <summary>
        /// Returns the Message ID for a SetOltDomainRulesRequest message (0x193).
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // The request and the response share message ID 0x193, and the descriptor
                // registers the same value, so all three must change together.
                return 0x193;
            }
        }
        #endregion

        #region Send Method
        /// <summary>
        /// Sends this SetOltDomainRulesRequest to the passed Olt with the default timeout.
        /// </summary>
        /// <param name="olt">An open OltCommunication instance</param>
        /// <returns>SetOltDomainRulesRequest.SendResult</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is handed over on every send so that the reply is unpacked
            // into it and no earlier result is reused.
            return new SendResult(olt.Send(this, new SetOltDomainRulesResponse()));
        }
        
        /// <summary>
        /// Sends this SetOltDomainRulesRequest to the passed Olt with the default timeout.
        /// </summary>
        /// <param name="olt">An open OltCommunication instance</param>
        /// <returns>SetOltDomainRulesRequest.SendResult</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Send is TrySend followed by ThrowErrorExceptions, so error results become exceptions
            // here while TrySend hands them back to the caller to inspect.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Sends this SetOltDomainRulesRequest to the passed Olt with the specified timeout.
        /// </summary>
        /// <param name="olt">An open OltCommunication instance</param>
        /// <param name="timeout">The desired timeout, in TimeSpan</param>
        /// <returns>SetOltDomainRulesRequest.SendResult</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOltDomainRulesResponse(), timeout));
        }

        /// <summary>
        /// Sends this SetOltDomainRulesRequest to the passed Olt with the specified timeout.
        /// </summary>
        /// <param name="olt">An open OltCommunication instance</param>
        /// <param name="timeout">The desired timeout, in TimeSpan</param>
        /// <returns>SetOltDomainRulesRequest.SendResult</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this SetOltDomainRulesRequest to the passed Olt with the specified timeout.
        /// </summary>
        /// <param name="olt">An open OltCommunication instance</param>
        /// <param name="timeoutMs">The desired timeout, in milliseconds</param>
        /// <returns>SetOltDomainRulesRequest.SendResult</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOltDomainRulesResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this SetOltDomainRulesRequest to the passed Olt with the specified timeout.
        /// </summary>
        /// <param name="olt">An open OltCommunication instance</param>
        /// <param name="timeoutMs">The desired timeout, in milliseconds</param>
        /// <returns>SetOltDomainRulesRequest.SendResult</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// A class which is returned from a successful call to Send().
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Creates an instance of the SetOltDomainRulesRequest.SendResult
            /// </summary>
            /// <param name="result">SendMessageResponse</param>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The domain check runs only on success, so a failed send never reaches Response
                // and never raises a mismatch.
                if (IsSuccess)
                {
                     // The reply carries only the domain ID, so this comparison is the one way to
                     // confirm that the reply belongs to this request.
                     if (!this.Request.DomainId.Equals(this.Response.DomainId))
                    {
                        // The exception is thrown from the constructor, so TrySend also throws on
                        // a mismatch instead of returning a result.
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! DomainId value was {0}, is now {1}", this.Request.DomainId, this.Response.DomainId));
                    }
                }            
            }

            /// <summary>
            /// Returns the SetOltDomainRulesRequest associated with this send result.
            /// </summary>
            public new SetOltDomainRulesRequest Request
            {
                get
                {
                    // The cast holds because the result is only built from a send whose request is
                    // this type.
                    return (SetOltDomainRulesRequest)base.Request;
                }
            }

            /// <summary>
            /// Returns the SetOltDomainRulesResponse associated with this send result.
            /// </summary>
            public new SetOltDomainRulesResponse Response
            {
                get
                {
                    // The cast holds because every send passes a SetOltDomainRulesResponse as the
                    // object to fill.
                    return (SetOltDomainRulesResponse)base.Response;
                }
            }
        }
        #endregion

        #region IPackable Implementation
        /// <summary>
        /// Returns true if a supplied object is equal to the current instance.
        /// </summary>
        /// <param name="other">The object to compare to</param>
        /// <returns>bool</returns>
        public bool Equals(SetOltDomainRulesRequest other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality is delegated entirely to the base, since this type adds no fields of its
            // own.
            if (!base.Equals(other))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Packs this SetOltDomainRulesRequest instance into a byte array.
        /// </summary>
        /// <param name="writer">The BinaryWriter to write with</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is exactly the layout of the Get response base: the ID, the flags,
            // and then the three counted rule lists.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks a byte array into this SetOltDomainRulesRequest instance.
        /// </summary>
        /// <param name="reader">The BinaryReader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IHasByteLength Implementation
        /// <summary>
        /// Gets the length of this instance in bytes.
        /// </summary>
        /// <returns>int</returns>
        public override int GetByteLength()
        {
            int length = 0;

            // The length adds nothing to the base because the request adds no bytes of its own.
            length += base.GetByteLength();

            return length;
        }
        #endregion

        #region ICloneable Implementation
        /// <summary>
        /// Clones this SetOltDomainRulesRequest instance.
        /// </summary>
        /// <returns>SetOltDomainRulesRequest</returns>
        public SetOltDomainRulesRequest Clone()
        {
            SetOltDomainRulesRequest clone = new SetOltDomainRulesRequest();
            clone.DomainId = this.DomainId;
            clone.Flags = this.Flags;
            // Each list is cloned so that changing the copy's rules leaves this request unchanged.
            clone.DownstreamRules = this.DownstreamRules.Clone();
            clone.UpstreamRules = this.UpstreamRules.Clone();
            clone.MulticastLinks = this.MulticastLinks.Clone();

            return clone;
        }

        /// <summary>
        /// Clones this SetOltDomainRulesRequest instance.
        /// </summary>
        /// <returns>SetOltDomainRulesRequest</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region Implicit Conversions
        /// <summary>
        /// Clones this SetOltDomainRulesRequest to a GetOltDomainRulesResponse
        /// </summary>
        /// <returns>GetOltDomainRulesResponse</returns>
        public GetOltDomainRulesResponse ToGetResponse()
        {
            GetOltDomainRulesResponse clone = new GetOltDomainRulesResponse();
            clone.DomainId = this.DomainId;
            clone.Flags = this.Flags;
            // The Get response carries the same fields, so a Set request can stand in for the
            // rules read back from the device.
            clone.DownstreamRules = this.DownstreamRules.Clone();
            clone.UpstreamRules = this.UpstreamRules.Clone();
            clone.MulticastLinks = this.MulticastLinks.Clone();

            return clone;
        }

        /// <summary>
        /// Clones this SetOltDomainRulesRequest to a DeleteOltDomainRulesRequest
        /// </summary>
        /// <returns>DeleteOltDomainRulesRequest</returns>
        public DeleteOltDomainRulesRequest ToDeleteRequest()
        {
            DeleteOltDomainRulesRequest clone = new DeleteOltDomainRulesRequest();
            clone.DomainId = this.DomainId;
            clone.Flags = this.Flags;
            // The Delete request is filled with the full rule set as well as the domain ID.
            clone.DownstreamRules = this.DownstreamRules.Clone();
            clone.UpstreamRules = this.UpstreamRules.Clone();
            clone.MulticastLinks = this.MulticastLinks.Clone();

            return clone;
        }
        #endregion
        
    }

    /// <summary>
    /// SetOltDomainRules Response - Set the OLT rules associated with a specific domain.
    /// </summary>
    public class SetOltDomainRulesResponse : GetOltDomainRulesRequestBase, IMessageResponse, ICloneable, IEquatable<SetOltDomainRulesResponse>
    {
        /// <summary>
        /// Creates an instance of the SetOltDomainRulesResponse class.
        /// </summary>
        public SetOltDomainRulesResponse()
        {
        }

        #region IMessagePart Implementation
        /// <summary>
        /// Returns the Message ID for a SetOltDomainRulesResponse message (0x193).
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // This ID must match the request's 0x193, or the reply cannot be paired with its
                // request.
                return 0x193;
            }
        }
        #endregion
        #region IPackable Implementation
        /// <summary>
        /// Returns true if a supplied object is equal to the current instance.
        /// </summary>
        /// <param name="other">The object to compare to</param>
        /// <returns>bool</returns>
        public bool Equals(SetOltDomainRulesResponse other)
        {
            if (other == null)
            {
                return false;
            }

            if (!base.Equals(other))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Packs this SetOltDomainRulesResponse instance into a byte array.
        /// </summary>
        /// <param name="writer">The BinaryWriter to write with</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks a byte array into this SetOltDomainRulesResponse instance.
        /// </summary>
        /// <param name="reader">The BinaryReader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IHasByteLength Implementation
        /// <summary>
        /// Gets the length of this instance in bytes.
        /// </summary>
        /// <returns>int</returns>
        public override int GetByteLength()
        {
            int length = 0;

            length += base.GetByteLength();

            return length;
        }
        #endregion

        #region ICloneable Implementation
        /// <summary>
        /// Clones this SetOltDomainRulesResponse instance.
        /// </summary>
        /// <returns>SetOltDomainRulesResponse</returns>
        public SetOltDomainRulesResponse Clone()
        {
            SetOltDomainRulesResponse clone = new SetOltDomainRulesResponse();
            // The response holds only DomainId, so cloning it copies that single field.
            clone.DomainId = this.DomainId;

            return clone;
        }

        /// <summary>
        /// Clones this SetOltDomainRulesResponse instance.
        /// </summary>
        /// <returns>SetOltDomainRulesResponse</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region Implicit Conversions
        /// <summary>
        /// Clones this SetOltDomainRulesResponse to a GetOltDomainRulesRequest
        /// </summary>
        /// <returns>GetOltDomainRulesRequest</returns>
        public GetOltDomainRulesRequest ToGetRequest()
        {
            GetOltDomainRulesRequest clone = new GetOltDomainRulesRequest();
            // The domain ID is all that a Get request needs to read the rules back.
            clone.DomainId = this.DomainId;

            return clone;
        }

        /// <summary>
        /// Clones this SetOltDomainRulesResponse to a DeleteOltDomainRulesResponse
        /// </summary>
        /// <returns>DeleteOltDomainRulesResponse</returns>
        public DeleteOltDomainRulesResponse ToDeleteResponse()
        {
            DeleteOltDomainRulesResponse clone = new DeleteOltDomainRulesResponse();
            clone.DomainId = this.DomainId;

            return clone;
        }
        #endregion
        
    }

    //===================================================================
    /// <summary>
    /// A message descriptor class for the SetOltDomainRules messages
    /// </summary>
    internal class SetOltDomainRulesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Creates a SetOltDomainRules message descriptor object
        /// </summary>
        public SetOltDomainRulesDescriptor() : base(typeof(SetOltDomainRulesRequest), typeof(SetOltDomainRulesResponse), 0x193, "SetOltDomainRules", "Set OLT Domain Rules", "Manage global rules per domain", Categories.Classification)
        {
        }
        
        #region MessageDescriptor Implementation
        /// <summary>
        /// Gets the RequestConverters for this MessageDescriptor (if any).
        /// </summary>
        /// <returns>IEnumerable(IMessageConverter)</returns>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array is built on every read, so callers can never share or alter one
                // converter list. The hex IDs given here are the IDs of the target messages.
                return new IMessageConverter[] 
                {
                    new MessageConverter<SetOltDomainRulesRequest, GetOltDomainRulesResponse>("Get OLT Domain Rules Response", 0x192, ToGetResponse),
                    new MessageConverter<SetOltDomainRulesRequest, DeleteOltDomainRulesRequest>("Delete OLT Domain Rules Request", 0x194, ToDeleteRequest),
};
            }
        }

        /// <summary>
        /// Gets the ResponseConverters for this MessageDescriptor (if any).
        /// </summary>
        /// <returns>IEnumerable(IMessageConverter)</returns>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] 
                {
                    new MessageConverter<SetOltDomainRulesResponse, GetOltDomainRulesRequest>("Get OLT Domain Rules Request", 0x192, ToGetRequest),
                    new MessageConverter<SetOltDomainRulesResponse, DeleteOltDomainRulesResponse>("Delete OLT Domain Rules Response", 0x194, ToDeleteResponse),
};
            }
        }
        
        #region ToGetResponse
        private static GetOltDomainRulesResponse ToGetResponse(SetOltDomainRulesRequest source)
        {
            return source.ToGetResponse();
        }
        #endregion
        #region ToDeleteRequest
        private static DeleteOltDomainRulesRequest ToDeleteRequest(SetOltDomainRulesRequest source)
        {
            return source.ToDeleteRequest();
        }
        #endregion
        #region ToGetRequest
        private static GetOltDomainRulesRequest ToGetRequest(SetOltDomainRulesResponse source)
        {
            return source.ToGetRequest();
        }
        #endregion
        #region ToDeleteResponse
        private static DeleteOltDomainRulesResponse ToDeleteResponse(SetOltDomainRulesResponse source)
        {
            return source.ToDeleteResponse();
        }
        #endregion
        

        /// <summary>
        /// Gets all of the available fields for this message.
        /// </summary>
        /// <returns>IEnumerable(IFieldDescriptor)</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The order follows the packed layout, with each count placed just before its own
            // list.
            return new IFieldDescriptor[] 
            {
		            new GetOltDomainRules_IDField_DomainIdFieldDescriptor(),
		            new GetOltDomainRules_Response_FlagsFieldDescriptor(),
		            new GetOltDomainRules_Response_DownstreamRulesCountFieldDescriptor(),
		            new GetOltDomainRules_Response_DownstreamRulesFieldDescriptor(),
		            new GetOltDomainRules_Response_UpstreamRulesCountFieldDescriptor(),
		            new GetOltDomainRules_Response_UpstreamRulesFieldDescriptor(),
		            new GetOltDomainRules_Response_MulticastLinksCountFieldDescriptor(),
		            new GetOltDomainRules_Response_MulticastLinksFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets all of the message ID fields supported by this message.
        /// </summary>
        /// <returns>IEnumerable(IFieldDescriptor)</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] 
            {
		            new GetOltDomainRules_IDField_DomainIdFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets all of the available request fields for this message.
        /// </summary>
        /// <returns>IEnumerable(IFieldDescriptor)</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
            {
		            new GetOltDomainRules_IDField_DomainIdFieldDescriptor(),
		            new GetOltDomainRules_Response_FlagsFieldDescriptor(),
		            new GetOltDomainRules_Response_DownstreamRulesCountFieldDescriptor(),
		            new GetOltDomainRules_Response_DownstreamRulesFieldDescriptor(),
		            new GetOltDomainRules_Response_UpstreamRulesCountFieldDescriptor(),
		            new GetOltDomainRules_Response_UpstreamRulesFieldDescriptor(),
		            new GetOltDomainRules_Response_MulticastLinksCountFieldDescriptor(),
		            new GetOltDomainRules_Response_MulticastLinksFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets all of the available response fields for this message.
        /// </summary>
        /// <returns>IEnumerable(IFieldDescriptor)</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response field list holds only the domain ID, which matches what the response
            // packs.
            return new IFieldDescriptor[] 
            {
		            new GetOltDomainRules_IDField_DomainIdFieldDescriptor(),
            };
        }
        #endregion
    }

    //======================================================================
}
