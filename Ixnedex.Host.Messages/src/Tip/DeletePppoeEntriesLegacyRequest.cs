using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// A PPPoE control command to delete individual link PPPoE entries, identified by MAC address.
	/// </summary>
    public class DeletePppoeEntriesLegacyRequest
        : PackableNotifyBase
        , IMessageRequest
        , ICloneable
        , IEquatable<DeletePppoeEntriesLegacyRequest>
    {





        /// <summary>
        /// Starts as a fresh MacAddress and is never null, because the setter rejects null.
        /// </summary>
        private MacAddress oltLink;

		/// <summary>
		/// DeletePppoeEntriesLegacyRequest constructor. Initializes all fields to default values.
		/// </summary>
        public DeletePppoeEntriesLegacyRequest()
        {
            this.oltLink = new MacAddress();
        }


        /// <summary>
        /// DeletePppoeEntriesLegacyRequest constructor with parameters. Initializes all fields to specified values.
        /// </summary>
        public DeletePppoeEntriesLegacyRequest(MacAddress oltLink) : this()
        {
            // This goes through the setter, so passing null throws ArgumentNullException.
            this.OltLink = oltLink;
        }

        public MacAddress OltLink
        {
            get { return this.oltLink; }
            set
            {
                // The equality check comes before the null check, so assigning null while the
                // field already holds null returns without throwing.
                if (value == this.OltLink) return;
                if (value == null) throw new ArgumentNullException();
                this.oltLink = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OltLink"));
            }
        }




        /// <summary>
        /// This has to match the descriptor's ID, 257, and the response's MessageID so that each
        /// reply is paired with its request.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 257; } }







        /// <summary>
        /// Attempts to sends the configured DeletePppoeEntriesLegacyRequest message to the specified OltCommunication connection. Will return a send result error upon a communication error.
        /// </summary>
        /// <returns>The result of sending the DeletePppoeEntriesLegacyRequest message.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A new, empty response is supplied for the connection to fill in. The SendResult
            // constructor then checks the ID field.
            return new SendResult(olt.Send(this, new DeletePppoeEntriesLegacyResponse()));
        }

        /// <summary>
        /// Attempts to send the configured DeletePppoeEntriesLegacyRequest message to the specified OltCommunication connection. Throws an exception if there is a communication error.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            // This is the throwing form: a failed result raises its exception here instead of
            // being returned.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to sends the configured DeletePppoeEntriesLegacyRequest message to the specified OltCommunication connection. Will return a send result error upon a communication error.
        /// </summary>
        /// <param name="timeout">Maximum time to wait for a response.</param>
        /// <returns>The result of sending the DeletePppoeEntriesLegacyRequest message.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // The same send as the plain TrySend, but with a limit on how long to wait for the
            // reply.
            return new SendResult(olt.Send(this, new DeletePppoeEntriesLegacyResponse(), timeout));
        }

        /// <summary>
        /// Attempts to send the configured DeletePppoeEntriesLegacyRequest message to the specified OltCommunication connection. Throws an exception if there is a communication error.
        /// </summary>
        /// <param name="timeout">Maximum time to wait for a response.</param>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to sends the configured DeletePppoeEntriesLegacyRequest message to the specified OltCommunication connection. Will return a send result error upon a communication error.
        /// </summary>
        /// <param name="timeoutMs">Maximum time to wait for a response, in milliseconds.</param>
        /// <returns>The result of sending the DeletePppoeEntriesLegacyRequest message.</returns>
        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            // The timeout here is a count of milliseconds rather than a TimeSpan.
            return new SendResult(olt.Send(this, new DeletePppoeEntriesLegacyResponse(), timeoutMs));
        }

        /// <summary>
        /// Attempts to send the configured DeletePppoeEntriesLegacyRequest message to the specified OltCommunication connection. Throws an exception if there is a communication error.
        /// </summary>
        /// <param name="timeoutMs">Maximum time to wait for a response, in milliseconds.</param>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

 


        /// <summary>
        /// Performs an equality comparison between this and another DeletePppoeEntriesLegacyRequest.
        /// </summary>
        /// <param name="other">Instance of DeletePppoeEntriesLegacyRequest to compare to.</param>
        /// <returns>True if equal, false if not.</returns>
        public bool Equals(DeletePppoeEntriesLegacyRequest other)
        {
            // Only OltLink is compared, since it is the message's only field.
            if ((object)other == null) return false;

            // Compare this message to another for equality.
            return (
                this.OltLink.Equals(other.OltLink) &&
                true
            );
        }




        /// <summary>
        /// Where applicable, fills the specified BinaryWriter with the DeletePppoeEntriesLegacyRequest's raw data.
        /// </summary>
        /// <param name="writer">BinaryWriter to write raw bytes to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The packed form is just the 6 bytes of OltLink, which is what GetByteLength reports.
            this.OltLink.Pack(writer);
        }

        /// <summary>
        /// Where applicable, interprets raw data from the specified BinaryReader as a DeletePppoeEntriesLegacyRequest.
        /// </summary>
        /// <param name="reader">BinaryReader to read raw bytes from.</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Thrown when field failed to unpack.</exception>
        public override void Unpack(BinaryReader reader)
        {
            try {
                // The link is unpacked in place, so no PropertyChanged event is raised. Any
                // failure is reported as an OltLink unpack error.
                this.OltLink.Unpack(reader);
            } catch (Exception) {
                throw new MessageUnpackException("OltLink");
            }
        }

        /// <summary>
        /// Reports the size of the DeletePppoeEntriesLegacyRequest in bytes, once packed.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            // A MAC address is 6 bytes; for example, 00:11:22:33:44:55 packs to six bytes.
            byteLength += 6;// Bytes in OltLink
            return byteLength;
        }

        /// <summary>
        /// Returns a shallow copy of the DeletePppoeEntriesLegacyRequest, containing a shallow copy of all fields.
        /// </summary>
        /// <returns>The DeletePppoeEntriesLegacyRequest clone.</returns>
        public DeletePppoeEntriesLegacyRequest Clone()
        {
            var pclone = new DeletePppoeEntriesLegacyRequest();
            // The address is cloned so that the copy and the original do not share one MacAddress
            // instance.
            pclone.OltLink = this.OltLink.Clone();
            return pclone;
        }


        object ICloneable.Clone()
        {
        	return Clone();
        }



        /// <summary>
        /// A typed wrapper that also checks that a successful reply echoes back the same OltLink.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
             // A reply for a different link throws IDFieldMismatchException from this constructor,
             // so a mismatched result never reaches the caller. The check runs only on success,
             // because a failed send may have no response to read.
             if (this.IsSuccess && !this.Request.OltLink.Equals(this.Response.OltLink))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OltLink value was {0}, is now {1}", this.Request.OltLink, this.Response.OltLink));
            }

            public new DeletePppoeEntriesLegacyRequest Request
            {
                get
                {
                    // The cast holds because TrySend always passes a request of this type.
                    return (DeletePppoeEntriesLegacyRequest)base.Request;
                }
            }

            public new DeletePppoeEntriesLegacyResponse Response
            {
                get
                {
                    return (DeletePppoeEntriesLegacyResponse)base.Response;
                }
            }
        }
    }
}
