using System;
using System.IO;
using OltCommunicationLib;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1 {
    /// <summary>
    /// Get OLT Dynamic Entries request (0x0028)
    /// </summary>
    public class GetOltDynamicEntriesRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetOltDynamicEntriesRequest> {
        
        private LogLink link;

        /// <summary>
        /// Constructs a GetOltDynamicEntriesRequest.
        /// </summary>
        public GetOltDynamicEntriesRequest() {
            this.link = new LogLink();
        }

        /// <summary>
        /// Constructs a GetOltDynamicEntriesRequest from the given values.
        /// </summary>
        public GetOltDynamicEntriesRequest(LogLink link) : this() {
            this.Link = link;
        }


        /// <summary>
        /// Link to get entries for
        /// </summary>
        public LogLink Link {
            get { return link; }
            set {
                if (value == Link) { return; }
                if (value == null) { throw new ArgumentNullException(); }

                link = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }


		#region IMessagePart Members
		/// <summary>
		/// 40 is 0x0028 from the summary. It must match the response and the descriptor.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 40; } }
		#endregion

    	/// <summary>
    	/// Sends this message to the given OltCommunication.
    	/// </summary>
    	/// <param name="olt">The OltCommunication to use to send the request.</param>
    	/// <returns>A structure containing the result of the request.</returns>
    	public SendResult TrySend(OltCommunication olt)
    	{
    		// Pairs this request with an empty response that the connection fills. SendResult then
    		// checks the echoed Link.
    		return new SendResult(olt.Send(this, new GetOltDynamicEntriesResponse()));
    	}

		/// <summary>
		/// Sends this message to the given OltCommunication, and throws exceptions if the send fails.
		/// </summary>
		/// <param name="olt">The OltCommunication to use to send the request.</param>
		/// <returns>A structure containing the result of the request.</returns>
		public SendResult Send(OltCommunication olt)
		{
			// Same as TrySend, but failures become exceptions through ThrowErrorExceptions.
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Sends this message to the given OltCommunication using the given timeout for this request only.
		/// </summary>
		/// <param name="olt">The OltCommunication to use to send the request.</param>
		/// <param name="timeout">The time to wait for a response.</param>
		/// <returns>A structure containing the result of the request.</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOltDynamicEntriesResponse(), timeout));
		}

		/// <summary>
		/// Sends this message to the given OltCommunication using the given timeout for this request only,
		/// and throws exceptions if the send fails.
		/// </summary>
		/// <param name="olt">The OltCommunication to use to send the request.</param>
		/// <param name="timeout">The time to wait for a response.</param>
		/// <returns>A structure containing the result of the request.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Sends this message to the given OltCommunication using the given timeout in milliseconds for this request only.
		/// </summary>
		/// <param name="olt">The OltCommunication to use to send the request.</param>
		/// <param name="timeoutMs">The amount of time to wait for a response in milliseconds.</param>
		/// <returns>A structure containing the result of the request.</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOltDynamicEntriesResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends this message to the given OltCommunication using the given timeout in milliseconds for this request only,
		/// and throws exceptions if the send fails.
		/// </summary>
		/// <param name="olt">The OltCommunication to use to send the request.</param>
		/// <param name="timeoutMs">The amount of time to wait for a response in milliseconds.</param>
		/// <returns>A structure containing the result of the request.</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
        
        /// <summary>
        /// Whether this object equals the given object.
        /// </summary>
        /// <param name="other">The GetOltDynamicEntriesRequest to compare to.</param>
        /// <returns>True if the two messages are equal.</returns>
        public bool Equals(GetOltDynamicEntriesRequest other) {
            if (other == null) { return false; }
            return this.Link.Equals(other.Link);
        }

        /// <summary>
        /// Packs the fields of this message to the given writer.
        /// </summary>
        /// <param name="writer">The writer to write packed data to.</param>
        public override void Pack(BinaryWriter writer) {
            Link.Pack(writer);
            
        }

        /// <summary>
        /// Unpacks the fields of this message from the given reader.
        /// </summary>
        /// <param name="reader">The reader to read packed data from.</param>
        public override void Unpack(BinaryReader reader) {
            // Adds "Link" to the inner failure path, so nested errors keep their full location.
            try { Link.Unpack(reader); }
            catch (MessageUnpackException exept) { throw new MessageUnpackException("Link", exept.FailurePath); }

        }

		/// <summary>
		/// Gets the number of bytes required to pack this part.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;

			// A link always packs to a fixed 10 bytes. This must be updated if LogLink's packed
			// size changes.
			length += 10; // Link;
 
			return length;
		}

        /// <summary>
        /// Returns a copy of this object.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public GetOltDynamicEntriesRequest Clone() {
            GetOltDynamicEntriesRequest clone = new GetOltDynamicEntriesRequest();

            // Deep-copies Link so the clone and the original do not share a mutable link.
            clone.Link = this.Link.Clone();

            return clone;
        }

        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Wrapper for the OltCommunication SendResult type.
        /// </summary>
        public class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result) : base(result) {
                // A successful reply for a different link is rejected with an exception instead of
                // being returned as a result.
                if (this.IsSuccess && !this.Request.Link.Equals(this.Response.Link)) { throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link)); }
            }

            /// <summary>
            /// The current request sent.
            /// </summary>
            public new GetOltDynamicEntriesRequest Request {
                get { return (GetOltDynamicEntriesRequest)base.Request; }
            }

            /// <summary>
            /// The current response received.
            /// </summary>
            public new GetOltDynamicEntriesResponse Response {
                get { return (GetOltDynamicEntriesResponse)base.Response; }
            }
        }
    }
}
