using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request half of message 569: asks the line terminal to authenticate the terminal on one
    /// link, and packs to exactly 7 bytes (6-byte link MAC, then 1 type byte).
    /// </summary>
    public class TelbezoOnuAuthenticationRequestRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoOnuAuthenticationRequestRequest>
    {
        private MacAddress link;
        private TelbezoOnuAuthenticationType type;
        /// <summary>
        /// This contructor wraps all of the properties in this message.
        /// </summary>
        public TelbezoOnuAuthenticationRequestRequest()
        {
            // Both fields start non-null so that Pack, Equals and GetByteLength can run on a
            // freshly built request without checks.
            this.link = new MacAddress();
            this.type = default(TelbezoOnuAuthenticationType);
        }
        /// <summary>
        /// This constructor lets you copy in the required data.
        /// </summary>
        /// <param name="link">Target link MAC</param>
        /// <param name="type">ONU TELBEZO authentication type</param>
        public TelbezoOnuAuthenticationRequestRequest(MacAddress link, TelbezoOnuAuthenticationType type)
            : this()
        {
            // Goes through the setters rather than the fields so a null link is rejected with
            // ArgumentNullException here as well.
            Link = link;
            Type = type;
        }

        /// <summary>
        /// Target link MAC
        /// </summary>
        public MacAddress Link
        {
            get
            {
                return link;
            }
            set
            {
                // Assigning the current value returns early, so no change notification is raised;
                // the null check comes after this, so null is rejected only when the link is not
                // already null.
                if (value == Link)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                // The link instance is stored as given, not copied; Clone copies it explicitly.
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        /// <summary>
        /// ONU TELBEZO authentication type
        /// </summary>
        public TelbezoOnuAuthenticationType Type
        {
            get
            {
                return type;
            }
            set
            {
                // The type is a value, so it never needs a null check; only a real change raises a
                // notification.
                if (value == Type)
                    return;

                type = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Type"));
            }
        }

        //---------------------------------------------------------------------
        // IEquatable, IMessage, ICloneable, IPackable
        //---------------------------------------------------------------------
        ushort IMessagePart.MessageID { get { return 569; } }

        /// <summary>
        /// Attempts to send this request using the supplied OltCommunication and returns the typed response.
        /// This will block until the response is received. If a non SendSuccess SendResult is returned then 
        /// the state of the ID fields in the resulting Request and Response properties is undefined.
        /// </summary>
        /// <returns></returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is handed in to be filled from the reply; the SendResult
            // constructor then checks that the reply's link matches.
            return new SendResult(olt.Send(this, new TelbezoOnuAuthenticationRequestResponse()));
        }

        /// <summary>
        /// Attempts to send this request using the supplied OltCommunication and returns the typed response.
        /// This will block until the response is received. If a non SendSuccess SendResult is returned then 
        /// the state of the ID fields in the resulting Request and Response properties is undefined.
        /// </summary>
        /// <exception cref="MessageComplianceException">Thrown when a SendRawMessageResponse with a non SendSuccess result is returned, only useful for Send without a Result.</exception>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Send differs from TrySend only in this call, which turns a failed result into an
            // exception instead of returning it.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send this request using the supplied OltCommunication and returns the typed response.
        /// This will block until the response is received or for the entire time of the timeout. If a non SendSuccess 
        /// SendResult is returned then the state of the ID fields in the resulting Request and Response properties 
        /// is undefined.
        /// </summary>
        /// <param name="timeout">Amount of time to blocked, waiting for a response.</param>
        /// <returns>SendMessageResponse object</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new TelbezoOnuAuthenticationRequestResponse(), timeout));
        }

        /// <summary>
        /// Attempts to send this request using the supplied OltCommunication and returns the typed response.
        /// This will block until the response is received or for the entire time of the timeout. If a non SendSuccess 
        /// SendResult is returned then the state of the ID fields in the resulting Request and Response properties 
        /// is undefined.
        /// </summary>
        /// <param name="timeout">Amount of time to blocked, waiting for a response.</param>
        /// <returns>SendMessageResponse object</returns>
        /// <exception cref="MessageComplianceException">Thrown when a SendRawMessageResponse with a non SendSuccess result is returned, only useful for Send without a Result.</exception>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send this request using the supplied OltCommunication and returns the typed response.
        /// This will block until the response is received or for the entire time of the timeout. If a non SendSuccess 
        /// SendResult is returned then the state of the ID fields in the resulting Request and Response properties 
        /// is undefined.
        /// </summary>
        /// <param name="timeout">Amount of time to blocked, waiting for a response.</param>
        /// <returns>SendMessageResponse object</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new TelbezoOnuAuthenticationRequestResponse(), timeoutMs));
        }

        /// <summary>
        /// Attempts to send this request using the supplied OltCommunication and returns the typed response.
        /// This will block until the response is received or for the entire time of the timeout. If a non SendSuccess 
        /// SendResult is returned then the state of the ID fields in the resulting Request and Response properties 
        /// is undefined.
        /// </summary>
        /// <param name="timeout">Amount of time to blocked, waiting for a response.</param>
        /// <returns>SendMessageResponse object</returns>
        /// <exception cref="MessageComplianceException">Thrown when a SendRawMessageResponse with a non SendSuccess result is returned, only useful for Send without a Result.</exception>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Compares each of the elements of this class with those of the object passed in.
        /// </summary>
        /// <param name="other">Object to compare this object to</param>
        /// <returns>true if all properties of the two objects are equal, false otherwise</returns>
        public bool Equals(TelbezoOnuAuthenticationRequestRequest other)
        {
            if (other == null)
                return false;

            // Both fields take part in equality; the link is compared by value through its Equals,
            // not by reference.
            return Link.Equals(other.Link)
                && Type.Equals(other.Type);
        }

        /// <summary>
        /// Packs this object to the write using network byte order
        /// </summary>
        /// <param name="writer">Binary writer to write data to</param>
        public override void Pack(BinaryWriter writer)
        {
            // Field order is the wire order and must match Unpack and GetByteLength: link first,
            // then the type as a single byte.
            Link.Pack(writer);
            // The enum is cast to one byte, so only values from 0 to 255 reach the wire intact.
            writer.Write((byte)Type);
        }

        /// <summary>
        /// Unpacks this object from the reader that is provided.
        /// </summary>
        /// <param name="reader">Binary reader to read data from</param>
        /// <exception cref="MessageUnpackException">thrown when there is a problem unpacking the data</exception>
        public override void Unpack(BinaryReader reader)
        {
            // Each field is wrapped separately so the MessageUnpackException names the field that
            // failed, for example a stream that ends after the link.
            try { Link.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Link"); }
            // Any byte value is accepted and cast to the enum, even one that no named member
            // defines.
            try { Type = (TelbezoOnuAuthenticationType)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Type"); }
        }

        /// <summary>
        /// Determines the length, in bytes, that the object would take when packed.
        /// </summary>
        /// <returns>Length in bytes</returns>
        public virtual int GetByteLength()
        {
            // Example: 6 bytes for the MAC plus 1 for the type gives 7; this must stay in step
            // with Pack.
            int length = 0;

            length += 6;
            length += 1;

            return length;
        }

        /// <summary>
        /// Creates a deep copy clone of this object.
        /// </summary>
        /// <returns></returns>
        //must return object for ICloneable interface requirement
        public TelbezoOnuAuthenticationRequestRequest Clone()
        {
            TelbezoOnuAuthenticationRequestRequest newObj = new TelbezoOnuAuthenticationRequestRequest();

            // The link is cloned so that changing the copy's MAC leaves the original untouched;
            // the type is a value and is copied as is.
            newObj.Link = Link.Clone();
            newObj.Type = Type;

            return newObj;
        }
        object ICloneable.Clone() { return Clone(); }

        //---------------------------------------------------------------------
        // SendResult class
        //---------------------------------------------------------------------
        /// <summary>
        /// Returned by the send function of the request.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// This is the constructor used by the Send function.
            /// </summary>
            /// <param name="result">Parent SendMessageResponse</param>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The link is an ID field: a successful reply for a different link is rejected
                // here, so callers of TrySend get an exception on a mismatch rather than a failed
                // result.
                if (IsSuccess)
                {
                    // Only checked on success; on failure the ID fields are left unchecked, as the
                    // send methods' summaries state.
                    if (!Request.Link.Equals(Response.Link)) 
                        { throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link)); }
                }
            }
            /// <summary>
            /// Request type specific Request part of the SendResult
            /// </summary>
            public new TelbezoOnuAuthenticationRequestRequest Request { get { return (TelbezoOnuAuthenticationRequestRequest)base.Request; } }
            /// <summary>
            /// Request type specific Response part of the SendResult
            /// </summary>
            public new TelbezoOnuAuthenticationRequestResponse Response { get { return (TelbezoOnuAuthenticationRequestResponse)base.Response; } }
        }
    }

    /// <summary>
    /// Reply half of message 569: the link it answers for, followed by a variable-length
    /// authentication result.
    /// </summary>
    public class TelbezoOnuAuthenticationRequestResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoOnuAuthenticationRequestResponse>
    {
        private MacAddress link;
        private TelbezoOnuAuthRequestInfo info;
        /// <summary>
        /// This contructor wraps all of the properties in this message.
        /// </summary>
        public TelbezoOnuAuthenticationRequestResponse()
        {
            this.link = new MacAddress();
            // A LOID-flavoured info object is the default placeholder until Unpack replaces it
            // with whatever StaticUnpack reads.
            this.info = new TelbezoOnuAuthRequestInfoLoid();
        }

        /// <summary>
        /// Target link MAC
        /// </summary>
        public MacAddress Link
        {
            get
            {
                return link;
            }
            set
            {
                if (value == Link)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        /// <summary>
        /// Info about the result of the authentication request
        /// </summary>
        public TelbezoOnuAuthRequestInfo Info
        {
            get
            {
                return info;
            }
            set
            {
                // Reference comparison: assigning the same info object is a no-op, while an equal
                // but distinct object still raises the notification.
                if (value == Info)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                info = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Info"));
            }
        }

        //---------------------------------------------------------------------
        // IEquatable, IMessage, ICloneable, IPackable
        //---------------------------------------------------------------------
        ushort IMessagePart.MessageID { get { return 569; } }

        /// <summary>
        /// Compares each of the elements of this class with those of the object passed in.
        /// </summary>
        /// <param name="other">Object to compare this object to</param>
        /// <returns>true if all properties of the two objects are equal, false otherwise</returns>
        public bool Equals(TelbezoOnuAuthenticationRequestResponse other)
        {
            if (other == null)
                return false;

            return Link.Equals(other.Link)
                && Info.Equals(other.Info);
        }

        /// <summary>
        /// Packs this object to the write using network byte order
        /// </summary>
        /// <param name="writer">Binary writer to write data to</param>
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            Info.Pack(writer);
        }

        /// <summary>
        /// Unpacks this object from the reader that is provided.
        /// </summary>
        /// <param name="reader">Binary reader to read data from</param>
        /// <exception cref="MessageUnpackException">thrown when there is a problem unpacking the data</exception>
        public override void Unpack(BinaryReader reader)
        {
            try { Link.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Link"); }
            // StaticUnpack picks the concrete info type from the data, so Info is replaced rather
            // than filled in place. Only MessageUnpackException is caught here, and its failure
            // path is kept under "Info".
            try { Info = TelbezoOnuAuthRequestInfo.StaticUnpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Info", e.FailurePath); }
        }

        /// <summary>
        /// Determines the length, in bytes, that the object would take when packed.
        /// </summary>
        /// <returns>Length in bytes</returns>
        public virtual int GetByteLength()
        {
            int length = 0;

            length += 6;
            // The length depends on the concrete info type; for example a 10-byte info gives 16 in
            // all.
            length += Info.GetByteLength();

            return length;
        }

        /// <summary>
        /// Creates a deep copy clone of this object.
        /// </summary>
        /// <returns></returns>
        //must return object for ICloneable interface requirement
        public TelbezoOnuAuthenticationRequestResponse Clone()
        {
            TelbezoOnuAuthenticationRequestResponse newObj = new TelbezoOnuAuthenticationRequestResponse();

            newObj.Link = Link.Clone();
            // The info is cloned through ICloneable, so the cast relies on each info type's Clone
            // returning an info object.
            newObj.Info = (TelbezoOnuAuthRequestInfo)Info.Clone();

            return newObj;
        }
        object ICloneable.Clone() { return Clone(); }
    }

    /// <summary>
    /// Metadata that generic tools use to build, list and edit message 569 without knowing its
    /// concrete types.
    /// </summary>
    class TelbezoOnuAuthenticationRequestDescriptor : MessageDescriptor
    {
        /// <summary>
        /// This constructor defines all of the meta data associated with this type.
        /// </summary>
        public TelbezoOnuAuthenticationRequestDescriptor()
            : base(typeof(TelbezoOnuAuthenticationRequestRequest), typeof(TelbezoOnuAuthenticationRequestResponse), 
            /* MessageId     */ 569,
            /* MessageName   */ "TelbezoOnuAuthenticationRequest",
            /* FriendlyName  */ "TELBEZO ONU Authentication Request",
            /* Description   */ "ONU TELBEZO authentication request",
            /* MessageCategory */ Categories.Telbezo
            )
        { }

        /// <summary>
        /// No converters are registered, so these lists are always empty.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[]{}; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[]{}; } }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoOnuAuthenticationRequest_IDField_LinkFieldDescriptor(),
                new TelbezoOnuAuthenticationRequest_Request_TypeFieldDescriptor(),
                new TelbezoOnuAuthenticationRequest_Response_InfoFieldDescriptor()
             };
        }

        /// <summary>
        /// Link is the only ID field; it is the same field that SendResult compares between request
        /// and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new TelbezoOnuAuthenticationRequest_IDField_LinkFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
            {
                new TelbezoOnuAuthenticationRequest_IDField_LinkFieldDescriptor(),
                new TelbezoOnuAuthenticationRequest_Request_TypeFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] 
            {
                new TelbezoOnuAuthenticationRequest_IDField_LinkFieldDescriptor(),
                new TelbezoOnuAuthenticationRequest_Response_InfoFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// One descriptor serves both halves, since Link is shared by request and reply.
    /// </summary>
    class TelbezoOnuAuthenticationRequest_IDField_LinkFieldDescriptor : FieldDescriptor<MacAddress, TelbezoOnuAuthenticationRequestRequest, TelbezoOnuAuthenticationRequestResponse>
    {
        public TelbezoOnuAuthenticationRequest_IDField_LinkFieldDescriptor()
            : base(/* FieldName     */ "Link",
            /* FriendlyName  */ "Link",
            /* Description   */ "Target link MAC")
        { }
        public override MacAddress GetValue(TelbezoOnuAuthenticationRequestRequest parent) { return parent.Link; }
        public override void SetValue(TelbezoOnuAuthenticationRequestRequest parent, MacAddress value) { parent.Link = value; }
        public override MacAddress GetValue(TelbezoOnuAuthenticationRequestResponse parent) { return parent.Link; }
        public override void SetValue(TelbezoOnuAuthenticationRequestResponse parent, MacAddress value) { parent.Link = value; }
    }

    class TelbezoOnuAuthenticationRequest_Request_TypeFieldDescriptor : FieldDescriptor<TelbezoOnuAuthenticationType, TelbezoOnuAuthenticationRequestRequest>
    {
        public TelbezoOnuAuthenticationRequest_Request_TypeFieldDescriptor()
            : base(/* FieldName     */ "Type",
            /* FriendlyName  */ "Type",
            /* Description   */ "ONU TELBEZO authentication type")
        { }
        public override TelbezoOnuAuthenticationType GetValue(TelbezoOnuAuthenticationRequestRequest parent) { return parent.Type; }
        public override void SetValue(TelbezoOnuAuthenticationRequestRequest parent, TelbezoOnuAuthenticationType value) { parent.Type = value; }
    }

    class TelbezoOnuAuthenticationRequest_Response_InfoFieldDescriptor : FieldDescriptor<TelbezoOnuAuthRequestInfo, TelbezoOnuAuthenticationRequestResponse>
    {
        public TelbezoOnuAuthenticationRequest_Response_InfoFieldDescriptor()
            : base(/* FieldName     */ "Info",
            /* FriendlyName  */ "Info",
            /* Description   */ "Info about the result of the authentication request")
        { }
        public override TelbezoOnuAuthRequestInfo GetValue(TelbezoOnuAuthenticationRequestResponse parent) { return parent.Info; }
        public override void SetValue(TelbezoOnuAuthenticationRequestResponse parent, TelbezoOnuAuthRequestInfo value) { parent.Info = value; }
    }
}
