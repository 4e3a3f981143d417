/*
 * Defines message 508. Its request has no payload. Its response carries a 16-bit count followed by
 * that many IPv4 DHCP dynamic destination bindings. A descriptor registers both types with the
 * message framework. A caller builds a GetAllIpv4BindingsRequest and calls Send or TrySend with an
 * OltCommunication. That passes the request and a new, empty GetAllIpv4BindingsResponse to
 * olt.Send, and wraps the outcome in a SendResult whose Request and Response properties are typed
 * for this message. The descriptor also exposes converters to message 509: a request becomes an
 * empty add-response, and a response becomes an add-request holding the cloned bindings.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;
    using Ixnedex.Host.Messages.Tip.Structures;
    using OltCommunicationLib;
    using Utilities;

    /// <summary>
    /// The request has no fields of its own, so Pack writes nothing, Unpack reads nothing and
    /// GetByteLength is 0; on the wire it is just its message ID.
    /// </summary>
    public class GetAllIpv4BindingsRequestBase :
        PackableNotifyBase, IEquatable<GetAllIpv4BindingsRequestBase>
    {
        public GetAllIpv4BindingsRequestBase()
        {
        }
        public bool Equals(GetAllIpv4BindingsRequestBase other)
        {
            // With no fields to compare, any non-null instance counts as equal to any other.
            if (other == null) { return false; }

            return true;
        }
        public override void Pack(BinaryWriter writer)
        {
        }
        
        public override void Unpack(BinaryReader reader)
        {
        }
        
        public virtual int GetByteLength() 
        {
            int total = 0;
            return total;
        }
    }

    public class GetAllIpv4BindingsRequest :
        GetAllIpv4BindingsRequestBase,
        IMessageRequest, IEquatable<GetAllIpv4BindingsRequest>
    {
        ushort IMessagePart.MessageID
        {
            get
            {
                // Must equal the ID passed to GetAllIpv4BindingsDescriptor and the response's
                // MessageID, or the framework pairs this request with a different reply.
                return (ushort)508;
            }
        }

        /// <summary>
        /// Does not call ThrowErrorExceptions, so an error result is returned for the caller to
        /// inspect; each Send overload is the matching TrySend plus that call.
        /// </summary>
        public GetAllIpv4BindingsRequest.SendResult TrySend(OltCommunication olt)
        {
            return new GetAllIpv4BindingsRequest.SendResult(olt.Send(this, new GetAllIpv4BindingsResponse()));
        }
        
        public GetAllIpv4BindingsRequest.SendResult Send(OltCommunication olt)
        {
            GetAllIpv4BindingsRequest.SendResult response = TrySend(olt);
            // Turns an error status in the result into an exception; the result is returned only
            // if this call does not throw.
            response.ThrowErrorExceptions();
            return response;
        }
        
        /// <summary>
        /// Same as TrySend, but forwards a TimeSpan timeout to the matching olt.Send overload.
        /// </summary>
        public GetAllIpv4BindingsRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new GetAllIpv4BindingsRequest.SendResult(olt.Send(this, new GetAllIpv4BindingsResponse(), timeout));
        }

        public GetAllIpv4BindingsRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            GetAllIpv4BindingsRequest.SendResult response = TrySend(olt, timeout);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// Same as TrySend, but forwards the timeout as a millisecond count.
        /// </summary>
        public GetAllIpv4BindingsRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new GetAllIpv4BindingsRequest.SendResult(olt.Send(this, new GetAllIpv4BindingsResponse(), timeoutMs));
        }

        public GetAllIpv4BindingsRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            GetAllIpv4BindingsRequest.SendResult response = TrySend(olt, timeoutMs);
            response.ThrowErrorExceptions();
            return response;
        }

        public bool Equals(GetAllIpv4BindingsRequest other)
        {
            if (other == null) { return false; }
            
            return base.Equals((GetAllIpv4BindingsRequestBase)other);
        }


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
            int total = base.GetByteLength();

            return total;
        }
        
        /// <summary>
        /// Hides the inherited Clone with a typed one; since the request has no state, a fresh
        /// instance is a complete copy.
        /// </summary>
        public new GetAllIpv4BindingsRequest Clone()
        {
            GetAllIpv4BindingsRequest clone = new GetAllIpv4BindingsRequest();


            return clone;
        }

        /// <summary>
        /// Routes the untyped ICloneable call to the typed Clone above.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Narrows the generic send result so callers get this message's request and response types
        /// without casting.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result) { }
            
            public new GetAllIpv4BindingsRequest Request
            {
                // TrySend builds the result from a send of this request with a
                // GetAllIpv4BindingsResponse, which is what these casts expect.
                get { return (GetAllIpv4BindingsRequest)(object)base.Request; }
            }

            public new GetAllIpv4BindingsResponse Response
            {
                get { return (GetAllIpv4BindingsResponse)(object)base.Response; }
            }
        }
        /// <summary>
        /// The request carries no data, so the add-response is returned with nothing copied into
        /// it.
        /// </summary>
        public AddIpv4BindingsResponse ToAddResponse()
        {
            AddIpv4BindingsResponse response = new AddIpv4BindingsResponse();

            return response;
        }
    }

    public class GetAllIpv4BindingsResponseBase :
        PackableNotifyBase, IEquatable<GetAllIpv4BindingsResponseBase>
    {
        private BoundedList<IPv4DhcpDynamicDestBinding> bindings;

        public GetAllIpv4BindingsResponseBase()
        {
            // The list created here sets the MinimumEntries and MaximumEntries that the Bindings
            // setter later requires any replacement list to match; the other constructors chain
            // here before adding entries.
            bindings = new BoundedList<IPv4DhcpDynamicDestBinding>();

        }        
        public GetAllIpv4BindingsResponseBase(IEnumerable<IPv4DhcpDynamicDestBinding> bindings) : this()
        {
            Bindings.AddRange(bindings);
        }

        public GetAllIpv4BindingsResponseBase(params IPv4DhcpDynamicDestBinding[] bindings) : this()
        {
            Bindings.AddRange(bindings);
        }
        
        #region Properties

        public ushort BindingsCount
        {
            get 
            {
                // The count is narrowed to 16 bits to match the count field that Pack writes.
                return (ushort)Bindings.Count;
            }
        }
        
        public BoundedList<IPv4DhcpDynamicDestBinding> Bindings
        {
            get { return bindings; }
            set
            {
                // Assigning the list already held returns early, so no PropertyChanged event is
                // raised.
                if (value == Bindings)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement list must keep the same entry bounds as the current one; otherwise
                // the assignment throws and the old list stays in place.
                if (value.MinimumEntries != bindings.MinimumEntries ||
                            value.MaximumEntries != bindings.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                bindings = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Bindings"));
            }
        }
        #endregion // Message Properties

        public bool Equals(GetAllIpv4BindingsResponseBase other)
        {
            if (other == null) { return false; }

            // Equality rests only on the binding entries, compared through EntriesEqual.
            return Bindings.EntriesEqual(other.Bindings);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            // Wire layout is the 2-byte count followed by each binding packed in list order; for
            // example, three bindings give a count of 3 and then three binding records.
            writer.Write(BindingsCount);
            for (int i = 0; i < Bindings.Count; i++)
            {
                Bindings[i].Pack(writer);
            }
        }
        
        public override void Unpack(BinaryReader reader)
        {
            
            // Value:   BindingsCount
            ushort bindingsCount = 0;
            // Any failure while reading the count is reported as a MessageUnpackException that
            // names BindingsCount.
            try
            {
                bindingsCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BindingsCount");
            }
            
            // Value:   Bindings
            try
            {
                // Clearing first makes Unpack replace the contents of a reused object instead of
                // appending to them.
                Bindings.Clear();
                // Reads exactly the count just read; a count of 0 leaves the list empty.
                while (Bindings.Count < bindingsCount)
                {
                    IPv4DhcpDynamicDestBinding tempBindings = new IPv4DhcpDynamicDestBinding();
                    tempBindings.Unpack(reader);
                    Bindings.Add(tempBindings);
                }
            }
            catch (MessageUnpackException mue)
            {
                // Adds "Bindings" to the failure path of an error raised by a binding's Unpack;
                // other exception types are not caught here.
                throw new MessageUnpackException("Bindings", mue.FailurePath);
            }
        }
        public virtual int GetByteLength() 
        {
            int total = 0;
            // Two bytes for the count field.
            total += 2;
            // Each binding is counted as 32 bytes; for example, 4 bindings give 2 + 4 × 32 = 130
            // bytes.
            total += 32 * Bindings.Count;

            return total;
        }
    }

    public class GetAllIpv4BindingsResponse :
        GetAllIpv4BindingsResponseBase,
        IMessageResponse, IEquatable<GetAllIpv4BindingsResponse>
    {
        /// <summary>
        /// Same ID as the request, so request and response are matched as one message.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return (ushort)508;
            }
        }

        public bool Equals(GetAllIpv4BindingsResponse other)
        {
            if (other == null) { return false; }
            
            return base.Equals((GetAllIpv4BindingsResponseBase)other);
        }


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
            int total = base.GetByteLength();

            return total;
        }
        
        public new GetAllIpv4BindingsResponse Clone()
        {
            GetAllIpv4BindingsResponse clone = new GetAllIpv4BindingsResponse();

            // Goes through the Bindings setter, so the cloned list must keep the same bounds as
            // the new instance's list.
            clone.Bindings = Bindings.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// Builds the add-request (509) from Bindings.Clone rather than from this response's own
        /// list object.
        /// </summary>
        public AddIpv4BindingsRequest ToAddRequest()
        {
            AddIpv4BindingsRequest request = new AddIpv4BindingsRequest();

            request.Bindings = Bindings.Clone();

            return request;
        }
    }

	/// <summary>
	/// Ties the request and response types to ID 508 under the Layer3 category, with the names and
	/// description the framework displays.
	/// </summary>
	class GetAllIpv4BindingsDescriptor : MessageDescriptor
	{
		public GetAllIpv4BindingsDescriptor()
			: base(typeof(GetAllIpv4BindingsRequest), typeof(GetAllIpv4BindingsResponse), 508, "GetAllIpv4Bindings", "Get All IPv4 Bindings", "Manage all IPv4 DHCP bindings on the entire OLT", Categories.Layer3)
		{
		}
        /// <summary>
        /// Lets a GetAllIpv4Bindings request be turned into an add-response (509) through the
        /// request's ToAddResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            {
                return new IMessageConverter[] 
                    { new MessageConverter<GetAllIpv4BindingsRequest, AddIpv4BindingsResponse>("Add IPv4 Bindings Response", 509, ToAddResponse) };
            }
        }

        /// <summary>
        /// Lets a received response be turned into an add-request (509) through ToAddRequest, so
        /// read bindings can be sent back.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            {
                return new IMessageConverter[] 
                    { new MessageConverter<GetAllIpv4BindingsResponse, AddIpv4BindingsRequest>("Add IPv4 Bindings Request", 509, ToAddRequest) };
            }
        }

        // Converter methods:

        static AddIpv4BindingsResponse ToAddResponse( GetAllIpv4BindingsRequest source )
        {
            // The static converters adapt the instance methods to the delegate shape that
            // MessageConverter takes.
            return source.ToAddResponse();
        }

        static AddIpv4BindingsRequest ToAddRequest( GetAllIpv4BindingsResponse source )
        {
            return source.ToAddRequest();
        }

        /// <summary>
        /// The request has no fields, so the full field list and the response field list name the
        /// same two descriptors.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new List<IFieldDescriptor>
            {
                new GetAllIpv4Bindings_Response_BindingsCountFieldDescriptor(),
                new GetAllIpv4Bindings_Response_BindingsFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new List<IFieldDescriptor>
            {
                new GetAllIpv4Bindings_Response_BindingsCountFieldDescriptor(),
                new GetAllIpv4Bindings_Response_BindingsFieldDescriptor(),
            };
        }
	}
    // Fields:

    class GetAllIpv4Bindings_Response_BindingsCountFieldDescriptor :
        FieldDescriptor<ushort, GetAllIpv4BindingsResponseBase>
    {
        public GetAllIpv4Bindings_Response_BindingsCountFieldDescriptor()
            : base("BindingsCount", "Bindings Count", "Number of elements in Bindings")
        {
        }

        /// <summary>
        /// The count is derived from the list, so it is read-only here.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override ushort GetValue(GetAllIpv4BindingsResponseBase parent)
        {
            return parent.BindingsCount;
        }        
    }
}
