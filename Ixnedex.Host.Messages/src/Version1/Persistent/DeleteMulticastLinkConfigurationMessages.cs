namespace Ixnedex.Host.Messages.Version1.Persistent
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;
    using OltCommunicationLib;
    
    /// <summary>
    /// Wraps a single DeleteMulticastLinkConfiguration request around a stored link, so callers can
    /// set the link once and delete it repeatedly or against different OLTs. It packs exactly like
    /// the request, writing only the link.
    /// </summary>
    public class DeleteMulticastLinkConfigurationUtil : PackableNotifyBase, ICloneable, IEquatable<DeleteMulticastLinkConfigurationUtil>
    {
        /// <summary>
        /// May be null when built with the parameterless constructor; sending through a null OLT is
        /// left to the request's TrySend and is not guarded here.
        /// </summary>
        private OltCommunication olt;
        
        private LogLink link;
        
        /// <summary>
        /// Constructor that initializes all the properties of this message part that have a default value.
        /// </summary>
        public DeleteMulticastLinkConfigurationUtil(OltCommunication olt)
        {
            // Goes through the same method that callers use to retarget, so there is one place
            // where the OLT is assigned.
            this.ReInitializeOltConnection(olt);
            // The link is never null from construction onward; the Link setter rejects null, so
            // Pack, Equals and Clone can dereference it without checks.
            this.link = new LogLink();
        }
        
        /// <summary>
        /// Constructor that initializes all the properties without targeting an OLT.
        /// </summary>
        public DeleteMulticastLinkConfigurationUtil()
            : this((OltCommunication)null)
        {
        }
        
        /// <summary>
        /// The target OLT link.
        /// </summary>
        public LogLink Link
        {
            get
            {
                return this.link;
            }
            set
            {
                // Assigning the same instance is a no-op and raises no change notification, which
                // also keeps the response link adopted in TryDelete from re-notifying when it is
                // the same object.
                if ((object)value == (object)this.Link)
                {
                    return;
                }
                // The null check comes after the identity check, so assigning null while the field
                // already holds null would return silently, but the constructor guarantees the
                // field never starts null.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.link = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        
        /// <summary>
        /// Tells the delete utility to target a specific OLT, without resetting any of the fields.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Only the connection changes; the link and any listeners stay as they are, so one
            // utility can replay the same delete on another OLT.
            this.olt = olt;
        }
        
        /// <summary>
        /// Perform the delete operation, using the currently specified OLT. Throws an exception if the operation does
        /// not succeed.
        /// </summary>
        public void Delete()
        {
            // The same as TryDelete followed by a check, so the link is already updated from a
            // successful response before any error is thrown.
            this.TryDelete().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Perform the delete operation, using the currently specified OLT. The result of the operation is returned,
        /// and it is the responsibility of the caller to check for success.
        /// </summary>
        /// <returns>A send result containing the request and response involved in the transaction.</returns>
        public DeleteMulticastLinkConfigurationRequest.SendResult TryDelete()
        {
            // A fresh request on each call, sharing this utility's link instance rather than a
            // copy, so the request sees the link exactly as it is at send time.
            DeleteMulticastLinkConfigurationRequest request = new DeleteMulticastLinkConfigurationRequest();
            request.Link = this.Link;
            DeleteMulticastLinkConfigurationRequest.SendResult result = request.TrySend(this.olt);
            // The link is only replaced on success. On failure the response may be absent or
            // partial, and the caller's link stays untouched.
            if (result.IsSuccess)
            {
                // SendResult has already thrown if the response link differs from the request
                // link, so this swaps in an equal object and Equals-based state does not change.
                this.Link = result.Response.Link;
            }
            return result;
        }
        
        /// <summary>
        /// Creates a copy of this utility that targets the same OLT.
        /// </summary>
        public DeleteMulticastLinkConfigurationUtil Clone()
        {
            DeleteMulticastLinkConfigurationUtil copy = new DeleteMulticastLinkConfigurationUtil(this.olt);
            // The copy gets its own link so later edits to one utility do not leak into the other;
            // the OLT connection, by contrast, is shared by reference.
            copy.Link = this.Link.Clone();
            return copy;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        public bool Equals(DeleteMulticastLinkConfigurationUtil other)
        {
            if ((object)other == null)
            {
                return false;
            }
            // Equality looks only at the link; the target OLT is ignored, so two utilities aimed
            // at different OLTs compare equal.
            return this.Link.Equals(other.Link);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            this.Link.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // A failing nested unpack is rethrown with "Link" prepended to its failure path,
                // so the error names the field that was being read.
                this.Link.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Link", ex.FailurePath);
            }
        }
    }
}

namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using System.Collections;
    using System.Collections.Generic;
    using Utilities;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;
    using OltCommunicationLib;

    /// <summary>
    /// The request for message 0x106. Its whole payload is one link, which is also its ID field and
    /// is echoed back by the response.
    /// </summary>
    public class DeleteMulticastLinkConfigurationRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteMulticastLinkConfigurationRequest>
    {
        private LogLink link;
        
        /// <summary>
        /// Constructor that initializes all the properties of this message part that have a default value.
        /// </summary>
        public DeleteMulticastLinkConfigurationRequest()
            : base()
        {
            this.link = new LogLink();
        }
        
        /// <summary>
        /// Constructor that also sets all the required (non-collection) fields (ones that do not have a
        /// default value).
        /// </summary>
        public DeleteMulticastLinkConfigurationRequest(LogLink link)
            : this()
        {
            // Goes through the setter, so a null link throws ArgumentNullException here instead of
            // failing later during Pack.
            this.Link = link;
        }
        
        /// <summary>
        /// The target OLT link.
        /// </summary>
        public LogLink Link
        {
            get
            {
                return this.link;
            }
            set
            {
                if ((object)value == (object)this.Link)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.link = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        
        ushort IMessagePart.MessageID
        {
            get
            {
                // Has to match the descriptor and the response, all 0x106, or the framework cannot
                // pair the request with its reply.
                return 0x106;
            }
        }
        
        /// <summary>
        /// Sends the request, attempting to obtain the default timeout for that request, and returns the request and
        /// response content. This method does not throw an exception if the send failed. Further, this method will
        /// not throw an exception if the response is not received within the timeout window.
        /// </summary>
        /// <param name="olt">The OLT communication object to send this request through.</param>
        /// <returns>Returns the result of the send, containing the response if the send was successful.</returns>
        public DeleteMulticastLinkConfigurationRequest.SendResult TrySend(OltCommunication olt)
        {
            // The response object is created empty and is expected to be filled by the OLT
            // library; SendResult then checks the ID field, which can throw even though this is
            // the Try variant.
            return new SendResult(olt.Send(this, new DeleteMulticastLinkConfigurationResponse()));
        }
        
        /// <summary>
        /// Sends the request, attempting to obtain the default timeout for that request, and returns the request and
        /// response content. This method throws an exception if the send failed. Further, this method will throw an
        /// exception if the response is not received within the timeout window.
        /// </summary>
        /// <param name="olt">The OLT communication object to send this request through.</param>
        /// <returns>Returns the result of the send, containing the response if the send was successful. Throws
        /// exceptions if the send failed.</returns>
        public DeleteMulticastLinkConfigurationRequest.SendResult Send(OltCommunication olt)
        {
            // A link mismatch throws IDFieldMismatchException from the SendResult constructor
            // before ThrowErrorExceptions is reached.
            DeleteMulticastLinkConfigurationRequest.SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Sends the request, using the specified timeout, and returns the request and response content. This method
        /// does not throw an exception if the send failed. Further, this method will not throw an exception if the
        /// response is not received within the timeout window.
        /// </summary>
        /// <param name="olt">The OLT communication object to send this request through.</param>
        /// <param name="timeout">The timeout for the send.</param>
        /// <returns>Returns the result of the send, containing the response if the send was successful.</returns>
        public DeleteMulticastLinkConfigurationRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteMulticastLinkConfigurationResponse(), timeout));
        }
        
        /// <summary>
        /// Sends the request, using the specified timeout, and returns the request and response content. This method
        /// throws an exception if the send failed. Further, this method will throw an exception if the response is
        /// not received within the timeout window.
        /// </summary>
        /// <param name="olt">The OLT communication object to send this request through.</param>
        /// <param name="timeout">The timeout for the send.</param>
        /// <returns>Returns the result of the send, containing the response if the send was successful. Throws
        /// exceptions if the send failed.</returns>
        public DeleteMulticastLinkConfigurationRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            DeleteMulticastLinkConfigurationRequest.SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Sends the request with a specified timeout (in milliseconds), and returns the request and response content.
        /// This method does not throw an exception if the send failed. Further, this method will not throw an
        /// exception if the response is not received within the timeout window.
        /// </summary>
        /// <param name="olt">The OLT communication object to send this request through.</param>
        /// <param name="timeoutMs">The timeout for the send, in milliseconds.</param>
        /// <returns>Returns the result of the send, containing the response if the send was successful.</returns>
        public DeleteMulticastLinkConfigurationRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteMulticastLinkConfigurationResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Sends the request with a specified timeout (in milliseconds), and returns the request and response
        /// content. This method will throw an exception if the send failed. Further, this method will throw an
        /// exception if the response is not received within the timeout window.
        /// </summary>
        /// <param name="olt">The OLT communication object to send this request through.</param>
        /// <param name="timeoutMs">The timeout for the send, in milliseconds.</param>
        /// <returns>Returns the result of the send, containing the response if the send was successful. Throws
        /// exceptions if the send failed.</returns>
        public DeleteMulticastLinkConfigurationRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            DeleteMulticastLinkConfigurationRequest.SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public bool Equals(DeleteMulticastLinkConfigurationRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }
            // Only the link is compared, since it is the single field. Equals is used here, not
            // reference identity.
            return this.Link.Equals(other.Link);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            this.Link.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Link.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Link", ex.FailurePath);
            }
        }
        
        public virtual int GetByteLength()
        {
            int length = 0;
            // A fixed 10 bytes for the link, with no length prefix. This must stay in step with
            // what LogLink.Pack writes, or framing breaks.
            length += 10;
            return length;
        }
        
        public DeleteMulticastLinkConfigurationRequest Clone()
        {
            DeleteMulticastLinkConfigurationRequest copy = new DeleteMulticastLinkConfigurationRequest();
            copy.Link = this.Link.Clone();
            return copy;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Provides a send result object containing the specific send result for the
        /// DeleteMulticastLinkConfigurationRequest request, with convenience properties.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Convenience constructor for building the send result object.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The mismatch check runs only on success, because a failed send may carry no
                // usable response. A reply for a different link is rejected as an exception
                // instead of being handed back as a success.
                if(this.IsSuccess
                    && !this.Request.Link.Equals(this.Response.Link))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
                }
            }
            
            /// <summary>
            /// Provides the request that was sent.
            /// </summary>
            public DeleteMulticastLinkConfigurationRequest Request
            {
                get
                {
                    // The cast holds because TrySend always builds a SendResult from a send of
                    // this request type.
                    return (DeleteMulticastLinkConfigurationRequest)base.Request;
                }
            }
            
            /// <summary>
            /// Provides the response that was received.
            /// </summary>
            public DeleteMulticastLinkConfigurationResponse Response
            {
                get
                {
                    // The cast holds because every TrySend overload passes a
                    // DeleteMulticastLinkConfigurationResponse as the reply object.
                    return (DeleteMulticastLinkConfigurationResponse)base.Response;
                }
            }
        }
    }
    
    /// <summary>
    /// The metadata that generic tools use to find message 0x106; its ID must match the MessageID
    /// of both the request and the response.
    /// </summary>
    internal class DeleteMulticastLinkConfigurationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Constructor for the message descriptor.
        /// </summary>
        public DeleteMulticastLinkConfigurationDescriptor()
            : base(typeof(DeleteMulticastLinkConfigurationRequest), // Request type
                   typeof(DeleteMulticastLinkConfigurationResponse), // Response type
                   0x106, // ID for this message
                   "DeleteMulticastLinkConfiguration", // Code name
                   "Delete Multicast Link Configuration", // Friendly name
                   "Delete multicast link", // Description
                   Categories.OltManagement)
        {
        }
        
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Empty on purpose: this message declares no conversion into related messages,
                // unlike the ONU port VLAN commands.
                return new IMessageConverter[]
                {
                };
            }
        }
        
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }
        
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Link is the only field, so the all, ID, request and response lists all return the
            // same single descriptor.
            return new IFieldDescriptor[]
            {
                new DeleteMulticastLinkConfiguration_IDField_LinkFieldDescriptor()
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new DeleteMulticastLinkConfiguration_IDField_LinkFieldDescriptor()
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new DeleteMulticastLinkConfiguration_IDField_LinkFieldDescriptor()
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new DeleteMulticastLinkConfiguration_IDField_LinkFieldDescriptor()
            };
        }
    }
    
    /// <summary>
    /// A single accessor serves both the request and the response, because both carry the link
    /// under the same name.
    /// </summary>
    internal class DeleteMulticastLinkConfiguration_IDField_LinkFieldDescriptor : FieldDescriptor<LogLink, DeleteMulticastLinkConfigurationRequest, DeleteMulticastLinkConfigurationResponse>
    {
        public DeleteMulticastLinkConfiguration_IDField_LinkFieldDescriptor()
            : base("Link", "Link", "Target OLT link")
        {
        }
        
        public override LogLink GetValue(DeleteMulticastLinkConfigurationRequest parent)
        {
            return parent.Link;
        }
        
        public override void SetValue(DeleteMulticastLinkConfigurationRequest parent, LogLink value)
        {
            parent.Link = value;
        }
        
        public override LogLink GetValue(DeleteMulticastLinkConfigurationResponse parent)
        {
            return parent.Link;
        }
        
        public override void SetValue(DeleteMulticastLinkConfigurationResponse parent, LogLink value)
        {
            parent.Link = value;
        }
    }
    
    /// <summary>
    /// The reply to 0x106. It carries back only the link so that SendResult can confirm the reply
    /// belongs to the request that was sent.
    /// </summary>
    public class DeleteMulticastLinkConfigurationResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteMulticastLinkConfigurationResponse>
    {
        private LogLink link;
        
        /// <summary>
        /// Constructor that initializes all the properties of this message part that have a default value.
        /// </summary>
        public DeleteMulticastLinkConfigurationResponse()
            : base()
        {
            this.link = new LogLink();
        }
        
        /// <summary>
        /// The target OLT link.
        /// </summary>
        public LogLink Link
        {
            get
            {
                return this.link;
            }
            set
            {
                if ((object)value == (object)this.Link)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.link = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        
        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x106;
            }
        }
        
        public bool Equals(DeleteMulticastLinkConfigurationResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return this.Link.Equals(other.Link);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            this.Link.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Link.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Link", ex.FailurePath);
            }
        }
        
        public virtual int GetByteLength()
        {
            int length = 0;
            // Must equal the request's 10 bytes, since both sides pack only the link.
            length += 10;
            return length;
        }
        
        public DeleteMulticastLinkConfigurationResponse Clone()
        {
            DeleteMulticastLinkConfigurationResponse copy = new DeleteMulticastLinkConfigurationResponse();
            copy.Link = this.Link.Clone();
            return copy;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
