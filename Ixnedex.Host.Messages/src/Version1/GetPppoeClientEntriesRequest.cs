using System;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Version1.Structures;
namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Get PPPoE Client Entries request message
    /// </summary>
    public class GetPppoeClientEntriesRequest
         : PackableNotifyBase, IMessageRequest, IEquatable<GetPppoeClientEntriesRequest>
    {
        /// <summary>
        /// Never null: the constructor creates a default link and the setter rejects null, so Pack,
        /// Equals and Clone dereference it without checks.
        /// </summary>
        private LogLink        oltLink;
        
        /// <summary>
        /// Create instance with default values
        /// </summary>
        public GetPppoeClientEntriesRequest()
            : base()
        {
            // Created here so a request built with no arguments still packs a full link field
            // rather than failing on a null reference.
            this.oltLink = new LogLink();
        }
        
        /// <summary>
        /// Create instance with all values specified
        /// </summary>
        public GetPppoeClientEntriesRequest(LogLink oltLink)
            : this()
        {
            // Goes through the property, not the field, so a null argument throws
            // ArgumentNullException instead of leaving the request without a link.
            this.OltLink = oltLink;
        }
        
        /// <summary>
        /// Target OLT link (null/0 for all entries)
        /// </summary>
        public LogLink OltLink
        {
            get { return this.oltLink; }
            set
            {
                // Compares with the == operator before the null check, so assigning the current
                // value raises no PropertyChanged event; a null value differs from the non-null
                // current link and falls through to the throw below.
                if (value == this.OltLink)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.oltLink = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OltLink"));
            }
        }
        
        #region IMessagePart implementation
        /// <summary>
        /// Request and response both report 256, the same number the descriptor registers, so the
        /// framework can pair them; changing one without the others breaks that pairing.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 256; } }
        #endregion

        #region Send overloads
        
        /// <summary>
        /// Sends this request to the specified OLT, forcing a downstream OLT connection
        /// </summary>
        /// <param name="olt">The OLT to which to send this request</param>
        /// <returns>Contains the status of the request and the response (if there was no error)</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is handed in for the framework to unpack the reply into; the
            // SendResult constructor may throw IDFieldMismatchException even though this is the
            // non-throwing variant.
            return new SendResult(olt.Send(this, new GetPppoeClientEntriesResponse()));
        }
        
        /// <summary>
        /// Sends this request to the specified OLT, forcing a downstream OLT connection
        /// </summary>
        /// <param name="olt">The OLT to which to send this request</param>
        /// <exception cref="System.TimeoutException">The OLT did not respond to the message</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageFormatException">The message could not be formatted properly</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">The reply from the OLT could not be processed</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.ProtocolFailureException">The OLT returned a generic failure</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnrecognizedException">The OLT returned an 'unrecognized' response</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.UnknownOltResultCodeException">The OLT return an unrecognized failure code</exception>
        public SendResult Send(OltCommunication olt)
        {
            // Send is TrySend plus ThrowErrorExceptions, so every failure the result records is
            // turned into one of the exceptions listed above.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Sends this request to the specified OLT within a custom timeout, forcing a downstream OLT connection
        /// </summary>
        /// <param name="olt">The OLT to which to send this request</param>
        /// <param name="timeout">The timeout for the message</param>
        /// <returns>Contains the status of the request and the response (if there was no error)</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed overload, but the reply wait is bounded by the given TimeSpan.
            return new SendResult(olt.Send(this, new GetPppoeClientEntriesResponse(), timeout));
        }
        
        /// <summary>
        /// Sends this request to the specified OLT within a custom timeout, forcing a downstream OLT connection
        /// </summary>
        /// <param name="olt">The OLT to which to send this request</param>
        /// <param name="timeout">The timeout for the message</param>
        /// <exception cref="System.TimeoutException">The OLT did not respond to the message</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageFormatException">The message could not be formatted properly</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">The reply from the OLT could not be processed</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.ProtocolFailureException">The OLT returned a generic failure</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnrecognizedException">The OLT returned an 'unrecognized' response</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.UnknownOltResultCodeException">The OLT return an unrecognized failure code</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Sends this request to the specified OLT within a custom timeout, forcing a downstream OLT connection
        /// </summary>
        /// <param name="olt">The OLT to which to send this request</param>
        /// <param name="timeoutMs">The timeout in milliseconds for the message</param>
        /// <returns>Contains the status of the request and the response (if there was no error)</returns>
        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            // Timeout given as a plain millisecond count, for example 5000 for five seconds.
            return new SendResult(olt.Send(this, new GetPppoeClientEntriesResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Sends this request to the specified OLT within a custom timeout, forcing a downstream OLT connection
        /// </summary>
        /// <param name="olt">The OLT to which to send this request</param>
        /// <param name="timeoutMs">The timeout in milliseconds for the message</param>
        /// <exception cref="System.TimeoutException">The OLT did not respond to the message</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageFormatException">The message could not be formatted properly</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">The reply from the OLT could not be processed</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.ProtocolFailureException">The OLT returned a generic failure</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnrecognizedException">The OLT returned an 'unrecognized' response</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.UnknownOltResultCodeException">The OLT return an unrecognized failure code</exception>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region IEquatable<GetPppoeClientEntriesRequest> implementation
        /// <summary>
        /// Checks to see if two GetPppoeClientEntriesRequest instances are equal
        /// </summary>
        /// <param name="other">The GetPppoeClientEntriesRequest instance to compare to</param>
        /// <returns>True if this instance is the same as the other, false otherwise</returns>
        public bool Equals(GetPppoeClientEntriesRequest other)
        {
            if (other == null)
                return false;
            // OltLink is the only field, so equality is decided by the link alone.
            if (!this.OltLink.Equals(other.OltLink))
                return false;
            return true;
        }
        #endregion

        #region PackableNotifyBase overrides
        /// <summary>
        /// Serializes this message into the specified stream
        /// </summary>
        /// <param name="writer">The stream into which to serialize</param>
        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            // The body holds only the link, matching the 10 bytes GetByteLength reports.
            this.OltLink.Pack(writer);
        }
        
        /// <summary>
        /// Deserializes this message from the specified stream
        /// </summary>
        /// <param name="reader">The stream from which to deserialize</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">There was less data in the stream than expected, or the data was invalid</exception>
        /// <inheritdoc />
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.OltLink.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                // Rewraps the failure with the field name so the failure path shows which field
                // could not be read.
                throw new MessageUnpackException("OltLink", e.FailurePath);
            }
        }


        /// <summary>
        /// Computes the serialized length of this message in bytes
        /// </summary>
        /// <returns>The number of bytes from Pack() that will be written into this message's stream</returns>
        public virtual int GetByteLength()
        {
            Int32 retval = 0;
            
            unchecked
            {
                // A packed LogLink is counted as a fixed 10 bytes; this must stay in step with
                // LogLink.Pack.
                retval += 10;           // OltLink
            }
            
            return retval;
        }
        #region FieldDescriptors

        #endregion

        #endregion

        /// <summary>
        /// Deep-copies a GetPppoeClientEntriesRequest
        /// </summary>
        /// <returns>The new GetPppoeClientEntriesRequest instance</returns>
        public GetPppoeClientEntriesRequest Clone()
        {
            GetPppoeClientEntriesRequest clone = new GetPppoeClientEntriesRequest();
            // The link is cloned, not shared, so later edits to the copy's link cannot change this
            // request.
            clone.OltLink = this.OltLink.Clone();
            return clone;
        }
        
        object ICloneable.Clone() { return Clone(); }
        
        #region SendResult Type
        
        /// <summary>
        /// Class to hold a response for a GetPppoeClientEntriesRequest
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // OltLink is the ID field: a successful reply must echo the requested link,
                // otherwise the reply is taken to belong to a different request and construction
                // throws.
                if(IsSuccess && !Request.OltLink.Equals(Response.OltLink))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OltLink value was {0}, is now {1}",
                                Request.OltLink, Response.OltLink));
            }
            
            /// <summary>
            /// Gets the GetPppoeClientEntriesRequest associated with this result
            /// </summary>
            new public GetPppoeClientEntriesRequest Request { get { return (GetPppoeClientEntriesRequest)base.Request; } }
            /// <summary>
            /// Gets the GetPppoeClientEntriesResponse associated with this result
            /// </summary>
            new public GetPppoeClientEntriesResponse Response { get { return (GetPppoeClientEntriesResponse)base.Response; } }
        }
        
        #endregion
    }
}
