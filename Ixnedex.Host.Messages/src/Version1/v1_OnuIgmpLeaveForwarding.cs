/*
 * Defines message 537, which sets how an ONU handles IGMP unknown leaves. The request carries the
 * ONU MAC and a forwarding action, and the response echoes only the ONU MAC. The set request
 * inherits the layout of a get response and the set response inherits the layout of a get request.
 * ToGetResponse and ToGetRequest use this to build the matching message 536 types, and the
 * descriptor registers them as converters. The TrySend overloads send over an OLT connection and
 * wrap the reply in SendResult, which checks the echoed ONU. The Send overloads also throw on
 * error results.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using Utilities;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Shared layout for the get response and the set request: the ONU MAC followed by one
    /// forwarding byte.
    /// </summary>
    public class GetOnuIgmpLeaveForwardingResponseBase : PackableNotifyBase, IEquatable<GetOnuIgmpLeaveForwardingResponseBase>
    {
        public GetOnuIgmpLeaveForwardingResponseBase()
        {
            // Fields are set directly, so a new instance never holds a null Onu and raises no
            // change events while being built.
            this.onu = new MacAddress();
            this.forwarding = OnuIgmpUnknownLeaveForwarding.Standard;

        }
        /// <summary>
        /// Chains to the parameterless constructor first, so the setters compare against
        /// initialized fields; passing a null onu throws ArgumentNullException.
        /// </summary>
        public GetOnuIgmpLeaveForwardingResponseBase(MacAddress onu, OnuIgmpUnknownLeaveForwarding forwarding) : this()
        {
            this.Onu = onu;
            this.Forwarding = forwarding;
        }

        private MacAddress onu;
        /// <summary>
        /// MAC Address of the ONU
        /// </summary>
        public MacAddress Onu
        {
            get { return onu; }
            set
            {
                // An unchanged value returns silently; null is rejected, which keeps Equals, Pack
                // and Unpack from meeting a null Onu.
                if (value == this.Onu) return;
                if (value == null) throw new System.ArgumentNullException();
                
                onu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        private OnuIgmpUnknownLeaveForwarding forwarding;
        /// <summary>
        /// Action to apply on IGMP unknown leaves
        /// </summary>
        public OnuIgmpUnknownLeaveForwarding Forwarding
        {
            get { return forwarding; }
            set
            {
                if (value == this.Forwarding) return;
                
                forwarding = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Forwarding"));
            }
        }
        
        public bool Equals(GetOnuIgmpLeaveForwardingResponseBase other)
        {
            if (other == null) return false;
            // Onu is compared with MacAddress.Equals and Forwarding by value; both must match.
            return this.Onu.Equals(other.Onu)
                && this.Forwarding.Equals(other.Forwarding);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Onu.Pack(writer);
            writer.Write((byte)this.Forwarding);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Unpacks into the existing MacAddress, so Onu raises no PropertyChanged. Any
            // exception is replaced by a MessageUnpackException that names only "Onu" and does not
            // carry the nested failure path.
            try { this.Onu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Onu"); }

            // The byte is cast without a range check, so an undefined value is stored unchanged.
            try { this.Forwarding = (OnuIgmpUnknownLeaveForwarding)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Forwarding"); }
        }

        /// <summary>
        /// Counts 6 bytes for the ONU and 1 for the forwarding byte, 7 in total. Changing Pack
        /// requires changing this count to match.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;

            length += 6;
            length += 1;

            return length;
        }

    }

    //------------------------------
   
    public class SetOnuIgmpLeaveForwardingRequest : GetOnuIgmpLeaveForwardingResponseBase, IMessageRequest, ICloneable, IEquatable<SetOnuIgmpLeaveForwardingRequest>
    {
        /// <summary>
        /// Initializes instances of SetOnuIgmpLeaveForwardingRequest.
        /// </summary>
        public SetOnuIgmpLeaveForwardingRequest()
        : base()
        {
        }

        /// <summary>
        /// Repeats what the base constructor with the same arguments does, so the same null rule on
        /// onu applies.
        /// </summary>
        public SetOnuIgmpLeaveForwardingRequest(MacAddress onu, OnuIgmpUnknownLeaveForwarding forwarding) : this()
        {
            this.Onu = onu;
            this.Forwarding = forwarding;
        }

        ushort IMessagePart.MessageID
        {
            // Must match the ID in SetOnuIgmpLeaveForwardingResponse and in the descriptor, which
            // all use 537.
            get { return 537; }
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A new empty response is handed to olt.Send to be filled from the reply, and the
            // outcome is wrapped in SendResult, whose constructor checks the echoed ONU.
            return new SendResult(olt.Send(this, new SetOnuIgmpLeaveForwardingResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Returns only when ThrowErrorExceptions finds no error; otherwise the exception
            // leaves this method.
            SendResult result = TrySend(olt);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Same as the untimed overload, but the timeout is passed through to olt.Send; the int
        /// overload takes milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuIgmpLeaveForwardingResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);

            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuIgmpLeaveForwardingResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);

            result.ThrowErrorExceptions();

            return result;
        }
      
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // On success the ONU in the response must equal the ONU that was sent. For
                // example, a request for one MAC answered with another throws
                // IDFieldMismatchException naming both values. The check runs in the constructor,
                // so even TrySend throws in that case.
                if (IsSuccess && !this.Request.Onu.Equals(this.Response.Onu))
                    throw new IDFieldMismatchException(string.Format(
                        "ID field mismatch! Onu value was {0}, is now {1}",
                        this.Request.Onu,
                        this.Response.Onu));
            }

            /// <summary>
            /// The cast holds because every TrySend overload builds this result from a send of this
            /// request type.
            /// </summary>
            public new SetOnuIgmpLeaveForwardingRequest Request
            {
                get { return (SetOnuIgmpLeaveForwardingRequest)base.Request; }
            }

            public new SetOnuIgmpLeaveForwardingResponse Response
            {
                get { return (SetOnuIgmpLeaveForwardingResponse)base.Response; }
            }
        }

        #region IMessageRequest Members


        public bool Equals(SetOnuIgmpLeaveForwardingRequest other)
        {
            if (other == null) return false;

            // The base comparison covers both Onu and Forwarding; this type adds no fields of its
            // own.
            return base.Equals(other);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Adds no bytes to the 7 counted by the base.
        /// </summary>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
        }

        #endregion

        #region IClonable
        /// <summary>
        /// Copies the MAC through MacAddress.Clone, so the copy and the original do not share the
        /// Onu instance.
        /// </summary>
        public new SetOnuIgmpLeaveForwardingRequest Clone()
        {
            SetOnuIgmpLeaveForwardingRequest clone = new SetOnuIgmpLeaveForwardingRequest();
            clone.Onu = (MacAddress)this.Onu.Clone();
            clone.Forwarding = this.Forwarding;
            return clone;
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

#endregion

        /// <summary>
        /// Builds the matching get response (message 536) with a cloned ONU and the same forwarding
        /// value. The descriptor's request converter calls it.
        /// </summary>
        public GetOnuIgmpLeaveForwardingResponse ToGetResponse()
        {
            GetOnuIgmpLeaveForwardingResponse result = new GetOnuIgmpLeaveForwardingResponse();
            result.Onu = (MacAddress)this.Onu.Clone();
            result.Forwarding = this.Forwarding;

            return result;
        }
    }//end class


    //------------------------------
    public class GetOnuIgmpLeaveForwardingRequestBase : PackableNotifyBase, IEquatable<GetOnuIgmpLeaveForwardingRequestBase>
    {
        /// <summary>
        /// Base for the get request and the set response; it holds only the ONU MAC, which is never
        /// null after construction.
        /// </summary>
        public GetOnuIgmpLeaveForwardingRequestBase()
        {
            this.onu = new MacAddress();
        }
        public GetOnuIgmpLeaveForwardingRequestBase(MacAddress onu) : this()
        {
            this.Onu = onu;
        }

        private MacAddress onu;
        /// <summary>
        /// MAC Address of the ONU
        /// </summary>
        public MacAddress Onu
        {
            get { return onu; }
            set
            {
                if (value == this.Onu) return;
                if (value == null) throw new System.ArgumentNullException();
                
                onu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }
        
        public bool Equals(GetOnuIgmpLeaveForwardingRequestBase other)
        {
            if (other == null) return false;
            // Equality rests on the ONU alone because it is the only field.
            return this.Onu.Equals(other.Onu);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Onu.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try { this.Onu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Onu"); }
        }

        /// <summary>
        /// Counts 6 bytes for the ONU; this is the whole set response and get request body.
        /// </summary>
        public  virtual int GetByteLength()
        {
            int length = 0;

            length += 6;

            return length;
        }

    }

    //------------------------------
    public class SetOnuIgmpLeaveForwardingResponse : GetOnuIgmpLeaveForwardingRequestBase, IMessageResponse, ICloneable, IEquatable<SetOnuIgmpLeaveForwardingResponse>
    {
        public SetOnuIgmpLeaveForwardingResponse()
            : base()
        {
        }

        /// <summary>
        /// Pairs this response with SetOnuIgmpLeaveForwardingRequest under ID 537.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 537; }
        }
        
        #region IMessageResponse Members

        public bool Equals(SetOnuIgmpLeaveForwardingResponse other)
        {
            if (other == null) return false;

            return base.Equals(other);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            
            return length;
        }
        #endregion

        #region IClonable

        /// <summary>
        /// Copies only the ONU, which is the whole state; the MAC is cloned rather than shared.
        /// </summary>
        public new SetOnuIgmpLeaveForwardingResponse Clone()
        {
            SetOnuIgmpLeaveForwardingResponse clone = new SetOnuIgmpLeaveForwardingResponse();
            clone.Onu = (MacAddress)this.Onu.Clone();
            return clone;
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

#endregion

        /// <summary>
        /// Builds the get request (message 536) for the same ONU from a cloned MAC. The
        /// descriptor's response converter calls it.
        /// </summary>
        public GetOnuIgmpLeaveForwardingRequest ToGetRequest()
        {
            GetOnuIgmpLeaveForwardingRequest result = new GetOnuIgmpLeaveForwardingRequest();
            result.Onu = (MacAddress)this.Onu.Clone();

            return result;
        }
    }

    //------------------------------
    class SetOnuIgmpLeaveForwardingDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Registers the request and response types under ID 537 with their names and the Igmp
        /// category.
        /// </summary>
        public SetOnuIgmpLeaveForwardingDescriptor()
            : base(typeof(SetOnuIgmpLeaveForwardingRequest), typeof(SetOnuIgmpLeaveForwardingResponse),
            537, "SetOnuIgmpLeaveForwarding", "Set ONU IGMP Leave Forwarding", "ONU IGMP Leave Forwarding",
            Categories.Igmp)
        {
        }

        #region Converters

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Converts a set request into the get response with ID 536; the two types share
                // one layout, so the conversion only copies fields.
                yield return new MessageConverter<SetOnuIgmpLeaveForwardingRequest, GetOnuIgmpLeaveForwardingResponse>(
                    "Get ONU IGMP Leave Forwarding Response",
                    536,
                    new MessagePartConverter<SetOnuIgmpLeaveForwardingRequest, GetOnuIgmpLeaveForwardingResponse>(ToGetResponse));
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Converts a set response into the get request with ID 536, copying only the ONU.
                yield return new MessageConverter<SetOnuIgmpLeaveForwardingResponse, GetOnuIgmpLeaveForwardingRequest>(
                    "Get ONU IGMP Leave Forwarding Request",
                    536,
                    new MessagePartConverter<SetOnuIgmpLeaveForwardingResponse, GetOnuIgmpLeaveForwardingRequest>(ToGetRequest));
            }
        }

        private static GetOnuIgmpLeaveForwardingResponse ToGetResponse(SetOnuIgmpLeaveForwardingRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuIgmpLeaveForwardingRequest ToGetRequest(SetOnuIgmpLeaveForwardingResponse source)
        {
            return source.ToGetRequest();
        }
        #endregion

        #region Message Fields
        /// <summary>
        /// Lists the ONU ID field and the forwarding field, the same pair the request carries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor();
            yield return new GetOnuIgmpLeaveForwarding_Response_ForwardingFieldDescriptor();
        }

        /// <summary>
        /// The ONU alone identifies the message, which is also the field that SendResult checks
        /// against the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor();
            yield return new GetOnuIgmpLeaveForwarding_Response_ForwardingFieldDescriptor();
        }

        /// <summary>
        /// Only the ONU, matching the layout the response unpacks.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor();
        }
        #endregion
    }
}
