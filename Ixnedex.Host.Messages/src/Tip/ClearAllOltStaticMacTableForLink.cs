using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request type for the Clear All OLT Static MAC Table for Link message.
    /// </summary>
    public class ClearAllOltStaticMacTableForLinkRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<ClearAllOltStaticMacTableForLinkRequest>
    {
        #region Private member variables/fields
        /// <summary>
        /// The link's MAC address, the only body field and the ID matched against the reply.
        /// </summary>
        private MacAddress link;
        #endregion

        #region Constructor(s)
        public ClearAllOltStaticMacTableForLinkRequest()
        {
            link = new MacAddress();
        }

        /// <summary>Create a new ClearAllOltStaticMacTableForLinkRequest.</summary>
        public ClearAllOltStaticMacTableForLinkRequest(MacAddress link) : this()
        {
            Link = link;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Link to clear entries for
        /// </summary>
        public MacAddress Link
        {
            get { return link; }
            set
            {
                // Reference comparison: an equal but distinct address still triggers
                // PropertyChanged.
                if (value == Link)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                link = value;
                OnPropertyChanged((new PropertyChangedEventArgs("Link")));
            }
        }
        #endregion

        #region IMessageRequest Members

        ushort IMessagePart.MessageID
        {
            // Message ID 318 must match the response and the descriptor.
            get { return 318; }
        }

        /// <summary>Send the ClearAllOltStaticMacTableForLinkRequest message using the specified OAMComm object, and wait for the response.</summary>
        /// <param name="olt">The OltCommunication object instance to use when sending this message.</param>
        /// <returns>The ClearAllOltStaticMacTableForLinkRequest.SendResult object - An object that encapsulates the response from sending this message and details about the operation.</returns>
        /// <remarks>Because this method will not throw if an error occurs while sending, be sure to check the SendResults.Status property of the object it returns before proceeding.</remarks>
        public SendResult TrySend(OltCommunication olt)
        {
           // olt must not be null; the empty response is filled in by Send.
           return new SendResult(olt.Send(this, new ClearAllOltStaticMacTableForLinkResponse()));
        }
        
        /// <summary>Send the ClearAllOltStaticMacTableForLinkRequest message using the specified OAMComm object, and wait for the response.</summary>
        /// <param name="olt">The OltCommunication object instance to use when sending this message.</param>
        /// <returns>The ClearAllOltStaticMacTableForLinkRequest.SendResult object - An object that encapsulates the response from sending this message and details about the operation.</returns>
        /// <remarks>An exception will be thrown if an error occurs while sending the message.</remarks>
        public SendResult Send(OltCommunication olt)
        {
            SendResult res = TrySend(olt);
            res.ThrowErrorExceptions();
            return res;
        }
        
        /// <summary>Send the ClearAllOltStaticMacTableForLinkRequest message using the specified OAMComm object, and wait for the response.</summary>
        /// <param name="olt">The OltCommunication object instance to use when sending this message.</param>
        /// <param name="timeout">The timeout value, 0 will never timeout, negative values are illegal.</param>
        /// <returns>The ClearAllOltStaticMacTableForLinkRequest.SendResult object - An object that encapsulates the response from sending this message and details about the operation.</returns>
        /// <remarks>Because this method will not throw if an error occurs while sending, be sure to check the SendResults.Status property of the object it returns before proceeding.</remarks>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
           return new SendResult(olt.Send(this, new ClearAllOltStaticMacTableForLinkResponse(), timeout));
        }
        
        /// <summary>Send the ClearAllOltStaticMacTableForLinkRequest message using the specified OAMComm object, and wait for the response.</summary>
        /// <param name="olt">The OltCommunication object instance to use when sending this message.</param>
        /// <param name="timeout">The timeout value, 0 will never timeout, negative values are illegal.</param>
        /// <returns>The ClearAllOltStaticMacTableForLinkRequest.SendResult object - An object that encapsulates the response from sending this message and details about the operation.</returns>
        /// <remarks>An exception will be thrown if an error occurs while sending the message.</remarks>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult res = TrySend(olt, timeout);
            res.ThrowErrorExceptions();
            return res;
        }
        
        /// <summary>Send the ClearAllOltStaticMacTableForLinkRequest message using the specified OAMComm object, and wait for the response.</summary>
        /// <param name="olt">The OltCommunication object instance to use when sending this message.</param>
        /// <param name="timeoutMs">The timeout value in milliseconds, 0 will never timeout, negative values are illegal.</param>
        /// <returns>The ClearAllOltStaticMacTableForLinkRequest.SendResult object - An object that encapsulates the response from sending this message and details about the operation.</returns>
        /// <remarks>Because this method will not throw if an error occurs while sending, be sure to check the SendResults.Status property of the object it returns before proceeding.</remarks>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
           return new SendResult(olt.Send(this, new ClearAllOltStaticMacTableForLinkResponse(), timeoutMs));
        }
        
        /// <summary>Send the ClearAllOltStaticMacTableForLinkRequest message using the specified OAMComm object, and wait for the response.</summary>
        /// <param name="olt">The OltCommunication object instance to use when sending this message.</param>
        /// <param name="timeoutMs">The timeout value in milliseconds, 0 will never timeout, negative values are illegal.</param>
        /// <returns>The ClearAllOltStaticMacTableForLinkRequest.SendResult object - An object that encapsulates the response from sending this message and details about the operation.</returns>
        /// <remarks>An exception will be thrown if an error occurs while sending the message.</remarks>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult res = TrySend(olt, timeoutMs);
            res.ThrowErrorExceptions();
            return res;
        }
       
        /// <summary>
        /// ClearAllOltStaticMacTableForLinkRequest.SendResult is send result class for ClearAllOltStaticMacTableForLinkRequest.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // On success, a reply naming a different link makes this constructor throw
                // IDFieldMismatchException rather than return a result.
                if (this.IsSuccess && !this.Request.Link.Equals(this.Response.Link))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));        
            }

            /// <summary>Gets the request message that was sent for this result.</summary>
            /// <value>The request message that was sent for this result.</value>
            public new ClearAllOltStaticMacTableForLinkRequest Request
            {
                get { return (ClearAllOltStaticMacTableForLinkRequest)base.Request; }
            }

            /// <summary>Gets the response message that was received during this send operation.</summary>
            /// <value>
            /// The response message that was received during this send operation, or null if no or an improper response was
            /// received.</value>
            public new ClearAllOltStaticMacTableForLinkResponse Response
            {
                get { return (ClearAllOltStaticMacTableForLinkResponse)base.Response; }
            }
        }
        #endregion

        #region Message-specific overrides

        /// <summary>Serialize the message body into the specified writer.</summary>
        /// <param name="writer">The stream writer to serialze the message body into.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Unpacks in place into the existing address object.
                Link.Unpack(reader);
            }
            catch
            {
                // Every exception becomes a Link unpack failure, and the original cause is
                // dropped.
                throw new MessageUnpackException("Link");
            }
        }
        #endregion
        
        public virtual int GetByteLength()
        {
            int length = 0;
            // One six-byte MAC address; keep this in step with Pack.
            length += 6;
            return length;
        }

        public ClearAllOltStaticMacTableForLinkRequest Clone()
        {
            var newMessage = new ClearAllOltStaticMacTableForLinkRequest();
            // Deep-copies the address so the clone is independent.
            newMessage.Link = Link.Clone();
            return newMessage;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(ClearAllOltStaticMacTableForLinkRequest other)
        {
            if (other == null) return false;
            return (Link.Equals(other.Link));
        }
    }

    /// <summary>
    /// Response type for the Clear All OLT Static MAC Table for Link message.
    /// </summary>
    public class ClearAllOltStaticMacTableForLinkResponse :  PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<ClearAllOltStaticMacTableForLinkResponse>
    {
        #region Private member variables/fields
        private MacAddress link;
        #endregion

        #region Constructor(s)
        public ClearAllOltStaticMacTableForLinkResponse()
        {
            // Never null; the setter rejects null.
            link = new MacAddress();
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Link to clear entries for
        /// </summary>
        public MacAddress Link
        {
            get { return link; }
            set
            {
                if (value == Link)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                link = value;
                OnPropertyChanged((new PropertyChangedEventArgs("Link")));
            }
        }
        #endregion

        #region IMessageResponse Members
        ushort IMessagePart.MessageID
        {
            // Same ID as the request, 318.
            get { return 318; }
        }

        #region Public methods - Override PackableNotifyBase members
        public bool Equals(ClearAllOltStaticMacTableForLinkResponse other)
        {
            if (other == null) return false;
            return (Link.Equals(other.Link));
        }
        #endregion

        /// <summary>Serialize the message body into the specified writer.</summary>
        /// <param name="writer">The stream writer to serialze the message body into.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Unpacks in place, as in the request.
                Link.Unpack(reader);
            }
            catch
            {
                throw new MessageUnpackException("Link");
            }
        }

        #endregion
        
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 6;
            return length;
        }

        public ClearAllOltStaticMacTableForLinkResponse Clone()
        {
            var newMessage = new ClearAllOltStaticMacTableForLinkResponse();
            newMessage.Link = Link.Clone();
            return newMessage;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    internal class ClearAllOltStaticMacTableForLinkDescriptor : MessageDescriptor
    {
        public ClearAllOltStaticMacTableForLinkDescriptor() : 
                base(typeof(ClearAllOltStaticMacTableForLinkRequest), typeof(ClearAllOltStaticMacTableForLinkResponse), 318,
                     "ClearAllOltStaticMacTableForLink", "Clear All OLT Static MAC Table for Link", "Clear all static entries for link",
                     Categories.Classification) {}
        
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Link is the single field, used for every field list below.
            IFieldDescriptor[] res = new IFieldDescriptor[1];
            res[0] = new ClearAllOltStaticMacTableForLink_IDField_LinkFieldDescriptor();
            return res;
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[0]; }
        }
        
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[0]; }
        }

        /// <summary>
        /// The ID field the reply must echo; SendResult checks it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] res = new IFieldDescriptor[1];
            res[0] = new ClearAllOltStaticMacTableForLink_IDField_LinkFieldDescriptor();
            return res;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] res = new IFieldDescriptor[1];
            res[0] = new ClearAllOltStaticMacTableForLink_IDField_LinkFieldDescriptor();
            return res;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] res = new IFieldDescriptor[1];
            res[0] = new ClearAllOltStaticMacTableForLink_IDField_LinkFieldDescriptor();
            return res;
        }
    }
    
    /// <summary>
    /// One accessor pair serving both request and response.
    /// </summary>
    internal class ClearAllOltStaticMacTableForLink_IDField_LinkFieldDescriptor : FieldDescriptor<MacAddress, ClearAllOltStaticMacTableForLinkRequest, ClearAllOltStaticMacTableForLinkResponse>
    {
        public ClearAllOltStaticMacTableForLink_IDField_LinkFieldDescriptor() : 
                base("Link", "Link", "Link to clear entries for")
        {}

        public override MacAddress GetValue(ClearAllOltStaticMacTableForLinkRequest parent)
        {
            return parent.Link;
        }
        
        public override void SetValue(ClearAllOltStaticMacTableForLinkRequest parent, MacAddress value)
        {
            parent.Link = value;
        }
        public override MacAddress GetValue(ClearAllOltStaticMacTableForLinkResponse parent)
        {
            return parent.Link;
        }
        
        public override void SetValue(ClearAllOltStaticMacTableForLinkResponse parent, MacAddress value)
        {
            parent.Link = value;
        }
    }
}
