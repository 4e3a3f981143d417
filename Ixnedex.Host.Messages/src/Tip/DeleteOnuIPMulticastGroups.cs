using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    // Start hand-written code 1
    // End hand-written code 1

    public class DeleteOnuIPMulticastGroupsRequest : GetOnuIPMulticastGroupsResponseBase, IMessageRequest,
        IEquatable<DeleteOnuIPMulticastGroupsRequest>
    {
        // Start hand-written code 2
        // End hand-written code 2
        
        #region Fields
        #endregion

        #region Constructors
        public DeleteOnuIPMulticastGroupsRequest()
            : base()
        {
            // Start hand-written code 4
            // End hand-written code 4
        }

        // Start hand-written code 5
        // End hand-written code 5

        public DeleteOnuIPMulticastGroupsRequest(MacAddress onu, IEnumerable<OnuMulticastGroupConfig> groups)
            : this()
        {
            // Onu and Groups are inherited from GetOnuIPMulticastGroupsResponseBase, so this
            // request has the same field layout as the Get response, and the conversions to the
            // Get response and the Add request depend on that.
            Onu = onu;
            // AddRange appends to the list created by the base constructor. The list is never
            // replaced, so any entry-count bounds it carries still apply.
            Groups.AddRange(groups);
        }
        /// <summary>
        /// The params overload lets a caller list groups inline. With no groups passed, the request
        /// has an empty Groups list.
        /// </summary>
        public DeleteOnuIPMulticastGroupsRequest(MacAddress onu, params OnuMulticastGroupConfig[] groups)
            : this()
        {
            Onu = onu;
            Groups.AddRange(groups);
        }
        #endregion

        #region Properties
        #endregion

        #region ImicMessagePart Members
        /// <summary>
        /// Both the request and the response answer 496, and the descriptor is registered under the
        /// same ID. A change here has to be made in all three places or replies will not pair with
        /// requests.
        /// </summary>
        ushort IMessagePart.MessageID
        { get { return 496; } }

        #endregion

        #region Send
        /// <summary>
        /// Attempts to send a <see cref="DeleteOnuIPMulticastGroupsRequest"/> to an OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> instance that represents the OLT communication link.</param>
        /// <returns>A <see cref="SendResult"/> object containing the request, response, status, and any parsing errors that occurred.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed in for the link to fill. The SendResult
            // constructor then checks that the ONU in the reply matches the ONU in the request.
            return new SendResult(olt.Send(this, new DeleteOnuIPMulticastGroupsResponse()));
        }
        /// <summary>
        /// Attempts to send a <see cref="DeleteOnuIPMulticastGroupsRequest"/> to an OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> instance that represents the OLT communication link.</param>
        /// <returns>A <see cref="SendResult"/> object containing the response.</returns>
        /// <exception cref="MessageFormatException">The response was malformed, or an invalid list count or discriminant was received.</exception>
        public SendResult Send(OltCommunication olt)
        {
            // TrySend reports problems inside the result. This overload turns those problems into
            // exceptions, but only after the ONU identity check has already run.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Attempts to send a <see cref="DeleteOnuIPMulticastGroupsRequest"/> to an OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> instance that represents the OLT communication link.</param>
        /// <param name="timeout">The maximum amount of time to wait for a response. To specify different values for send and receive timeouts, overload with an additional parameter.</param>
        /// <returns>A <see cref="SendResult"/> object containing the request, response, status, and any parsing errors that occurred.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // This overload is the same as the one above, except the wait is bounded by a TimeSpan
            // instead of the link's default.
            return new SendResult(olt.Send(this, new DeleteOnuIPMulticastGroupsResponse(), timeout));
        }
        /// <summary>
        /// Attempts to send a <see cref="DeleteOnuIPMulticastGroupsRequest"/> to an OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> instance that represents the OLT communication link.</param>
        /// <param name="timeout">The maximum amount of time to wait for a response. To specify different values for send and receive timeouts, overload with an additional parameter.</param>
        /// <returns>A <see cref="SendResult"/> object containing the response.</returns>
        /// <exception cref="MessageFormatException">The response was malformed, or an invalid list count or discriminant was received.</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Any error recorded in the result is rethrown here, after the identity check in
            // SendResult has already run.
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Attempts to send a <see cref="DeleteOnuIPMulticastGroupsRequest"/> to an OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> instance that represents the OLT communication link.</param>
        /// <param name="timeoutMs">The maximum amount of time to wait for a response, in milliseconds. To specify different values for send and receive timeouts, overload with an additional parameter.</param>
        /// <returns>A <see cref="SendResult"/> object containing the request, response, status, and any parsing errors that occurred.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The timeout is given as a whole number of milliseconds. It is passed through to the
            // link unchanged.
            return new SendResult(olt.Send(this, new DeleteOnuIPMulticastGroupsResponse(), timeoutMs));
        }
        /// <summary>
        /// Attempts to send a <see cref="DeleteOnuIPMulticastGroupsRequest"/> to an OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> instance that represents the OLT communication link.</param>
        /// <param name="timeoutMs">The maximum amount of time to wait for a response, in milliseconds. To specify different values for send and receive timeouts, overload with an additional parameter.</param>
        /// <returns>A <see cref="SendResult"/> object containing the response.</returns>
        /// <exception cref="MessageFormatException">The response was malformed, or an invalid list count or discriminant was received.</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // This wrapper rethrows recorded errors, the same as the other two Send overloads.
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Contains the result of sending one <see cref="DeleteOnuIPMulticastGroupsRequest"/>.
        /// </summary>
        /// <calculatedcomplexity>0.059 (low)</calculatedcomplexity>
        /// <handwrittencomplexity>none</handwrittencomplexity>
        public class SendResult : SendMessageResponse
        {
            #region Constructors
            /// <summary>
            /// The check runs only when the send succeeded, because Response can be null otherwise.
            /// A reply for a different ONU throws from the constructor itself, so TrySend can throw
            /// as well as Send.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result) 
            {
                // Onu is the ID field of this message. A mismatch means the reply belongs to
                // another subscriber terminal.
                if (IsSuccess && !this.Request.Onu.Equals(this.Response.Onu))
                    throw new IDFieldMismatchException(String.Format(@"ID field mismatch! Onu value was {0}, is now {1}", this.Request.Onu, this.Response.Onu));
            }
            #endregion

            #region Properties
            /// <summary>
            /// Gets the strongly typed request sent.
            /// </summary>
            public new DeleteOnuIPMulticastGroupsRequest Request
            {
                // This cast holds because TrySend always sends this same request type.
                get { return (DeleteOnuIPMulticastGroupsRequest)base.Request; }
            }

            /// <summary>
            /// Gets the strongly typed response received, or <value>null</value> if a response was not received.
            /// </summary>
            public new DeleteOnuIPMulticastGroupsResponse Response
            {
                // When no reply arrived this returns null, because the cast of a null reference
                // does not fail.
                get { return (DeleteOnuIPMulticastGroupsResponse)base.Response; }
            }
            #endregion
        }
        #endregion

        #region IEquatable<DeleteOnuIPMulticastGroupsRequest> Members
        /// <summary>
        /// Indicates whether this instance and a specified <see cref="DeleteOnuIPMulticastGroupsRequest"/> are equal.
        /// </summary>
        /// <param name="other">Another DeleteOnuIPMulticastGroupsRequest to compare to.</param>
        /// <returns><value>true</value> if the two instances are equal; otherwise, <value>false</value>.</returns>
        public bool Equals(DeleteOnuIPMulticastGroupsRequest other)
        {
            // Only Onu and Groups are compared, both through the base class.
            if (other == null)
                return false;

            // Equality is inherited from the Get response base class, so two requests are equal
            // exactly when their ONU and group entries are equal.
            return base.Equals(other);
        }
        #endregion

        #region IMicBytePackable Members
        /// <summary>
        /// Serializes this instance to binary form.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to serialize to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Start hand-written code 7
            // End hand-written code 7

            base.Pack(writer);
            // Start hand-written code 8
            // End hand-written code 8
        }

        /// <summary>
        /// Deserializes this instance from binary form.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Start hand-written code 10
            // End hand-written code 10

            base.Unpack(reader);
            // Start hand-written code 11
            // End hand-written code 11
        }

        /// <summary>
        /// Returns the exact number of bytes that <see cref="Pack(BinaryWriter)"/> will write when called.
        /// </summary>
        public override int GetByteLength()
        {
            // Nothing is added beyond the base fields, so the wire length is exactly what the base
            // class reports.
            int length = 0;
            length += base.GetByteLength();

            // This must stay in step with Pack, which also writes only the base fields.
            return length;
        }
        #endregion

        #region IPackable Members
        #endregion

        #region Clone
        /// <summary>
        /// Returns a deep copy of this instance.
        /// </summary>
        /// <returns>A new instance that contains the same values as this instance.</returns>
        public DeleteOnuIPMulticastGroupsRequest Clone()
        {
            // The new instance already has its own Onu and list from its constructors. The two
            // setters below then replace them with copies.
            DeleteOnuIPMulticastGroupsRequest x = new DeleteOnuIPMulticastGroupsRequest();

            // The ONU is cloned so that changing the copy never changes this request.
            x.Onu = Onu.Clone();
            // Groups.Clone keeps the entry bounds of the list. The Groups setter on the base class
            // may check those bounds.
            x.Groups = Groups.Clone();

            return x;
        }
        /// <summary>
        /// The explicit ICloneable implementation hands back the strongly typed deep copy.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Conversions
        /// <summary>
        /// Creates an instance of this message as a response.
        /// </summary>
        /// <returns>A deep copy of the message.</returns>
        public GetOnuIPMulticastGroupsResponse ToGetResponse()
        {
            // The Get response has the same Onu and Groups fields, so the conversion is a
            // field-for-field deep copy.
            GetOnuIPMulticastGroupsResponse result = new GetOnuIPMulticastGroupsResponse();

            // Both values are cloned so that the converted message shares no state with this
            // request.
            result.Onu = Onu.Clone();
            result.Groups = Groups.Clone();
            
            return result;
        }
        /// <summary>
        /// Creates an instance of this message as a request.
        /// </summary>
        /// <returns>A deep copy of the message.</returns>
        public AddOnuIPMulticastGroupsRequest ToAddRequest()
        {
            // The Add request has the same layout as this request. Converting lets the same set of
            // groups be added back.
            AddOnuIPMulticastGroupsRequest result = new AddOnuIPMulticastGroupsRequest();

            // Cloning here keeps the Add request separate from this request.
            result.Onu = Onu.Clone();
            result.Groups = Groups.Clone();
            
            return result;
        }
        #endregion
    }

    /// <summary>
    /// Despite the name, this is the shape of the Delete response. It carries only the Onu ID and
    /// is used as the base class of DeleteOnuIPMulticastGroupsResponse.
    /// </summary>
    public class GetOnuIPMulticastGroupsRequestBase : PackableNotifyBase,
        IEquatable<GetOnuIPMulticastGroupsRequestBase>
    {
        // Start hand-written code 13
        // End hand-written code 13
        
        #region Fields
        private MacAddress onu;
        #endregion

        #region Constructors
        /// <summary>
        /// Onu is never null: the constructor sets it and the setter refuses null.
        /// </summary>
        public GetOnuIPMulticastGroupsRequestBase()
        {
            // Starting from a default address means Unpack always has an object to fill in place.
            this.onu = new MacAddress();
            // Start hand-written code 15
            // End hand-written code 15
        }

        // Start hand-written code 16
        // End hand-written code 16

        public GetOnuIPMulticastGroupsRequestBase(
            MacAddress onu)
            : this()
        {
            // Going through the property runs the null check and raises a change event.
            this.Onu = onu;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets/sets the Onu value.
        /// </summary>
        /// <calculatedcomplexity>0.098 (low)</calculatedcomplexity>
        /// <handwrittencomplexity>none</handwrittencomplexity>
        public MacAddress Onu
        {
            // Other code may hold this same reference. Unpack fills it in place instead of
            // replacing it.
            get { return this.onu; }
            set
            {
                // The identity check comes before the null check. This skips assigning the same
                // reference again and avoids a change event that means nothing.
                if (value == this.Onu)
                    return;

                // A null Onu would make Pack, Equals and Clone fail.
                if (value == null)
                    throw new ArgumentNullException();

                // The reference is stored as given, with no copy, so later changes the caller
                // makes to that object show up here.
                this.onu = value;
                // A change is raised only when a different object is assigned, not when the
                // current address is changed in place.
                this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }
        #endregion

        #region IEquatable<GetOnuIPMulticastGroupsRequestBase> Members
        /// <summary>
        /// Indicates whether this instance and a specified <see cref="GetOnuIPMulticastGroupsRequestBase"/> are equal.
        /// </summary>
        /// <param name="other">Another GetOnuIPMulticastGroupsRequestBase to compare to.</param>
        /// <returns><value>true</value> if the two instances are equal; otherwise, <value>false</value>.</returns>
        public bool Equals(GetOnuIPMulticastGroupsRequestBase other)
        {
            // The ONU address is the only value compared.
            if (other == null)
                return false;

            // Onu is never null, so this call cannot fail with a null reference.
            return Onu.Equals(other.Onu);
        }
        #endregion

        #region IMicBytePackable Members
        /// <summary>
        /// Serializes this instance to binary form.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to serialize to.</param>
        /// <calculatedcomplexity>0.141 (low)</calculatedcomplexity>
        /// <handwrittencomplexity>none</handwrittencomplexity>
        public override void Pack(BinaryWriter writer)
        {
            // Start hand-written code 17
            // End hand-written code 17

            this.Onu.Pack(writer);
            // Start hand-written code 18
            // End hand-written code 18
        }

        /// <summary>
        /// Deserializes this instance from binary form.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
        /// <calculatedcomplexity>0.195 (low)</calculatedcomplexity>
        /// <handwrittencomplexity>none</handwrittencomplexity>
        public override void Unpack(BinaryReader reader)
        {
            // Start hand-written code 19
            // End hand-written code 19

            try
            { this.Onu.Unpack(reader); }
            catch (Exception)
            { throw new MessageUnpackException("Onu"); }
            // Start hand-written code 20
            // End hand-written code 20
        }

        /// <summary>
        /// Returns the exact number of bytes that <see cref="Pack(BinaryWriter)"/> will write when called.
        /// </summary>
        /// <calculatedcomplexity>0.072 (low)</calculatedcomplexity>
        /// <handwrittencomplexity>none</handwrittencomplexity>
        public virtual int GetByteLength()
        {
            int length = 0;
            // A MAC address is 6 bytes on the wire. This number must match what MacAddress.Pack
            // writes.
            length += 6;

            // The result is always 6, whatever the address holds.
            return length;
        }
        #endregion
    }

    /// <summary>
    /// This response carries only the ONU ID, with no group list. SendResult on the request checks
    /// it against the request's Onu.
    /// </summary>
    public class DeleteOnuIPMulticastGroupsResponse : GetOnuIPMulticastGroupsRequestBase, IMessageResponse,
        IEquatable<DeleteOnuIPMulticastGroupsResponse>
    {
        // Start hand-written code 22
        // End hand-written code 22
        
        #region Fields
        #endregion

        #region Constructors
        public DeleteOnuIPMulticastGroupsResponse()
            : base()
        {
            // Start hand-written code 24
            // End hand-written code 24
        }

        // Start hand-written code 25
        // End hand-written code 25
        #endregion

        #region Properties
        #endregion

        #region ImicMessagePart Members
        ushort IMessagePart.MessageID
        { get { return 496; } }

        #endregion

        #region IEquatable<DeleteOnuIPMulticastGroupsResponse> Members
        /// <summary>
        /// Indicates whether this instance and a specified <see cref="DeleteOnuIPMulticastGroupsResponse"/> are equal.
        /// </summary>
        /// <param name="other">Another DeleteOnuIPMulticastGroupsResponse to compare to.</param>
        /// <returns><value>true</value> if the two instances are equal; otherwise, <value>false</value>.</returns>
        public bool Equals(DeleteOnuIPMulticastGroupsResponse other)
        {
            // Only the Onu is compared, through the base class.
            if (other == null)
                return false;

            // The comparison is delegated to the base class, which compares only the ONU address.
            return base.Equals(other);
        }
        #endregion

        #region IMicBytePackable Members
        /// <summary>
        /// Serializes this instance to binary form.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to serialize to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Start hand-written code 27
            // End hand-written code 27

            base.Pack(writer);
            // Start hand-written code 28
            // End hand-written code 28
        }

        /// <summary>
        /// Deserializes this instance from binary form.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Start hand-written code 30
            // End hand-written code 30

            base.Unpack(reader);
            // Start hand-written code 31
            // End hand-written code 31
        }

        /// <summary>
        /// Returns the exact number of bytes that <see cref="Pack(BinaryWriter)"/> will write when called.
        /// </summary>
        public override int GetByteLength()
        {
            // The base class length is always 6 bytes.
            int length = 0;
            // This adds no fields of its own, so the length is the base Onu length.
            length += base.GetByteLength();

            // The returned value must match what Pack writes.
            return length;
        }


        #endregion

        #region IPackable Members
        #endregion

        #region Clone
        /// <summary>
        /// Returns a deep copy of this instance.
        /// </summary>
        /// <returns>A new instance that contains the same values as this instance.</returns>
        public DeleteOnuIPMulticastGroupsResponse Clone()
        {
            // The constructor makes a default Onu, which is then replaced by a clone.
            DeleteOnuIPMulticastGroupsResponse x = new DeleteOnuIPMulticastGroupsResponse();

            // Onu is the only state this message has.
            x.Onu = Onu.Clone();

            // The copy shares no references with the original.
            return x;
        }
        /// <summary>
        /// This is the explicit ICloneable path to the typed copy.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Conversions
        /// <summary>
        /// Creates an instance of this message as a request.
        /// </summary>
        /// <returns>A deep copy of the message.</returns>
        public GetOnuIPMulticastGroupsRequest ToGetRequest()
        {
            // The Get request has just the Onu ID, which is the same layout as this response.
            GetOnuIPMulticastGroupsRequest result = new GetOnuIPMulticastGroupsRequest();

            // The ONU is cloned so the two messages are separate.
            result.Onu = Onu.Clone();
            
            // The result is a new Get request for the same ONU.
            return result;
        }
        /// <summary>
        /// Creates an instance of this message as a response.
        /// </summary>
        /// <returns>A deep copy of the message.</returns>
        public AddOnuIPMulticastGroupsResponse ToAddResponse()
        {
            // The Add response also carries only the Onu.
            AddOnuIPMulticastGroupsResponse result = new AddOnuIPMulticastGroupsResponse();

            // The clone keeps the Add response separate from this one.
            result.Onu = Onu.Clone();
            
            // The result is a new Add response for the same ONU.
            return result;
        }
        #endregion
    }


    /// <summary>
    /// This registers message 496 with its request and response types, its display text, and its
    /// convertible counterparts.
    /// </summary>
    internal class DeleteOnuIPMulticastGroupsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 496 here must match MessageID on both message classes.
        /// </summary>
        public DeleteOnuIPMulticastGroupsDescriptor()
            : base(
                typeof(DeleteOnuIPMulticastGroupsRequest),
                typeof(DeleteOnuIPMulticastGroupsResponse),
                496,
                "DeleteOnuIPMulticastGroups",
                @"Delete ONU IP Multicast Groups",
                @"Manage ONU multicast groups",
                Categories.Igmp)
        {
        }
        
        /// <summary>
        /// Each converter names its target message ID: 494 is Get and 495 is Add. These must agree
        /// with the target classes.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array is built on each read, so callers cannot change the list the
                // descriptor keeps.
                return new IMessageConverter[]
                {
                    new MessageConverter<DeleteOnuIPMulticastGroupsRequest, GetOnuIPMulticastGroupsResponse>(@"Get ONU IP Multicast Groups Response", 494, ToGetResponse),
                    new MessageConverter<DeleteOnuIPMulticastGroupsRequest, AddOnuIPMulticastGroupsRequest>(@"Add ONU IP Multicast Groups Request", 495, ToAddRequest),
                };
            }
        }

        /// <summary>
        /// The response converters have the same Get and Add targets as the request converters,
        /// with the request and response sides swapped.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A fresh array is returned on every access.
                return new IMessageConverter[]
                {
                    new MessageConverter<DeleteOnuIPMulticastGroupsResponse, GetOnuIPMulticastGroupsRequest>(@"Get ONU IP Multicast Groups Request", 494, ToGetRequest),
                    new MessageConverter<DeleteOnuIPMulticastGroupsResponse, AddOnuIPMulticastGroupsResponse>(@"Add ONU IP Multicast Groups Response", 495, ToAddResponse),
                };
            }
        }
        
        #region Converters
        // Start hand-written code 32
        // End hand-written code 32
        #region Request
        private static GetOnuIPMulticastGroupsResponse ToGetResponse(DeleteOnuIPMulticastGroupsRequest source)
        { return source.ToGetResponse(); }
        /// <summary>
        /// These static wrappers let the converters use method groups that take the source message
        /// as their argument.
        /// </summary>
        private static AddOnuIPMulticastGroupsRequest ToAddRequest(DeleteOnuIPMulticastGroupsRequest source)
        { return source.ToAddRequest(); }
        #endregion
        #region Response
        /// <summary>
        /// This forwards to the response's own conversion method.
        /// </summary>
        private static GetOnuIPMulticastGroupsRequest ToGetRequest(DeleteOnuIPMulticastGroupsResponse source)
        { return source.ToGetRequest(); }
        /// <summary>
        /// This also just forwards to the instance method.
        /// </summary>
        private static AddOnuIPMulticastGroupsResponse ToAddResponse(DeleteOnuIPMulticastGroupsResponse source)
        { return source.ToAddResponse(); }
        #endregion
        // Start hand-written code 33
        // End hand-written code 33
        #endregion
        
        #region Fields
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The descriptors are the shared GetOnuIPMulticastGroups ones, because the fields here
            // are inherited from the Get classes.
            return new IFieldDescriptor[]
            {
                // IDFields
                new GetOnuIPMulticastGroups_IDField_OnuFieldDescriptor(),
                // Request/response fields
                new GetOnuIPMulticastGroups_Response_GroupsCountFieldDescriptor(),
                new GetOnuIPMulticastGroups_Response_GroupsFieldDescriptor(),
            };
        }
        #endregion

        #region ID Fields
        /// <summary>
        /// Onu is the one ID field. SendResult compares it between the request and the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuIPMulticastGroups_IDField_OnuFieldDescriptor(),
            };
        }
        #endregion

        #region Request Fields
        /// <summary>
        /// The request field order matches the order of Onu, then the group count, then the groups.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuIPMulticastGroups_IDField_OnuFieldDescriptor(),
                new GetOnuIPMulticastGroups_Response_GroupsCountFieldDescriptor(),
                new GetOnuIPMulticastGroups_Response_GroupsFieldDescriptor(),
            };
        }
        #endregion

        #region Response Fields
        /// <summary>
        /// The response carries only the Onu.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuIPMulticastGroups_IDField_OnuFieldDescriptor(),
            };
        }
        #endregion
    }
    // Start hand-written code 34
    // End hand-written code 34
}
