/*
 * Defines message 430, which sends a target ONU address and a list of multicast domain
 * configurations to an OLT and gets back a reply that echoes the ONU address. The request is
 * packed as the 6-byte ONU address, a one-byte element count and then each domain entry. Unpack
 * reads the same layout back into the existing objects. Send pairs the request with a fresh
 * response, and SendResult rejects a successful reply whose ONU differs from the request's. The
 * descriptor exposes the fields by name to generic tooling, shares the ONU accessor with the get
 * messages and converts each message into its get counterpart, labelled 429.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region Request
    public sealed class AddOnuIPMulticastDomainsRequest : PackableBase, IMessageRequest, IEquatable<AddOnuIPMulticastDomainsRequest>
    {
        MacAddress onu;
        /// <summary>
        /// The bounds set in the constructor stay fixed for the object's life, because the Domains
        /// setter only accepts a list with the same MinimumEntries and MaximumEntries.
        /// </summary>
        BoundedList<OnuMulticastDomainConfig> domains;

        public AddOnuIPMulticastDomainsRequest()
        {
            onu = new MacAddress();
            // The two bounds given here become the reference that every replacement list passed to
            // the Domains setter is checked against.
            domains = new BoundedList<OnuMulticastDomainConfig>(-1, 16);
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the address and list exist before they
        /// are set and filled. The given MacAddress is stored by reference, so a later Unpack into
        /// this request writes into the caller's object.
        /// </summary>
        public AddOnuIPMulticastDomainsRequest(MacAddress onu, IEnumerable<OnuMulticastDomainConfig> domains)
            :this()
        {
            Onu = onu;
            // Entries are appended to the bounded list created by this(), so the list keeps the
            // bounds set there.
            Domains.AddRange(domains);
        }

        #region Properties
        public MacAddress Onu {
            get { return onu; }
            set {
                // A null address is refused because Pack, Unpack, Equals and SendResult all call
                // members on Onu without checking it.
                if (value == null) {
                    throw new ArgumentNullException();
                }
                onu = value;
            }
        }
        
        /// <summary>
        /// Returns the number of elements in Domains
        /// </summary>
        public Byte DomainsCount
        {
            // Cast to one byte because Pack writes the count as a single byte ahead of the
            // entries; for three domains this yields 3.
            get { return ((Byte)(Domains.Count)); }
        }
        
        public BoundedList<OnuMulticastDomainConfig> Domains {
            get { return domains; }
            set {
                if (value == null) throw new System.ArgumentNullException();
                // A replacement list must carry the same bounds as the current one, so Clone and
                // the descriptor's SetValue can swap lists without changing the limits.
                if (value.MinimumEntries != domains.MinimumEntries || value.MaximumEntries != domains.MaximumEntries) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                domains = value;
            }
        }
        ushort IMessagePart.MessageID {
            // Must agree with the response's ID and the descriptor's MessageID, which are all 430.
            get { return 430; }
        }
        #endregion
        
        #region Sends
        /// <summary>
        /// Each overload sends this request with a new, empty response object for the link to fill.
        /// It then wraps the outcome in SendResult, whose constructor can throw on an ONU mismatch.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new AddOnuIPMulticastDomainsResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new AddOnuIPMulticastDomainsResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddOnuIPMulticastDomainsResponse(), timeoutMs));
        }
        /// <summary>
        /// Represents the result of sending a AddOnuIPMulticastDomainsRequest
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Only a successful exchange is checked. The reply must echo the request's ONU,
                // which is the one ID field the descriptor lists. Otherwise
                // IDFieldMismatchException leaves this constructor, so the Send call itself
                // throws.
                if ((this.IsSuccess) && (!Request.Onu.Equals(Response.Onu))) {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
                }
            }
            
            /// <summary>
            /// Shadows the base property to return the typed request; the cast holds for results
            /// built by the Send overloads above.
            /// </summary>
            public new AddOnuIPMulticastDomainsRequest Request
            {
                get { return (AddOnuIPMulticastDomainsRequest)(base.Request); }
            }
            
            public new AddOnuIPMulticastDomainsResponse Response
            {
                get { return (AddOnuIPMulticastDomainsResponse)(base.Response); }
            }
        }
        #endregion

        #region Equals and GetHashCode Implementation
        /// <summary>
        /// Two requests are equal when their ONU addresses match and their domain lists match entry
        /// by entry through EntriesEqual; null is never equal.
        /// </summary>
        public bool Equals(AddOnuIPMulticastDomainsRequest other)
        {
            if(other == null) return false;
            return true
                && Onu.Equals(other.Onu)
                && Domains.EntriesEqual(other.Domains)
                ;
        }

        #endregion


        /// <summary>
        /// Wire order is ONU, count byte, then each entry in list order; Unpack and GetByteLength
        /// follow this exact order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
            writer.Write(this.DomainsCount);
            for (int i = 0; i < Domains.Count; ++i) {
                Domains[i].Pack(writer);
            }
        }
        public override void Unpack(BinaryReader reader)
        {
            // Reads into the existing MacAddress rather than replacing it, so any other holder of
            // that reference sees the new value.
            Onu.Unpack(reader);
            Byte _DomainsCount = reader.ReadByte();
            // The list is cleared first, so unpacking into a reused request replaces the old
            // entries instead of appending to them.
            Domains.Clear();
            // Reads exactly as many entries as the count byte states; a count of zero leaves the
            // list empty and reads nothing more.
            while (Domains.Count < _DomainsCount) {
                OnuMulticastDomainConfig element = new OnuMulticastDomainConfig();
                element.Unpack(reader);
                Domains.Add(element);
            }
        }

        #region IHasByteLength Members

        /// <summary>
        /// Mirrors Pack: 6 bytes for the ONU, 1 for the count, plus each entry's own length. If two
        /// entries were 10 bytes each, the total would be 6 + 1 + 20 = 27.
        /// </summary>
        public int GetByteLength()
        {
            int size = 0;
            size += 6; // Onu
            size += 1; //  DomainsCount
            for (int i = 0; i < Domains.Count; ++i) {
                size += Domains[i].GetByteLength();
            }
            return size;
        }

        #endregion
        #region ICloneable Members
        /// <summary>
        /// Builds a new request and gives it clones of the ONU and the list rather than shared
        /// references. The Domains setter requires the cloned list to keep the same bounds.
        /// </summary>
        public AddOnuIPMulticastDomainsRequest Clone()
        {
            AddOnuIPMulticastDomainsRequest copy = new AddOnuIPMulticastDomainsRequest();
            copy.Onu = this.Onu.Clone();
            copy.Domains = this.Domains.Clone();

            return copy;
        }
        object ICloneable.Clone() { return Clone(); }
        #endregion

        #region Response Conversion
        /// <summary>
        /// Turns this add request into a get-domains response that carries cloned ONU and domain
        /// values; the descriptor offers this as a request converter.
        /// </summary>
        public GetOnuIPMulticastDomainsResponse ToGetResponse()
        {
            GetOnuIPMulticastDomainsResponse response = new GetOnuIPMulticastDomainsResponse();
            response.Onu = this.Onu.Clone();
            response.Domains = this.Domains.Clone();
            return response;
        }
        #endregion
    }
    #endregion
    #region Response
    public sealed class AddOnuIPMulticastDomainsResponse : PackableBase, IMessageResponse, IEquatable<AddOnuIPMulticastDomainsResponse>
    {
        MacAddress onu;

        public AddOnuIPMulticastDomainsResponse()
        {
            onu = new MacAddress();
        }

        #region Properties
        public MacAddress Onu {
            get { return onu; }
            set {
                if (value == null) {
                    throw new ArgumentNullException();
                }
                onu = value;
            }
        }
        /// <summary>
        /// Uses the same ID as the request so that both halves of the exchange are tagged 430.
        /// </summary>
        ushort IMessagePart.MessageID {
            get { return 430; }
        }
        #endregion
        #region Equals and GetHashCode Implementation
        public bool Equals(AddOnuIPMulticastDomainsResponse other)
        {
            if (other == null) return false;
            return true
                && Onu.Equals(other.Onu)
                ;
        }

        #endregion


        /// <summary>
        /// The response body is only the 6-byte ONU address, which SendResult compares with the
        /// request's.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            Onu.Unpack(reader);
        }

        #region IHasByteLength Members

        public int GetByteLength()
        {
            int size = 0;
            size += 6; // Onu
            return size;
        }

        #endregion
        #region ICloneable Members
        public AddOnuIPMulticastDomainsResponse Clone()
        {
            AddOnuIPMulticastDomainsResponse copy = new AddOnuIPMulticastDomainsResponse();
            copy.Onu = this.Onu.Clone();

            return copy;
        }
        object ICloneable.Clone() { return Clone(); }
        #endregion

        #region Response Conversion
        /// <summary>
        /// Only the ONU is copied, as a clone, into the new get request.
        /// </summary>
        public GetOnuIPMulticastDomainsRequest ToGetRequest()
        {
            GetOnuIPMulticastDomainsRequest response = new GetOnuIPMulticastDomainsRequest();
            response.Onu = this.Onu.Clone();
            return response;
        }
        #endregion
    }
    #endregion

    #region Descriptor
    /// <summary>
    /// Describes message 430 to generic tooling: the request and response types, names, category,
    /// converters, and field accessors that reach into message objects passed in as object.
    /// </summary>
    internal sealed class AddOnuIPMulticastDomainsDescriptor : MessageDescriptor
    {
        private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName {
                get { return "Onu"; }
            }
            public override string LongName {
                get { return "ONU"; }
            }
            public override string Description {
                get { return "Target ONU"; }
            }
            /// <summary>
            /// Dispatches on the runtime type of parent, so one field object serves the request and
            /// response of both the add and get messages; any other type throws ArgumentException.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if ((parent != null) && (typeof(GetOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType()))) {
                    return ((GetOnuIPMulticastDomainsRequest)parent).Onu;
                }
                if ((parent != null) && (typeof(GetOnuIPMulticastDomainsResponse).IsAssignableFrom(parent.GetType()))) {
                    return ((GetOnuIPMulticastDomainsResponse)parent).Onu;
                }
                if ((parent != null) && (typeof(AddOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType()))) {
                    return ((AddOnuIPMulticastDomainsRequest)parent).Onu;
                }
                if ((parent != null) && (typeof(AddOnuIPMulticastDomainsResponse).IsAssignableFrom(parent.GetType()))) {
                    return ((AddOnuIPMulticastDomainsResponse)parent).Onu;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if ((parent != null) && (typeof(GetOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType()))) {
                    ((GetOnuIPMulticastDomainsRequest)parent).Onu = value;
                    return;
                }
                if ((parent != null) && (typeof(GetOnuIPMulticastDomainsResponse).IsAssignableFrom(parent.GetType()))) {
                    ((GetOnuIPMulticastDomainsResponse)parent).Onu = value;
                    return;
                }
                if ((parent != null) && (typeof(AddOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType()))) {
                    ((AddOnuIPMulticastDomainsRequest)parent).Onu = value;
                    return;
                }
                if ((parent != null) && (typeof(AddOnuIPMulticastDomainsResponse).IsAssignableFrom(parent.GetType()))) {
                    ((AddOnuIPMulticastDomainsResponse)parent).Onu = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Read-only: CanSetValue is false and no SetValue is overridden, because the count is
        /// derived from the Domains list. Only the two message types that carry that list are
        /// accepted.
        /// </summary>
        private class DomainsCountResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get { return "DomainsCount"; }
            }
            public override string LongName
            {
                get { return "Domains Count"; }
            }
            public override string Description
            {
                get { return "Number of elements in Domains"; }
            }
            public override bool CanSetValue
            {
                get { return false;}
            }
            public override Byte GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if ((parent != null) && (typeof(GetOnuIPMulticastDomainsResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetOnuIPMulticastDomainsResponse)parent).DomainsCount;
                }
                if ((parent != null) && (typeof(AddOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((AddOnuIPMulticastDomainsRequest)parent).DomainsCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
       
        private class DomainsResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuMulticastDomainConfig>>
        {
            public override string ShortName
            {
                get { return "Domains"; }
            }
            public override string LongName
            {
                get { return "Domains"; }
            }
            public override string Description
            {
                get { return "ONU multicast domains"; }
            }
            public override IListFieldInfo GetListInfo()
            {
                // Reports 16 as the list limit, which matches the request constructor's upper
                // bound, and supplies a new descriptor of this same type.
                return new ListFieldInfo<OnuMulticastDomainConfig>(null, 16, new DomainsResponseFieldDescriptor(), null);
            }
            public override BoundedList<OnuMulticastDomainConfig> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if ((parent != null) && (typeof(GetOnuIPMulticastDomainsResponse).IsAssignableFrom(parent.GetType()))) {
                    return ((GetOnuIPMulticastDomainsResponse)parent).Domains;
                }
                if ((parent != null) && (typeof(AddOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType()))) {
                    return ((AddOnuIPMulticastDomainsRequest)parent).Domains;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Assignment goes through the message's Domains setter, so a list whose bounds differ
            /// from the current one makes it throw.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OnuMulticastDomainConfig> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if ((parent != null) && (typeof(GetOnuIPMulticastDomainsResponse).IsAssignableFrom(parent.GetType()))) {
                    ((GetOnuIPMulticastDomainsResponse)parent).Domains=value;
                    return;
                }
                if ((parent != null) && (typeof(AddOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType()))) {
                    ((AddOnuIPMulticastDomainsRequest)parent).Domains=value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
      
        public override Type RequestType
        {
            get { return typeof(AddOnuIPMulticastDomainsRequest); }
        }
        public override Type ResponseType
        {
            get { return typeof(AddOnuIPMulticastDomainsResponse); }
        }
        public override UInt16 MessageID
        {
            get { return 430; }
        }
        public override string ShortName
        {
            get { return "AddOnuIPMulticastDomains";}
        }
        public override string LongName
        {
            get { return "Add ONU IP Multicast Domains"; }
        }
        public override string Description
        {
            get { return "Manage ONU Multicast Domains";}
        }
        public override ICategory Category
        {
            get { return Categories.Igmp; }
        }
        /// <summary>
        /// The converter is labelled with ID 429 and calls the static adapter below, which forwards
        /// to the request's ToGetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get {
                return new IMessageConverter[] 
                {
                    new MessageConverter<AddOnuIPMulticastDomainsRequest, GetOnuIPMulticastDomainsResponse>("To Get ONU IP Multicast Domains Response", 429, ToGetResponse),
                }; 
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { 
                return new IMessageConverter[] 
                {
                    new MessageConverter<AddOnuIPMulticastDomainsResponse, GetOnuIPMulticastDomainsRequest>("To Get ONU IP Multicast Domains Request", 429, ToGetRequest),
                }; 
            }
        }
        static GetOnuIPMulticastDomainsResponse ToGetResponse(AddOnuIPMulticastDomainsRequest source)
        {
            return source.ToGetResponse();
        }
        static GetOnuIPMulticastDomainsRequest ToGetRequest(AddOnuIPMulticastDomainsResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] 
            {
                new OnuIDFieldDescriptor(),
                new DomainsCountResponseFieldDescriptor(),
                new DomainsResponseFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// The ONU is the only ID field, and it is the same value SendResult compares between
        /// request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] 
            {
                new OnuIDFieldDescriptor(),
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
            {
                new OnuIDFieldDescriptor(),
                new DomainsCountResponseFieldDescriptor(),
                new DomainsResponseFieldDescriptor(),
            };
        }
        /// <summary>
        /// The response exposes only the ONU, matching its packed body.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] 
            {
                new OnuIDFieldDescriptor(),
            };
        }
    }
    #endregion
}
