/*
 * Defines message 430, which adds multicast domain settings for one ONU identified by a
 * MacAddress. The request reuses the base class of the Get response for its Onu and Domains
 * fields. The response reuses the base class of the Get request and carries only Onu. As a result,
 * Pack, Unpack, GetByteLength and Equals here all defer to those bases. The SendResult constructor
 * rejects a successful reply whose Onu differs from the request's. The descriptor registers both
 * types with converters that turn this request into a Get response and this response into a Get
 * request, and it lists field descriptors borrowed from the Get message.
 */
using System;
using System.IO;
using System.Collections.Generic;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class AddOnuIPMulticastDomainsRequest : GetOnuIPMulticastDomainsResponseBase, IMessageRequest, IMessagePart, ICloneable, IEquatable<AddOnuIPMulticastDomainsRequest>
    {
        #region Constructors

        /// <summary>
        /// Does nothing itself; the starting values of Onu and Domains come from the base
        /// constructor.
        /// </summary>
        public AddOnuIPMulticastDomainsRequest()
        {
        }

        public AddOnuIPMulticastDomainsRequest(
            MacAddress onu,
            IEnumerable<OnuMulticastDomainConfig> domains)
            : this()
        {
            // Onu is set through the base property, and the domains are appended to the list the
            // base already holds.
            Onu = onu;
            Domains.AddRange(domains);
        }

        public AddOnuIPMulticastDomainsRequest(
            MacAddress onu,
            params OnuMulticastDomainConfig[] domains)
            : this()
        {
            Onu = onu;
            Domains.AddRange(domains);
        }
        #endregion
        #region IMessagePart
        UInt16 IMessagePart.MessageID
        {
            get
            {
                // The same ID appears in the response and in the descriptor, and all three must
                // agree.
                return 430;
            }
        }
        #endregion

        #region Send Members

        public AddOnuIPMulticastDomainsRequest.SendResult TrySend(OltCommunication olt)
        {
            // Passes an empty response for olt.Send to fill. Note that the SendResult constructor
            // can still throw IDFieldMismatchException here.
            return new AddOnuIPMulticastDomainsRequest.SendResult(olt.Send(this, new AddOnuIPMulticastDomainsResponse()));
        }

        public AddOnuIPMulticastDomainsRequest.SendResult Send(OltCommunication olt)
        {
            AddOnuIPMulticastDomainsRequest.SendResult result = TrySend(olt);
            // Send adds ThrowErrorExceptions on top of TrySend. The Onu check has already run
            // inside the SendResult constructor.
            result.ThrowErrorExceptions();
            return result;
        }

        public AddOnuIPMulticastDomainsRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new AddOnuIPMulticastDomainsRequest.SendResult(olt.Send(this, new AddOnuIPMulticastDomainsResponse(), timeout));
        }

        public AddOnuIPMulticastDomainsRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            AddOnuIPMulticastDomainsRequest.SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public AddOnuIPMulticastDomainsRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new AddOnuIPMulticastDomainsRequest.SendResult(olt.Send(this, new AddOnuIPMulticastDomainsResponse(), timeoutMs));
        }

        public AddOnuIPMulticastDomainsRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            AddOnuIPMulticastDomainsRequest.SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region IEquatable<AddOnuIPMulticastDomainsRequest> Members

        public bool Equals(AddOnuIPMulticastDomainsRequest other)
        {
            if (other == null)
                return false;
            // Equality is decided wholly by the base class, since this class adds no fields.
            return base.Equals(other);
        }
        #endregion

        #region IBytePackable Members

        public override void Pack(BinaryWriter writer)
        {
            // Pack, Unpack and GetByteLength only forward to the base, so the wire format is
            // exactly the Get response layout.
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IHasByteLength

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        #endregion

        #region ICloneable Members

        public AddOnuIPMulticastDomainsRequest Clone()
        {
            AddOnuIPMulticastDomainsRequest clone = new AddOnuIPMulticastDomainsRequest();
            // Only Onu and Domains are copied, each through its own Clone, and both are assigned
            // through the base setters.
            clone.Onu = Onu.Clone();
            clone.Domains = Domains.Clone();
            return clone;
        }
        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Conversion
        /// <summary>
        /// The descriptor's request converter uses this to present the request as a
        /// GetOnuIPMulticastDomainsResponse holding the Clone results of Onu and Domains.
        /// </summary>
        public GetOnuIPMulticastDomainsResponse ToGetResponse()
        {
            GetOnuIPMulticastDomainsResponse replyMessage = new GetOnuIPMulticastDomainsResponse();
            replyMessage.Onu = Onu.Clone();
            replyMessage.Domains = Domains.Clone();
            return replyMessage;
        }
        #endregion

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The ID check runs only on success; a failed send builds the result without
                // comparing Onu values.
                if(result.IsSuccess)
                {
                    // A mismatch throws from inside the constructor, so even TrySend raises
                    // IDFieldMismatchException, with both values shown in the message.
                    if(!Request.Onu.Equals(Response.Onu))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
                    }
                }
            }
            public new AddOnuIPMulticastDomainsRequest Request { get { return (AddOnuIPMulticastDomainsRequest)base.Request; } }
            public new AddOnuIPMulticastDomainsResponse Response { get { return (AddOnuIPMulticastDomainsResponse)base.Response; } }
        }
    }
    /// <summary>
    /// Inherits Onu and its packing from the Get request base. The reply therefore echoes the ONU
    /// address, and the SendResult compares it to the request.
    /// </summary>
    public class AddOnuIPMulticastDomainsResponse : GetOnuIPMulticastDomainsRequestBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<AddOnuIPMulticastDomainsResponse>
    {
        #region Constructors

        public AddOnuIPMulticastDomainsResponse()
        {
        }
		#endregion
        #region IMessagePart
        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 430;
            }
        }
        #endregion

        #region IEquatable<AddOnuIPMulticastDomainsResponse> Members

        public bool Equals(AddOnuIPMulticastDomainsResponse other)
        {
            if (other == null)
                return false;
            // Equality is delegated to the base class, which holds the only field.
            return base.Equals(other);
        }
        #endregion

        #region IBytePackable Members

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IHasByteLength

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        #endregion

        #region ICloneable Members

        public AddOnuIPMulticastDomainsResponse Clone()
        {
            AddOnuIPMulticastDomainsResponse clone = new AddOnuIPMulticastDomainsResponse();
            // Onu is the only field, so copying it through Clone is the whole clone.
            clone.Onu = Onu.Clone();
            return clone;
        }
        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Conversion
        /// <summary>
        /// Used by the descriptor's response converter to present the reply as a Get request for
        /// the same ONU.
        /// </summary>
        public GetOnuIPMulticastDomainsRequest ToGetRequest()
        {
            GetOnuIPMulticastDomainsRequest replyMessage = new GetOnuIPMulticastDomainsRequest();
            replyMessage.Onu = Onu.Clone();
            return replyMessage;
        }
        #endregion
    }

    /// <summary>
    /// Registers the request and response types under ID 430, and also supplies the internal name,
    /// display name and description strings, the management heading and the Igmp category.
    /// </summary>
    internal class AddOnuIPMulticastDomainsDescriptor : MessageDescriptor
    {
        public AddOnuIPMulticastDomainsDescriptor()
            : base(typeof(AddOnuIPMulticastDomainsRequest), typeof(AddOnuIPMulticastDomainsResponse),
                        430, "AddOnuIPMulticastDomains", "Add ONU IP Multicast Domains",
                        "Manage ONU Multicast Domains", Categories.Igmp)
        {
        }

        #region MessageDescriptor Overrides
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new converter array is built on every read of the property. Each converter
                // names its target message and its ID, and supplies the static method that does
                // the conversion.
                return new IMessageConverter[] {
                    new MessageConverter<AddOnuIPMulticastDomainsRequest, GetOnuIPMulticastDomainsResponse>(
                         "Get ONU IP Multicast Domains Response", GetOnuIPMulticastDomainsResponse.MESSAGE_ID,
                         ToGetResponse) 
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<AddOnuIPMulticastDomainsResponse, GetOnuIPMulticastDomainsRequest>(
                         "Get ONU IP Multicast Domains Request", GetOnuIPMulticastDomainsRequest.MESSAGE_ID,
                         ToGetRequest)
                };
            }
        }

        /// <summary>
        /// Static adapters that let the converters call the instance conversion methods on the
        /// source message.
        /// </summary>
        private static GetOnuIPMulticastDomainsResponse ToGetResponse(AddOnuIPMulticastDomainsRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuIPMulticastDomainsRequest ToGetRequest(AddOnuIPMulticastDomainsResponse source)
        {
            return source.ToGetRequest();
        }
        #endregion

		/// <summary>
		/// Reuses the Get message's field descriptor classes, since the request shares the Get
		/// response's fields. This list matches GetRequestFields because the request carries every
		/// field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
            return new IFieldDescriptor[]{
				new GetOnuIPMulticastDomains_IDField_OnuFieldDescriptor(),
				new GetOnuIPMulticastDomains_Response_DomainsCountFieldDescriptor(),
				new GetOnuIPMulticastDomains_Response_DomainsFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
            return new IFieldDescriptor[]{
				new GetOnuIPMulticastDomains_IDField_OnuFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
            return new IFieldDescriptor[]{
				new GetOnuIPMulticastDomains_IDField_OnuFieldDescriptor(),
				new GetOnuIPMulticastDomains_Response_DomainsCountFieldDescriptor(),
				new GetOnuIPMulticastDomains_Response_DomainsFieldDescriptor()
			};
		}

		/// <summary>
		/// Only the Onu ID field is listed, matching a response that carries Onu alone.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
            return new IFieldDescriptor[]{
				new GetOnuIPMulticastDomains_IDField_OnuFieldDescriptor()
			};
		}
    }
}
