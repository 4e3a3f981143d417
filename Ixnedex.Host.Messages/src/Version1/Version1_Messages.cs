/*
 * Implements the UnblockLink exchange, message ID 17, as a request and a response that each carry
 * one MAC address, LinkReg, plus a descriptor that registers the pair. A request is sent on an OLT
 * connection together with a fresh response object, and the result is wrapped in SendResult, which
 * checks that a successful reply echoes the requested LinkReg. The TrySend overloads differ only
 * in how the timeout is given and return the result as it is. Each Send overload calls its TrySend
 * and then runs ThrowErrorExceptions on the result. Both parts pack as six bytes.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.NetworkInformation;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    #region UnblockLink
    public class UnblockLinkRequest : PackableNotifyBase, IMessageRequest, IEquatable<UnblockLinkRequest>
    {
        /// <summary>
        /// This is never null after construction, because a default address is created and the
        /// setter refuses null.
        /// </summary>
        private MacAddress linkReg;

        /// <summary>Ctor to provide default values</summary>
        public UnblockLinkRequest()
        {
            linkReg = new MacAddress();
        }

        public UnblockLinkRequest(MacAddress linkReg)
            : this()
        {
            LinkReg = linkReg;
        }

        #region Properties
        /// <summary>MAC address</summary>
        public MacAddress LinkReg
        {
            get { return linkReg; }
            set
            {
                // A value equal to the current one under MacAddress's == operator returns early
                // with no event, and only after that is null rejected.
                if (value == LinkReg) return;
                if (value == null) throw new ArgumentNullException();
                linkReg = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkReg"));
            }
        }
        #endregion

        #region IMessageRequest Members

        /// <summary>
        /// The response and the descriptor use the same ID, 17, which pairs the two parts.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 17; } }

        /// <summary>
        /// A fresh UnblockLinkResponse is passed with the request, and the SendResult constructor
        /// can throw IDFieldMismatchException even from this method.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(
                olt.Send(this, new UnblockLinkResponse()));
        }

        /// <summary>
        /// This returns only after ThrowErrorExceptions has run on the result, so a caller who
        /// wants to inspect a failure should use TrySend.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult response = TrySend(olt);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// The same exchange, with a TimeSpan limit passed to the connection.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(this, new UnblockLinkResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult response = TrySend(olt, timeout);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// The same exchange, with the limit given in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                olt.Send(this, new UnblockLinkResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult response = TrySend(olt, timeoutMs);
            response.ThrowErrorExceptions();
            return response;
        }
        #endregion

        public bool Equals(UnblockLinkRequest other)
        {
            // Check for null
            if (ReferenceEquals(other, null)) return false;

            // Check for typed equality
            return LinkReg.Equals(other.LinkReg);
        }

        public override void Pack(BinaryWriter writer)
        {
            LinkReg.Pack(writer);
        }

        /// <summary>
        /// The address is read into the existing object, and any failure becomes a
        /// MessageUnpackException naming LinkReg.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { LinkReg.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("LinkReg"); }
        }

        /// <summary>
        /// Six bytes for the MAC address, the only field, matching what Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 6;// MacAddress
            return length;
        }

        /// <summary>
        /// LinkReg is cloned so the copy does not share the address object.
        /// </summary>
        public UnblockLinkRequest Clone()
        {
            UnblockLinkRequest cloned = new UnblockLinkRequest();
            cloned.LinkReg = LinkReg.Clone();
            return cloned;
        }
        Object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// This is a typed view of the connection's result, and construction fails when a
        /// successful reply does not echo the requested LinkReg.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // LinkReg is an ID field, so on success the reply must name the same link. A
                // request for one address answered with another throws, and the message shows both
                // values; failed results skip the check.
                if (IsSuccess && !this.Request.LinkReg.Equals(this.Response.LinkReg))
                    throw new IDFieldMismatchException(
                        string.Format(
                            "ID field mismatch! LinkReg value was {0}, is now {1}",
                            Request.LinkReg, Response.LinkReg));
            }

            /// <summary>Typed accessor for invoking Request</summary>
            public new UnblockLinkRequest Request { get { return (UnblockLinkRequest)base.Request; } }
            /// <summary>Typed accessor for invoking Response</summary>
            public new UnblockLinkResponse Response { get { return (UnblockLinkResponse)base.Response; } }
            
        }
    }

    /// <summary>
    /// The response holds the same data and packs the same way as the request, but has no send
    /// methods.
    /// </summary>
    public class UnblockLinkResponse : PackableNotifyBase, IMessageResponse, IEquatable<UnblockLinkResponse>
    {
        private MacAddress linkReg;

        /// <summary>Ctor to provide default values</summary>
        public UnblockLinkResponse()
        {
            linkReg = new MacAddress();
        }

        #region Properties
        /// <summary>MAC address</summary>
        public MacAddress LinkReg
        {
            get { return linkReg; }
            set
            {
                if (value == LinkReg) return;
                if (value == null) throw new ArgumentNullException();
                linkReg = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkReg"));
            }
        }
        #endregion

        #region IMessageResponse Members

        UInt16 IMessagePart.MessageID { get { return 17; } }
        #endregion

        public bool Equals(UnblockLinkResponse other)
        {
            // Check for null
            if (ReferenceEquals(other, null)) return false;

            // Check for typed equality
            return LinkReg.Equals(other.LinkReg);
        }

        public override void Pack(BinaryWriter writer)
        {
            LinkReg.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try { LinkReg.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("LinkReg"); }
        }

        public virtual int GetByteLength()
        {
            int length = 0;
            length += 6;// MacAddress
            return length;
        }

        public UnblockLinkResponse Clone()
        {
            UnblockLinkResponse cloned = new UnblockLinkResponse();
            cloned.LinkReg = LinkReg.Clone();
            return cloned;
        }
        Object ICloneable.Clone() { return Clone(); }
    }

    /// <summary>
    /// This registers the request and response types under ID 17 in the OnuManagement category.
    /// </summary>
    internal class UnblockLinkDescriptor : MessageDescriptor
    {
        public UnblockLinkDescriptor() :
            base(
                typeof(UnblockLinkRequest),
                typeof(UnblockLinkResponse), 17,
                "UnblockLink",
                "Unblock Link",
                "Unblock link so that it may register",
                Categories.OnuManagement)
        { }

        /// <summary>
        /// An empty list means no converters apply to this message in either direction.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]{
                    /* No Message Converters */
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]{
                    /* No Message Converters */
                };
            }
        }

        /// <summary>
        /// LinkReg is the only field and serves as the ID, request and response field, which is why
        /// SendResult compares it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return
                new IFieldDescriptor[] { 
                    new UnblockLink_IDField_LinkRegFieldDescriptor() };

        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return
                new IFieldDescriptor[] { 
                    new UnblockLink_IDField_LinkRegFieldDescriptor() };

        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return
                new IFieldDescriptor[] { 
                    new UnblockLink_IDField_LinkRegFieldDescriptor() };

        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return
                new IFieldDescriptor[] { 
                    new UnblockLink_IDField_LinkRegFieldDescriptor() };

        }
    }

    /// <summary>
    /// One descriptor serves both parts because each carries LinkReg; each overload uses that
    /// part's setter, so a null value throws.
    /// </summary>
    internal class UnblockLink_IDField_LinkRegFieldDescriptor :
        FieldDescriptor<MacAddress, UnblockLinkRequest, UnblockLinkResponse>
    {
        public UnblockLink_IDField_LinkRegFieldDescriptor() :
            base("LinkReg", "Link Reg", "Link to unblock")
        { }
        public override MacAddress GetValue(UnblockLinkRequest parent) { return parent.LinkReg; }
        public override void SetValue(UnblockLinkRequest parent, MacAddress value) { parent.LinkReg = value; }
        public override MacAddress GetValue(UnblockLinkResponse parent) { return parent.LinkReg; }
        public override void SetValue(UnblockLinkResponse parent, MacAddress value) { parent.LinkReg = value; }
    }
    #endregion
}
