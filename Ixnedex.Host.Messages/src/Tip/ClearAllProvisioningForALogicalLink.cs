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
    /// Request type for the Clear All Provisioning for a Logical Link message.
    /// </summary>
    public class ClearAllProvisioningForALogicalLinkRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<ClearAllProvisioningForALogicalLinkRequest>
    {
        #region Private member variables/fields
        /// <summary>
        /// The link's MAC address; it is the only body field and is also the ID field checked
        /// against the response.
        /// </summary>
        private MacAddress toForget;
        #endregion

        #region Constructor(s)
        public ClearAllProvisioningForALogicalLinkRequest()
        {
            toForget = new MacAddress();
        }

        /// <summary>Create a new ClearAllProvisioningForALogicalLinkRequest.</summary>
        public ClearAllProvisioningForALogicalLinkRequest(MacAddress toForget) : this()
        {
            ToForget = toForget;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Link for OLT to forget
        /// </summary>
        public MacAddress ToForget
        {
            get { return toForget; }
            set
            {
                // Reference comparison only: a different MacAddress object holding the same
                // address still raises PropertyChanged.
                if (value == ToForget)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                toForget = value;
                OnPropertyChanged((new PropertyChangedEventArgs("ToForget")));
            }
        }
        #endregion

        #region IMessageRequest Members

        ushort IMessagePart.MessageID
        {
            // Message ID 119 must match the response and the descriptor, or requests and responses
            // will not be paired.
            get { return 119; }
        }

        /// <summary>Send the ClearAllProvisioningForALogicalLinkRequest message using the specified OAMComm object, and wait for the response.</summary>
        /// <param name="olt">The OltCommunication object instance to use when sending this message.</param>
        /// <returns>The ClearAllProvisioningForALogicalLinkRequest.SendResult object - An object that encapsulates the response from sending this message and details about the operation.</returns>
        /// <remarks>Because this method will not throw if an error occurs while sending, be sure to check the SendResults.Status property of the object it returns before proceeding.</remarks>
        public SendResult TrySend(OltCommunication olt)
        {
           // A fresh response object is handed to Send to be filled in; olt must not be null here.
           return new SendResult(olt.Send(this, new ClearAllProvisioningForALogicalLinkResponse()));
        }
        
        /// <summary>Send the ClearAllProvisioningForALogicalLinkRequest message using the specified OAMComm object, and wait for the response.</summary>
        /// <param name="olt">The OltCommunication object instance to use when sending this message.</param>
        /// <returns>The ClearAllProvisioningForALogicalLinkRequest.SendResult object - An object that encapsulates the response from sending this message and details about the operation.</returns>
        /// <remarks>An exception will be thrown if an error occurs while sending the message.</remarks>
        public SendResult Send(OltCommunication olt)
        {
            SendResult res = TrySend(olt);
            res.ThrowErrorExceptions();
            return res;
        }
        
        /// <summary>Send the ClearAllProvisioningForALogicalLinkRequest message using the specified OAMComm object, and wait for the response.</summary>
        /// <param name="olt">The OltCommunication object instance to use when sending this message.</param>
        /// <param name="timeout">The timeout value, 0 will never timeout, negative values are illegal.</param>
        /// <returns>The ClearAllProvisioningForALogicalLinkRequest.SendResult object - An object that encapsulates the response from sending this message and details about the operation.</returns>
        /// <remarks>Because this method will not throw if an error occurs while sending, be sure to check the SendResults.Status property of the object it returns before proceeding.</remarks>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
           return new SendResult(olt.Send(this, new ClearAllProvisioningForALogicalLinkResponse(), timeout));
        }
        
        /// <summary>Send the ClearAllProvisioningForALogicalLinkRequest message using the specified OAMComm object, and wait for the response.</summary>
        /// <param name="olt">The OltCommunication object instance to use when sending this message.</param>
        /// <param name="timeout">The timeout value, 0 will never timeout, negative values are illegal.</param>
        /// <returns>The ClearAllProvisioningForALogicalLinkRequest.SendResult object - An object that encapsulates the response from sending this message and details about the operation.</returns>
        /// <remarks>An exception will be thrown if an error occurs while sending the message.</remarks>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult res = TrySend(olt, timeout);
            res.ThrowErrorExceptions();
            return res;
        }
        
        /// <summary>Send the ClearAllProvisioningForALogicalLinkRequest message using the specified OAMComm object, and wait for the response.</summary>
        /// <param name="olt">The OltCommunication object instance to use when sending this message.</param>
        /// <param name="timeoutMs">The timeout value in milliseconds, 0 will never timeout, negative values are illegal.</param>
        /// <returns>The ClearAllProvisioningForALogicalLinkRequest.SendResult object - An object that encapsulates the response from sending this message and details about the operation.</returns>
        /// <remarks>Because this method will not throw if an error occurs while sending, be sure to check the SendResults.Status property of the object it returns before proceeding.</remarks>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
           return new SendResult(olt.Send(this, new ClearAllProvisioningForALogicalLinkResponse(), timeoutMs));
        }
        
        /// <summary>Send the ClearAllProvisioningForALogicalLinkRequest message using the specified OAMComm object, and wait for the response.</summary>
        /// <param name="olt">The OltCommunication object instance to use when sending this message.</param>
        /// <param name="timeoutMs">The timeout value in milliseconds, 0 will never timeout, negative values are illegal.</param>
        /// <returns>The ClearAllProvisioningForALogicalLinkRequest.SendResult object - An object that encapsulates the response from sending this message and details about the operation.</returns>
        /// <remarks>An exception will be thrown if an error occurs while sending the message.</remarks>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult res = TrySend(olt, timeoutMs);
            res.ThrowErrorExceptions();
            return res;
        }
       
        /// <summary>
        /// ClearAllProvisioningForALogicalLinkRequest.SendResult is send result class for ClearAllProvisioningForALogicalLinkRequest.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only successful replies are checked: if the terminal answers for a different
                // link, the constructor throws instead of returning a result.
                if (this.IsSuccess && !this.Request.ToForget.Equals(this.Response.ToForget))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! ToForget value was {0}, is now {1}", this.Request.ToForget, this.Response.ToForget));        
            }

            /// <summary>Gets the request message that was sent for this result.</summary>
            /// <value>The request message that was sent for this result.</value>
            public new ClearAllProvisioningForALogicalLinkRequest Request
            {
                get { return (ClearAllProvisioningForALogicalLinkRequest)base.Request; }
            }

            /// <summary>Gets the response message that was received during this send operation.</summary>
            /// <value>
            /// The response message that was received during this send operation, or null if no or an improper response was
            /// received.</value>
            public new ClearAllProvisioningForALogicalLinkResponse Response
            {
                get { return (ClearAllProvisioningForALogicalLinkResponse)base.Response; }
            }
        }
        #endregion

        #region Message-specific overrides

        /// <summary>Serialize the message body into the specified writer.</summary>
        /// <param name="writer">The stream writer to serialze the message body into.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public override void Pack(BinaryWriter writer)
        {
            ToForget.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Unpacks into the existing address object in place, so anything holding this
                // reference sees the new value.
                ToForget.Unpack(reader);
            }
            catch
            {
                // Any exception, including end of stream, is reported as a failure of the ToForget
                // field, and the original exception is dropped.
                throw new MessageUnpackException("ToForget");
            }
        }
        #endregion
        
        public virtual int GetByteLength()
        {
            int length = 0;
            // Six bytes, the length of one MAC address; this must change if fields are added to
            // Pack.
            length += 6;
            return length;
        }

        public ClearAllProvisioningForALogicalLinkRequest Clone()
        {
            var newMessage = new ClearAllProvisioningForALogicalLinkRequest();
            // A deep copy of the address, so the clone and the original can be changed
            // independently.
            newMessage.ToForget = ToForget.Clone();
            return newMessage;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(ClearAllProvisioningForALogicalLinkRequest other)
        {
            if (other == null) return false;
            return (ToForget.Equals(other.ToForget));
        }
    }

    /// <summary>
    /// Response type for the Clear All Provisioning for a Logical Link message.
    /// </summary>
    public class ClearAllProvisioningForALogicalLinkResponse :  PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<ClearAllProvisioningForALogicalLinkResponse>
    {
        #region Private member variables/fields
        private MacAddress toForget;
        #endregion

        #region Constructor(s)
        public ClearAllProvisioningForALogicalLinkResponse()
        {
            // Never null from construction on; the setter rejects null.
            toForget = new MacAddress();
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Link for OLT to forget
        /// </summary>
        public MacAddress ToForget
        {
            get { return toForget; }
            set
            {
                if (value == ToForget)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                toForget = value;
                OnPropertyChanged((new PropertyChangedEventArgs("ToForget")));
            }
        }
        #endregion

        #region IMessageResponse Members
        ushort IMessagePart.MessageID
        {
            // Same ID as the request, 119.
            get { return 119; }
        }

        #region Public methods - Override PackableNotifyBase members
        public bool Equals(ClearAllProvisioningForALogicalLinkResponse other)
        {
            if (other == null) return false;
            return (ToForget.Equals(other.ToForget));
        }
        #endregion

        /// <summary>Serialize the message body into the specified writer.</summary>
        /// <param name="writer">The stream writer to serialze the message body into.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public override void Pack(BinaryWriter writer)
        {
            ToForget.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Unpacks in place, as in the request.
                ToForget.Unpack(reader);
            }
            catch
            {
                throw new MessageUnpackException("ToForget");
            }
        }

        #endregion
        
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 6;
            return length;
        }

        public ClearAllProvisioningForALogicalLinkResponse Clone()
        {
            var newMessage = new ClearAllProvisioningForALogicalLinkResponse();
            newMessage.ToForget = ToForget.Clone();
            return newMessage;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    internal class ClearAllProvisioningForALogicalLinkDescriptor : MessageDescriptor
    {
        public ClearAllProvisioningForALogicalLinkDescriptor() : 
                base(typeof(ClearAllProvisioningForALogicalLinkRequest), typeof(ClearAllProvisioningForALogicalLinkResponse), 119,
                     "ClearAllProvisioningForALogicalLink", "Clear All Provisioning for a Logical Link", "Clear all OLT knowlege about a link",
                     Categories.OnuManagement) {}
        
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // ToForget is the single field, and it is also listed as the ID, request and response
            // field below.
            IFieldDescriptor[] res = new IFieldDescriptor[1];
            res[0] = new ClearAllProvisioningForALogicalLink_IDField_ToForgetFieldDescriptor();
            return res;
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // No converters: request and response bodies are used as they are.
            get { return new IMessageConverter[0]; }
        }
        
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[0]; }
        }

        /// <summary>
        /// The ID field identifies the link the reply must echo; SendResult enforces this.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] res = new IFieldDescriptor[1];
            res[0] = new ClearAllProvisioningForALogicalLink_IDField_ToForgetFieldDescriptor();
            return res;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] res = new IFieldDescriptor[1];
            res[0] = new ClearAllProvisioningForALogicalLink_IDField_ToForgetFieldDescriptor();
            return res;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] res = new IFieldDescriptor[1];
            res[0] = new ClearAllProvisioningForALogicalLink_IDField_ToForgetFieldDescriptor();
            return res;
        }
    }
    
    /// <summary>
    /// Reads and writes ToForget on either message type, so generic code can treat both in the same
    /// way.
    /// </summary>
    internal class ClearAllProvisioningForALogicalLink_IDField_ToForgetFieldDescriptor : FieldDescriptor<MacAddress, ClearAllProvisioningForALogicalLinkRequest, ClearAllProvisioningForALogicalLinkResponse>
    {
        public ClearAllProvisioningForALogicalLink_IDField_ToForgetFieldDescriptor() : 
                base("ToForget", "To Forget", "Link for OLT to forget")
        {}

        public override MacAddress GetValue(ClearAllProvisioningForALogicalLinkRequest parent)
        {
            return parent.ToForget;
        }
        
        public override void SetValue(ClearAllProvisioningForALogicalLinkRequest parent, MacAddress value)
        {
            parent.ToForget = value;
        }
        public override MacAddress GetValue(ClearAllProvisioningForALogicalLinkResponse parent)
        {
            return parent.ToForget;
        }
        
        public override void SetValue(ClearAllProvisioningForALogicalLinkResponse parent, MacAddress value)
        {
            parent.ToForget = value;
        }
    }
}
