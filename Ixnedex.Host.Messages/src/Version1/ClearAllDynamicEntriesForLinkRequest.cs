namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.IO;
    using Utilities;
    using OltCommunicationLib;
    using System.ComponentModel;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;
    using System.Linq;

    /// <summary>
    /// Request message &apos;ClearAllDynamicEntriesForLink_Request&apos; in the message family &apos;ClearAllDynamicEntriesForLink&apos;. The
    /// request message should tell the utility the ONU whose dynamic entries
    /// should be cleared. ''
    /// </summary>
    public class ClearAllDynamicEntriesForLinkRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<ClearAllDynamicEntriesForLinkRequest>
    {
        private LogLink link;
        
        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="ClearAllDynamicEntriesForLinkRequest"/> class.
        /// </summary>
        public ClearAllDynamicEntriesForLinkRequest() : 
                base()
        {
            // Link starts non-null so Pack, Unpack and Equals can dereference it right away.
            link = new LogLink();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="ClearAllDynamicEntriesForLinkRequest"/> class.
        /// </summary>
        /// <param name="link">Link to clear entries for</param>
        public ClearAllDynamicEntriesForLinkRequest(LogLink link) : 
                this()
        {
            // Goes through the setter, so a null argument throws ArgumentNullException.
            this.Link = link;
        }
        
        /// <summary>
        /// Gets or sets the The parameter value (logical location of the link)
        /// </summary>
        /// <exception cref="System.ArgumentNullException">Throws exception if a null value is specified</exception>
        public LogLink Link
        {
            get
            {
                return link;
            }
            set
            {
                // An equal value returns early, so no change notification is raised for a no-op
                // assignment.
                if ((value == Link)) 
                {
                    return;
                }
                if ((value == null)) 
                {
                    throw new System.ArgumentNullException();
                }
                link = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }
        
        /// <summary>
        /// The same ID as the response and the descriptor, so it must be kept in step with both.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // This value must equal the response's MessageID and the descriptor's ID so the
                // request and its response are matched.
                return 319;
            }
        }
        
        /// <summary>
        /// Sends this message and returns the message result. Returns null if
        /// flow control interrupts the send process
        /// </summary>
        /// <param name="olt">The connection to the OLT</param>
        /// <returns>The result of the send. Returns null if flow control interrupts the send process </returns>
        public ClearAllDynamicEntriesForLinkRequest.SendResult TrySend(OltCommunication olt)
        {
            // An empty response is passed for the connection to fill in; it is not pre-populated.
            return new ClearAllDynamicEntriesForLinkRequest.SendResult(olt.Send(this, new ClearAllDynamicEntriesForLinkResponse()));
        }
        
        /// <summary>
        /// Sends this message and returns the message result. This method
        /// throws an exception if the send fails
        /// </summary>
        /// <param name="olt">The connection to the OLT</param>
        /// <exception cref="OltNotConnectedException">The send action failed because we were not connected to the olt</exception>
        /// <exception cref="RequestTimedOutException">The send action failed because there was no response in time</exception>
        /// <exception cref="FlowControlTimedOutException">The send action failed because there was flow control being applied to the messages being sent</exception>
        /// <exception cref="ErrorResponseException">The OLT responded with an error</exception>
        /// <returns>The result of the send. Does not return null. </returns>
        public ClearAllDynamicEntriesForLinkRequest.SendResult Send(OltCommunication olt)
        {
            ClearAllDynamicEntriesForLinkRequest.SendResult result = this.TrySend(olt);
            // Errors are thrown only after the SendResult is built, so an ID mismatch surfaces
            // first as IDFieldMismatchException.
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Sends this message and returns the message result. Returns null if
        /// flow control interrupts the send process
        /// </summary>
        /// <param name="olt">The connection to the OLT</param>
        /// <param name="timeout">The amount of time to wait for a matching response</param>
        /// <returns>The result of the send. Returns null if flow control interrupts the send process </returns>
        public ClearAllDynamicEntriesForLinkRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the default TrySend, but with a caller-supplied wait for the matching
            // response.
            return new ClearAllDynamicEntriesForLinkRequest.SendResult(olt.Send(this, new ClearAllDynamicEntriesForLinkResponse(), timeout));
        }
        
        /// <summary>
        /// Sends this message and returns the message result. This method
        /// throws an exception if the send fails
        /// </summary>
        /// <param name="olt">The connection to the OLT</param>
        /// <param name="timeout">The amount of time to wait for a matching response</param>
        /// <exception cref="OltNotConnectedException">The send action failed because we were not connected to the olt</exception>
        /// <exception cref="RequestTimedOutException">The send action failed because there was no response in time</exception>
        /// <exception cref="FlowControlTimedOutException">The send action failed because there was flow control being applied to the messages being sent</exception>
        /// <exception cref="ErrorResponseException">The OLT responded with an error</exception>
        /// <returns>The result of the send. Does not return null. </returns>
        public ClearAllDynamicEntriesForLinkRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            ClearAllDynamicEntriesForLinkRequest.SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Sends this message and returns the message result. Returns null if
        /// flow control interrupts the send process
        /// </summary>
        /// <param name="olt">The connection to the OLT</param>
        /// <param name="timeoutMs">The amount of time to wait for a matching response</param>
        /// <returns>The result of the send. Returns null if flow control interrupts the send process </returns>
        public ClearAllDynamicEntriesForLinkRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Millisecond overload; it behaves like the TimeSpan version.
            return new ClearAllDynamicEntriesForLinkRequest.SendResult(olt.Send(this, new ClearAllDynamicEntriesForLinkResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Sends this message and returns the message result. This method
        /// throws an exception if the send fails
        /// </summary>
        /// <param name="olt">The connection to the OLT</param>
        /// <param name="timeoutMs">The amount of time to wait for a matching response</param>
        /// <exception cref="OltNotConnectedException">The send action failed because we were not connected to the olt</exception>
        /// <exception cref="RequestTimedOutException">The send action failed because there was no response in time</exception>
        /// <exception cref="FlowControlTimedOutException">The send action failed because there was flow control being applied to the messages being sent</exception>
        /// <exception cref="ErrorResponseException">The OLT responded with an error</exception>
        /// <returns>The result of the send. Does not return null. </returns>
        public ClearAllDynamicEntriesForLinkRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            ClearAllDynamicEntriesForLinkRequest.SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Determines if this instance describes the same state as the other
        /// instance
        /// </summary>
        /// <param name="other">The other instance </param>
        /// <returns>True of both instances represent the same state</returns>
        public bool Equals(ClearAllDynamicEntriesForLinkRequest other)
        {
            if ((other == null)) 
            {
                return false;
            }
            // Only Link is compared, because it is the message's single field.
            return (this.Link.Equals(other.Link));
        }
        
        /// <summary>
        /// Packs the fields into the format defined by the message definition.
        /// This packs the contents of this instance. Strings cannot be null in
        /// this object when packing!
        /// </summary>
        /// <param name="writer">The destination writer </param>
        public override void Pack(BinaryWriter writer)
        {
            // The packed body is just the Link; its size gives the fixed length reported by
            // GetByteLength.
            this.Link.Pack(writer);
        }
        
        /// <summary>
        /// Populates the fields from the unpacked buffer using the message
        /// definition. This unpacks into the current instance. Publishing new
        /// values from null instances of time span will have no effect.
        /// </summary>
        /// <param name="reader">The source reader </param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Link is unpacked into the existing object, and only MessageUnpackException is
                // wrapped with the field name.
                this.Link.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Link", ex.FailurePath);
            }
        }
        
        /// <summary>
        /// Not used by most messages outside of serial connections. Returns
        /// the packed length of this message
        /// </summary>
        /// <returns>10</returns>
        public virtual int GetByteLength()
        {
            // The whole packed body is the Link, which always counts as 10 bytes here: 0 + 10 =
            // 10.
            int result = 0;
            result = (result + 10);
            return result;
        }
        
        /// <summary>
        /// Clones this instance.   This performs a deep copy of this instance.
        /// </summary>
        /// <returns>A clone of this instance </returns>
        public  ClearAllDynamicEntriesForLinkRequest Clone()
        {
            // Deep copy: Link is cloned, so changes to the copy do not reach this instance.
            ClearAllDynamicEntriesForLinkRequest newInstance = new ClearAllDynamicEntriesForLinkRequest();
            newInstance.Link = this.Link.Clone();
            return newInstance;
        }
        
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Represents the result of a send call
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            
            internal SendResult(SendMessageResponse result) : 
                    base(result)
            {
                // On success the response must echo the request's Link; a differing Link throws at
                // construction, so a mismatched result can never be returned.
                if ((this.IsSuccess && (!this.Request.Link.Equals(this.Response.Link))))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
                }
            }
            
            /// <summary>
            /// Returns the request that was sent (or attempted, if exception was
            /// true)
            /// </summary>
            public new ClearAllDynamicEntriesForLinkRequest Request
            {
                get
                {
                    // This cast relies on the send having been given a
                    // ClearAllDynamicEntriesForLinkRequest as its request.
                    return ((ClearAllDynamicEntriesForLinkRequest)(base.Request));
                }
            }
            
            /// <summary>
            /// Returns the response that was sent
            /// </summary>
            public new ClearAllDynamicEntriesForLinkResponse Response
            {
                get
                {
                    // Safe only because TrySend always hands over a
                    // ClearAllDynamicEntriesForLinkResponse.
                    return ((ClearAllDynamicEntriesForLinkResponse)(base.Response));
                }
            }
        }
    }
}
