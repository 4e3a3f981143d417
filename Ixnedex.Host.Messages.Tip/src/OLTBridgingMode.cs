/*
 * Builds, sends and describes the message that sets an OLT link's bridging mode, together with the
 * reply that echoes the link back. A caller fills a SetOltBridgingModeRequest and calls Send,
 * which hands it and an empty SetOltBridgingModeResponse to OltCommunication.Send, then wraps the
 * outcome in SendResult, which raises IDFieldMismatchException when a successful reply names a
 * different link. Pack and Unpack share one fixed field order, and GetByteLength must add up to
 * the same bytes. SetOltBridgingModeDescriptor lists both types under ID 389, converts them into
 * the matching Get messages, and reads or writes fields on a message by testing its runtime type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Utilities;
using Ixnedex.Host.Messages.Shared;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// M->O Request
    /// Set the OLT bridging mode
    /// </summary>
    /// <responseType>Ixnedex.Host.Messages.Tip.SetOltBridgingModeResponse</responseType>
    /// <replyMessageID>0x185</replyMessageID>
    public sealed class SetOltBridgingModeRequest : PackableBase, IMessageRequest, IEquatable<SetOltBridgingModeRequest>
    {
        /// <summary>
        /// Identifies the target link; it is the only field the response carries back, and
        /// SendResult compares it between request and reply.
        /// </summary>
        private MacAddress link;
        /// <summary>
        /// Goes on the wire as a single byte (see Pack), so only enum values from 0 to 255 survive
        /// a round trip.
        /// </summary>
        private OltBridgingType bridgingType;
        /// <summary>
        /// Goes on the wire as two bytes; the constructor starts it at 0.
        /// </summary>
        private ushort macTableEntryLimit;
        /// <summary>
        /// The three queue labels are packed after the limit in downstream, upstream, multicast
        /// order; the constructor fills each one and the setters refuse null, so Pack, Unpack,
        /// Equals and Clone can use them without null checks.
        /// </summary>
        private OltQueueLabel downstreamQueue;
        private OltQueueLabel upstreamQueue;
        private OltQueueLabel mcastQueue;

        /// <summary>
        /// Create a new SetOltBridgingModeRequest message
        /// </summary>
        public SetOltBridgingModeRequest()
        {
            // Every reference field gets an instance here because Unpack fills the existing
            // objects in place instead of creating new ones.
            this.link = new MacAddress();
            // Default mode for a freshly built request; a Clone or Unpack overwrites it.
            this.bridgingType = OltBridgingType.SimpleBridged;
            this.macTableEntryLimit = 0;
            this.downstreamQueue = new OltQueueLabel();
            this.upstreamQueue = new OltQueueLabel();
            this.mcastQueue = new OltQueueLabel();

        }

        /// <summary>
        /// Target OLT link
        /// </summary>
        public MacAddress Link
        {
            get
            {
                return this.link;
            }
            set
            {
                // Rejecting null keeps the invariant that Link is always an object that Pack,
                // Unpack and Equals can call into.
                if (value == null) { throw new ArgumentNullException(); }
                this.link = value;
            }
        }

        /// <summary>
        /// Bridging mode for the link
        /// </summary>
        public OltBridgingType BridgingType
        {
            get
            {
                return this.bridgingType;
            }
            set
            {
                // No range check here: any OltBridgingType value is accepted, including values
                // that are not named members of the enum.
                this.bridgingType = value;
            }
        }

        /// <summary>
        /// MAC table entry limit
        /// </summary>
        public ushort MacTableEntryLimit
        {
            get
            {
                return this.macTableEntryLimit;
            }
            set
            {
                // Any ushort from 0 to 65535 is accepted without checks.
                this.macTableEntryLimit = value;
            }
        }

        /// <summary>
        /// Downstream unicast queue label
        /// </summary>
        public OltQueueLabel DownstreamQueue
        {
            get
            {
                return this.downstreamQueue;
            }
            set
            {
                // Same null guard as Link, so DownstreamQueue.Pack and DownstreamQueue.Unpack
                // never meet a null.
                if (value == null) { throw new ArgumentNullException(); }
                this.downstreamQueue = value;
            }
        }

        /// <summary>
        /// Upstream unicast queue label
        /// </summary>
        public OltQueueLabel UpstreamQueue
        {
            get
            {
                return this.upstreamQueue;
            }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                this.upstreamQueue = value;
            }
        }

        /// <summary>
        /// Multicast queue label
        /// </summary>
        public OltQueueLabel McastQueue
        {
            get
            {
                return this.mcastQueue;
            }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                this.mcastQueue = value;
            }
        }

        #region IMessagePart Members
        ushort IMessagePart.MessageID
        {
            // The request, SetOltBridgingModeResponse and SetOltBridgingModeDescriptor all report
            // 389, so a change here must be made in all three places.
            get { return 389; }
        }
        #endregion

        /// <summary>
        /// Send this request to the OLT and get back a the response 
        /// </summary>
        /// <param name="olt">OLT to communicate with</param>
        /// <returns>Results of sending the request</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A new, empty response object is passed so the communication layer has somewhere to
            // unpack the reply; the SendResult constructor can throw when the reply's link does
            // not match.
            return new SendResult(olt.Send(this, new SetOltBridgingModeResponse()));
        }

        /// <summary>
        ///  Send this request to the OLT and get back a the response 
        /// </summary>
        /// <param name="olt">OLT to communicate with</param>
        /// <param name="timeout">timeout value to wait before giving up</param>
        /// <returns>Results of sending the request</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the parameterless overload, but the wait is bounded by the TimeSpan.
            return new SendResult(olt.Send(this, new SetOltBridgingModeResponse(), timeout));
        }

        /// <summary>
        ///  Send this request to the OLT and get back a the response 
        /// </summary>
        /// <param name="olt">OLT to communicate with</param>
        /// <param name="timeoutMs">Timeout value in ms to wait before giving up</param>
        /// <returns>Results of sending the request</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // Same again, with the wait given as a whole number of milliseconds.
            return new SendResult(olt.Send(this, new SetOltBridgingModeResponse(), timeoutMs));
        }

        #region IEquatable<SetOltBridgingModeRequest> Members
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        public bool Equals(SetOltBridgingModeRequest other)
        {
            // A null argument is never equal; without this guard the reads of other's properties
            // below would throw.
            if (other == null) { return false; }

            // Compares all six fields in declaration order and stops at the first mismatch;
            // reference fields rely on their own Equals implementations.
            return this.Link.Equals(other.Link)
                && this.BridgingType.Equals(other.BridgingType)
                && this.MacTableEntryLimit.Equals(other.MacTableEntryLimit)
                && this.DownstreamQueue.Equals(other.DownstreamQueue)
                && this.UpstreamQueue.Equals(other.UpstreamQueue)
                && this.McastQueue.Equals(other.McastQueue);
        }
        #endregion

        #region PackableBase Members
        /// <summary>
        /// Writes a packed binary representation of this object to the specified binary writer.
        /// </summary>
        /// <param name="writer">The writer into which the binary data of this object will be written.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire layout: link, then one byte of bridging type, two bytes of limit, then the
            // three queue labels; Unpack must read in exactly this order.
            Link.Pack(writer);
            // The enum is cast down to one byte, so a value of 2 becomes the single byte 0x02, and
            // higher bits are dropped for values above 255.
            writer.Write((byte)BridgingType);
            // BinaryWriter writes a ushort in little-endian order, so a limit of 300 (0x012C)
            // becomes the bytes 0x2C, 0x01.
            writer.Write(MacTableEntryLimit);
            DownstreamQueue.Pack(writer);
            UpstreamQueue.Pack(writer);
            McastQueue.Pack(writer);
        }

        /// <summary>
        /// Loads the structured data of this object from its packed binary representation in the
        /// specified binary reader.
        /// </summary>
        /// <param name="reader">The reader from which the binary data of this object will be read.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Fills the existing Link object instead of replacing it, which is why the constructor
            // must have created it.
            Link.Unpack(reader);
            // Reads one byte and casts it to the enum without validation, so a byte with no named
            // member still produces an OltBridgingType value.
            BridgingType = (OltBridgingType)reader.ReadByte();
            // Reads the two little-endian bytes that Pack wrote for the limit.
            MacTableEntryLimit = reader.ReadUInt16();
            DownstreamQueue.Unpack(reader);
            UpstreamQueue.Unpack(reader);
            McastQueue.Unpack(reader);
        }
        #endregion

        #region IHasByteLength Members
        /// <summary>
        /// The total must equal the number of bytes Pack writes; with three queue labels of n bytes
        /// each it is 6 + 1 + 2 + 3n.
        /// </summary>
        public int GetByteLength()
        {
            int result = 0;

            // The fixed 6 has to stay equal to what Link.Pack writes, because the link's length is
            // not asked for here the way the queue labels' lengths are.
            result += 6;  //link
            result += 1;  //bridgingType
            result += 2;  //macTableEntryLimit
            result += DownstreamQueue.GetByteLength();
            result += UpstreamQueue.GetByteLength();
            result += McastQueue.GetByteLength();

            return result;
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Create a copy of this object
        /// </summary>
        /// <returns>a copy of this object</returns>
        public SetOltBridgingModeRequest Clone()
        {
            // The new instance starts with constructor defaults, which every line below then
            // overwrites.
            SetOltBridgingModeRequest clone = new SetOltBridgingModeRequest();

            // Reference fields are cloned and value fields are copied, so the copy shares no
            // mutable object with the original.
            clone.Link = Link.Clone();
            clone.BridgingType = BridgingType;
            clone.MacTableEntryLimit = MacTableEntryLimit;
            clone.DownstreamQueue = DownstreamQueue.Clone();
            clone.UpstreamQueue = UpstreamQueue.Clone();
            clone.McastQueue = McastQueue.Clone();

            return clone;
        }

        /// <summary>
        /// The explicit ICloneable member hands back the typed deep copy, so both paths give the
        /// same result.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// casting function for IMessageRequest to its API response
        /// </summary>
        /// <returns>Response Message converted from request message</returns>
        public GetOltBridgingModeResponse ToGetResponse()
        {
            // Carries all six settings into a Get response, as if the OLT reported back what this
            // request sets; reference fields are cloned so later edits to the request do not leak
            // into it.
            GetOltBridgingModeResponse clone = new GetOltBridgingModeResponse();

            clone.Link = Link.Clone();
            clone.BridgingType = BridgingType;
            clone.MacTableEntryLimit = MacTableEntryLimit;
            clone.DownstreamQueue = DownstreamQueue.Clone();
            clone.UpstreamQueue = UpstreamQueue.Clone();
            clone.McastQueue = McastQueue.Clone();

            return clone;
        }

        /// <summary>
        /// Set function for IMessageRequest send result type
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// base(result) runs first and fills IsSuccess, Request and Response, which the check
            /// below reads.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The check runs only on success and compares only Link, the one field the
                // response echoes; for example, a request for link 00:11:22:33:44:55 answered for
                // another link throws instead of returning a result.
                if (IsSuccess && !this.Request.Link.Equals(Response.Link))
                { throw new IDFieldMismatchException("ID field mismatch! Link value was " + this.Request.Link + ", is now " + Response.Link); }
            }

            /// <summary>
            /// Get function for IMessageRequest response
            /// </summary>
            public new SetOltBridgingModeRequest Request { get { return (SetOltBridgingModeRequest)base.Request; } }

            /// <summary>
            /// Get function for Response
            /// </summary>
            public new SetOltBridgingModeResponse Response { get { return (SetOltBridgingModeResponse)base.Response; } }
        }
    }

    /// <summary>
    /// O->M Response
    /// response to set OLT bridging mode
    /// </summary>
    public sealed class SetOltBridgingModeResponse : PackableBase, IMessageResponse, IEquatable<SetOltBridgingModeResponse>
    {
        /// <summary>
        /// The response carries only the link that was configured; none of the mode settings come
        /// back.
        /// </summary>
        private MacAddress link;

        /// <summary>
        /// Create a new SetOltBridgingModeResponse message
        /// </summary>
        public SetOltBridgingModeResponse()
        {
            // Constructed non-null because Unpack fills this instance in place when the reply is
            // read.
            this.link = new MacAddress();

        }

        /// <summary>
        /// Target OLT link
        /// </summary>
        public MacAddress Link
        {
            get
            {
                return this.link;
            }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                this.link = value;
            }
        }

        #region IMessagePart Members
        ushort IMessagePart.MessageID
        {
            // Matches the request's ID, so request and reply are both known as message 389.
            get { return 389; }
        }
        #endregion

        #region IEquatable<SetOltBridgingModeResponse> Members
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        public bool Equals(SetOltBridgingModeResponse other)
        {
            if (other == null) { return false; }

            // Only Link exists to compare, so two responses are equal exactly when their links are
            // equal.
            return this.Link.Equals(other.Link);
        }
        #endregion

        #region PackableBase Members
        /// <summary>
        /// Writes a packed binary representation of this object to the specified binary writer.
        /// </summary>
        /// <param name="writer">The writer into which the binary data of this object will be written.</param>
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
        }

        /// <summary>
        /// Loads the structured data of this object from its packed binary representation in the
        /// specified binary reader.
        /// </summary>
        /// <param name="reader">The reader from which the binary data of this object will be read.</param>
        public override void Unpack(BinaryReader reader)
        {
            Link.Unpack(reader);
        }
        #endregion

        #region IHasByteLength Members
        /// <summary>
        /// Always 6, which assumes Link.Pack writes six bytes.
        /// </summary>
        public int GetByteLength()
        {
            int result = 0;

            result += 6;  //link

            return result;
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Create a copy of this object
        /// </summary>
        /// <returns>a copy of this object</returns>
        public SetOltBridgingModeResponse Clone()
        {
            SetOltBridgingModeResponse clone = new SetOltBridgingModeResponse();

            clone.Link = Link.Clone();

            return clone;
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// casting function for IMessageResponse to its API request
        /// </summary>
        /// <returns>Request Message converted from response message</returns>
        public GetOltBridgingModeRequest ToGetRequest()
        {
            // A Get request needs only the link to ask about, so the link is the only thing
            // copied, and it is cloned.
            GetOltBridgingModeRequest clone = new GetOltBridgingModeRequest();

            clone.Link = Link.Clone();

            return clone;
        }
    }

    /// <summary>
    /// Registers the Set pair under ID 389 with names, a category, converters to the Get pair, and
    /// field accessors that work on any message type that carries each field.
    /// </summary>
    sealed class SetOltBridgingModeDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Type for M->O Request. Set the OLT bridging mode
        /// </summary>
        public override Type RequestType
        {
            get { return typeof(SetOltBridgingModeRequest); }
        }

        /// <summary>
        /// Type for O->M Response. response to set OLT bridging mode
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(SetOltBridgingModeResponse); }
        }
        /// <summary>
        /// Must agree with the ID the request and response report through IMessagePart.
        /// </summary>
        public override ushort MessageID
        {
            get { return 389; }
        }
        public override string ShortName
        {
            get { return "SetOltBridgingMode"; }
        }
        public override string LongName
        {
            get { return "Set OLT Bridging Mode"; }
        }
        public override string Description
        {
            get { return "Control the bridging mode of an OLT link"; }
        }


        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        /// <summary>
        /// Each time this is enumerated it yields one new converter that turns a
        /// SetOltBridgingModeRequest into a GetOltBridgingModeResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The 388 passed here differs from this descriptor's 389; the conversion itself is
                // delegated to ToGetResponse.
                yield return new MessageConverter<SetOltBridgingModeRequest, GetOltBridgingModeResponse>(
                "To Get OLT Bridging Mode Response",
                    388, ToGetResponse);
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Mirrors the request converter: it turns a Set response into a Get request
                // carrying the same link.
                yield return new MessageConverter<SetOltBridgingModeResponse, GetOltBridgingModeRequest>(
                "To Get OLT Bridging Mode Request",
                    388, ToGetRequest);
            }
        }

        /// <summary>
        /// Static adapters that match the delegate shape MessageConverter expects and forward to
        /// the instance methods.
        /// </summary>
        private static GetOltBridgingModeResponse ToGetResponse(SetOltBridgingModeRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOltBridgingModeRequest ToGetRequest(SetOltBridgingModeResponse source)
        {
            return source.ToGetRequest();
        }


        /// <summary>
        /// Lists every field in the same order Pack writes them; each enumeration creates new
        /// descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new LinkIDFieldDescriptor();
            yield return new BridgingTypeResponseFieldDescriptor();
            yield return new MacTableEntryLimitResponseFieldDescriptor();
            yield return new DownstreamQueueResponseFieldDescriptor();
            yield return new UpstreamQueueResponseFieldDescriptor();
            yield return new McastQueueResponseFieldDescriptor();
        }

        /// <summary>
        /// Link is the one identifying field, the same one SendResult checks for a mismatch.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new LinkIDFieldDescriptor();
        }

        /// <summary>
        /// The request carries all six fields, so this list is identical to GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new LinkIDFieldDescriptor();
            yield return new BridgingTypeResponseFieldDescriptor();
            yield return new MacTableEntryLimitResponseFieldDescriptor();
            yield return new DownstreamQueueResponseFieldDescriptor();
            yield return new UpstreamQueueResponseFieldDescriptor();
            yield return new McastQueueResponseFieldDescriptor();
        }

        /// <summary>
        /// The response carries only the link, so it is the only response field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new LinkIDFieldDescriptor();
        }

        #region Field Descriptors
        /// <summary>
        /// Link appears on every message of the Get/Set bridging pair, so this accessor accepts
        /// four parent types, while the other descriptors accept only two.
        /// </summary>
        private class LinkIDFieldDescriptor : FieldDescriptor<MacAddress>
        {

            public override string ShortName
            {
                get { return "Link"; }
            }

            public override string LongName
            {
                get { return "Link"; }
            }
            public override string Description
            {
                get { return "Target OLT link"; }
            }


            public override MacAddress GetValue(object parent)
            {
                // A null parent is rejected up front with the parameter name, before any type
                // test.
                if (parent == null) { throw new ArgumentNullException("parent"); }

                // Types are tested in a fixed order and the first match wins; an object of any
                // other type falls through to ArgumentException.
                if (parent != null && typeof(GetOltBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                { return ((GetOltBridgingModeRequest)parent).Link; }

                else if (parent != null && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                { return ((GetOltBridgingModeResponse)parent).Link; }

                else if (parent != null && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                { return ((SetOltBridgingModeRequest)parent).Link; }

                else if (parent != null && typeof(SetOltBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                { return ((SetOltBridgingModeResponse)parent).Link; }

                else { throw new ArgumentException("parent was not of correct type for this field"); }

            }

            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                // For the two Set types, a null value makes the Link property setter throw
                // ArgumentNullException.
                if (parent != null && typeof(GetOltBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                { ((GetOltBridgingModeRequest)parent).Link = value; }

                else if (parent != null && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                { ((GetOltBridgingModeResponse)parent).Link = value; }

                else if (parent != null && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                { ((SetOltBridgingModeRequest)parent).Link = value; }

                else if (parent != null && typeof(SetOltBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                { ((SetOltBridgingModeResponse)parent).Link = value; }

                else { throw new ArgumentException("parent was not of correct type for this field"); }
            }

        }
        /// <summary>
        /// Only GetOltBridgingModeResponse and SetOltBridgingModeRequest carry the bridging type;
        /// passing either Get request or the Set response throws ArgumentException.
        /// </summary>
        private class BridgingTypeResponseFieldDescriptor : FieldDescriptor<OltBridgingType>
        {

            public override string ShortName
            {
                get { return "BridgingType"; }
            }

            public override string LongName
            {
                get { return "Bridging Type"; }
            }
            public override string Description
            {
                get { return "Bridging mode for the link"; }
            }


            public override OltBridgingType GetValue(object parent)
            {
                // After the null guard, the else-if chain tries the Get response first and then
                // the Set request.
                if (parent == null) { throw new ArgumentNullException("parent"); }

                else if (parent != null && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                { return ((GetOltBridgingModeResponse)parent).BridgingType; }

                else if (parent != null && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                { return ((SetOltBridgingModeRequest)parent).BridgingType; }

                else { throw new ArgumentException("parent was not of correct type for this field"); }

            }

            /// <summary>
            /// Assigns through the property, so the enum value is stored without a range check, as
            /// the setter does.
            /// </summary>
            public override void SetValue(object parent, OltBridgingType value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                else if (parent != null && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                { ((GetOltBridgingModeResponse)parent).BridgingType = value; }

                else if (parent != null && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                { ((SetOltBridgingModeRequest)parent).BridgingType = value; }

                else { throw new ArgumentException("parent was not of correct type for this field"); }
            }

        }
        /// <summary>
        /// Reads or writes the ushort limit on the same two message types as the bridging type.
        /// </summary>
        private class MacTableEntryLimitResponseFieldDescriptor : FieldDescriptor<ushort>
        {

            public override string ShortName
            {
                get { return "MacTableEntryLimit"; }
            }

            public override string LongName
            {
                get { return "MAC Table Entry Limit"; }
            }
            public override string Description
            {
                get { return "MAC table entry limit"; }
            }


            public override ushort GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                else if (parent != null && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                { return ((GetOltBridgingModeResponse)parent).MacTableEntryLimit; }

                else if (parent != null && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                { return ((SetOltBridgingModeRequest)parent).MacTableEntryLimit; }

                else { throw new ArgumentException("parent was not of correct type for this field"); }

            }

            /// <summary>
            /// Any ushort is accepted, because the target properties do no validation.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                else if (parent != null && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                { ((GetOltBridgingModeResponse)parent).MacTableEntryLimit = value; }

                else if (parent != null && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                { ((SetOltBridgingModeRequest)parent).MacTableEntryLimit = value; }

                else { throw new ArgumentException("parent was not of correct type for this field"); }
            }

        }
        /// <summary>
        /// Accessor for the downstream queue label on the two message types that carry it.
        /// </summary>
        private class DownstreamQueueResponseFieldDescriptor : FieldDescriptor<OltQueueLabel>
        {

            public override string ShortName
            {
                get { return "DownstreamQueue"; }
            }

            public override string LongName
            {
                get { return "Downstream Queue"; }
            }
            public override string Description
            {
                get { return "Downstream unicast queue label"; }
            }


            public override OltQueueLabel GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                else if (parent != null && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                { return ((GetOltBridgingModeResponse)parent).DownstreamQueue; }

                else if (parent != null && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                { return ((SetOltBridgingModeRequest)parent).DownstreamQueue; }

                else { throw new ArgumentException("parent was not of correct type for this field"); }

            }

            /// <summary>
            /// On SetOltBridgingModeRequest, a null value makes the property setter throw
            /// ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, OltQueueLabel value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                else if (parent != null && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                { ((GetOltBridgingModeResponse)parent).DownstreamQueue = value; }

                else if (parent != null && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                { ((SetOltBridgingModeRequest)parent).DownstreamQueue = value; }

                else { throw new ArgumentException("parent was not of correct type for this field"); }
            }

        }
        /// <summary>
        /// Accessor for the upstream queue label, limited to the same two parent types.
        /// </summary>
        private class UpstreamQueueResponseFieldDescriptor : FieldDescriptor<OltQueueLabel>
        {

            public override string ShortName
            {
                get { return "UpstreamQueue"; }
            }

            public override string LongName
            {
                get { return "Upstream Queue"; }
            }
            public override string Description
            {
                get { return "Upstream unicast queue label"; }
            }


            public override OltQueueLabel GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                else if (parent != null && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                { return ((GetOltBridgingModeResponse)parent).UpstreamQueue; }

                else if (parent != null && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                { return ((SetOltBridgingModeRequest)parent).UpstreamQueue; }

                else { throw new ArgumentException("parent was not of correct type for this field"); }

            }

            /// <summary>
            /// Same rules as the downstream setter: a null value is rejected by
            /// SetOltBridgingModeRequest's property.
            /// </summary>
            public override void SetValue(object parent, OltQueueLabel value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                else if (parent != null && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                { ((GetOltBridgingModeResponse)parent).UpstreamQueue = value; }

                else if (parent != null && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                { ((SetOltBridgingModeRequest)parent).UpstreamQueue = value; }

                else { throw new ArgumentException("parent was not of correct type for this field"); }
            }

        }
        /// <summary>
        /// Accessor for the multicast queue label, the last field in both the wire order and the
        /// field lists.
        /// </summary>
        private class McastQueueResponseFieldDescriptor : FieldDescriptor<OltQueueLabel>
        {

            public override string ShortName
            {
                get { return "McastQueue"; }
            }

            public override string LongName
            {
                get { return "Mcast Queue"; }
            }
            public override string Description
            {
                get { return "Multicast queue label"; }
            }


            public override OltQueueLabel GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                else if (parent != null && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                { return ((GetOltBridgingModeResponse)parent).McastQueue; }

                else if (parent != null && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                { return ((SetOltBridgingModeRequest)parent).McastQueue; }

                else { throw new ArgumentException("parent was not of correct type for this field"); }

            }

            /// <summary>
            /// On SetOltBridgingModeRequest, null is rejected by the McastQueue setter, and any
            /// unmatched parent type raises ArgumentException.
            /// </summary>
            public override void SetValue(object parent, OltQueueLabel value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                else if (parent != null && typeof(GetOltBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                { ((GetOltBridgingModeResponse)parent).McastQueue = value; }

                else if (parent != null && typeof(SetOltBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                { ((SetOltBridgingModeRequest)parent).McastQueue = value; }

                else { throw new ArgumentException("parent was not of correct type for this field"); }
            }

        }
        #endregion
    }
}
