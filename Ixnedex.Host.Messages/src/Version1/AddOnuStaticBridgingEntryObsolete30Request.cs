using System;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Add ONU Static Bridging Entry
    /// </summary>
    public class AddOnuStaticBridgingEntryObsolete30Request : AddOnuStaticBridgingEntryObsolete30RequestBase, IMessageRequest, IEquatable<AddOnuStaticBridgingEntryObsolete30Request>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddOnuStaticBridgingEntryObsolete30Request" /> class.
        /// </summary>
        public AddOnuStaticBridgingEntryObsolete30Request()
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddOnuStaticBridgingEntryObsolete30Request" /> class
        /// with the specified parameters.
        /// </summary>
        public AddOnuStaticBridgingEntryObsolete30Request(LogLink link, MacAddress macToAdd)
            : this()
        {
            // These go through the base-class setters.
            Link = link;
            MacToAdd = macToAdd;
        }

        #region " IMessageRequest Implementation "

        /// <summary>
        /// Get the Request's Message ID
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // The ID is shared with the response and the descriptor, and they must stay equal.
            get { return 0x0032; }
        }


        /// <summary>
        /// Tries to send the message synchronously and returns the response
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use</param>
        /// <returns>The structure containing both the request and response</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object receives the reply. SendResult checks that the Link fields
            // match.
            return new SendResult(olt.Send(this, new AddOnuStaticBridgingEntryObsolete30Response()));
        }

        /// <summary>
        /// Sends the message synchronously and returns the response
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use</param>
        /// <returns>The structure containing both the request and response</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Send differs from TrySend only in turning error results into exceptions.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Tries to send the message synchronously and returns the response
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use</param>
        /// <param name="timeout">The timeout for the send request</param>
        /// <returns>The structure containing both the request and response</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed version, with a timeout added.
            return new SendResult(olt.Send(this, new AddOnuStaticBridgingEntryObsolete30Response(), timeout));
        }

        /// <summary>
        /// Sends the message synchronously and returns the response
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use</param>
        /// <param name="timeout">The timeout for the send request</param>
        /// <returns>The structure containing both the request and response</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Tries to send the message synchronously and returns the response
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use</param>
        /// <param name="timeoutMs">The timeout for the send request in milliseconds</param>
        /// <returns>The structure containing both the request and response</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The timeout is given in milliseconds.
            return new SendResult(olt.Send(this, new AddOnuStaticBridgingEntryObsolete30Response(), timeoutMs));
        }

        /// <summary>
        /// Sends the message synchronously and returns the response
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use</param>
        /// <param name="timeoutMs">The timeout for the send request in milliseconds</param>
        /// <returns>The structure containing both the request and response</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Check if two messages are equal
        /// </summary>
        /// <param name="other">The other message to compare to</param>
        /// <returns>True of equal, otherwise false</returns>
        public bool Equals(AddOnuStaticBridgingEntryObsolete30Request other)
        {
            // If it is null, definitely not equal
            if (other == null)
            {
                return false;
            }


            // Equality depends only on the base fields.
            return base.Equals(other);
        }

        /// <summary>
        /// Pack the Message Into A Stream
        /// </summary>
        /// <param name="writer">The writer to pack the message into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpack the Message From A Stream
        /// </summary>
        /// <param name="reader">The reader to unpack the message from</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Get The Total Byte Length Of All The Message's Fields
        /// </summary>
        /// <returns>The total byte length of the message's fields</returns>
        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }

        #endregion


        /// <summary>
        /// The result of a send Add ONU Static Bridging Entry – Obsolete(3.0) Request message operation
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// A successful reply whose Link differs from the request's Link counts as a reply to
            /// some other request and throws.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Link is the only ID field, so it is the only value checked.
                if (IsSuccess && !Request.Link.Equals(Response.Link))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
                }
            }
            /// <summary>
            /// The Add ONU Static Bridging Entry – Obsolete(3.0) Request message used in the operation
            /// </summary>
            public new AddOnuStaticBridgingEntryObsolete30Request Request
            {
                // The cast holds because TrySend always passes this request type.
                get { return (AddOnuStaticBridgingEntryObsolete30Request)base.Request; }
            }

            /// <summary>
            /// The Add ONU Static Bridging Entry – Obsolete(3.0) Response message returned by the OLT
            /// </summary>
            public new AddOnuStaticBridgingEntryObsolete30Response Response
            {
                // The cast holds because TrySend always passes this response type.
                get { return (AddOnuStaticBridgingEntryObsolete30Response)base.Response; }
            }
        }

         #region ICloneable Members

        /// <summary>
        /// Makes a deep copy of the message
        /// </summary>
        /// <returns>A copy of the message</returns>
        public AddOnuStaticBridgingEntryObsolete30Request Clone()
        {
            AddOnuStaticBridgingEntryObsolete30Request copy = new AddOnuStaticBridgingEntryObsolete30Request();

            // Both fields are cloned so that the copy shares no state with this request.
            copy.Link = Link.Clone();
            copy.MacToAdd = MacToAdd.Clone();

            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

         #endregion


        /// <summary>
        /// Creates the matching delete request
        /// </summary>
        /// <returns>A delete request</returns>
        public DeleteOnuStaticBridgingEntryObsolete30Request ToDeleteRequest()
        {
            DeleteOnuStaticBridgingEntryObsolete30Request request = new DeleteOnuStaticBridgingEntryObsolete30Request();

            // The delete request carries the same Link and MAC, so it undoes this add.
            request.Link = Link.Clone();
            request.MacToAdd = MacToAdd.Clone();

            return request;
        }

    }
}
