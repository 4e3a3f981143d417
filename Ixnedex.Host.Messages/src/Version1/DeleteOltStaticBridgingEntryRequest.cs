using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Request for message 38, Delete OLT Static Bridging Entry. It reuses the Add message's base
    /// fields: Link and TargetMac.
    /// </summary>
    public class DeleteOltStaticBridgingEntryRequest : AddOltStaticBridgingEntryRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteOltStaticBridgingEntryRequest>
    {
        public DeleteOltStaticBridgingEntryRequest()
        {
        }

        /// <summary>
        /// Constructs a request with the specified link and target MAC address.
        /// </summary>
        /// <param name="link">The link</param>
        /// <param name="targetMac">The target MAC address</param>
        public DeleteOltStaticBridgingEntryRequest(LogLink link, MacAddress targetMac)
            : this()
        {
            // Stores the given instances without copying, so later changes to them affect this
            // request.
            this.Link = link;
            this.TargetMac = targetMac;
        }

        /// <summary>
        /// 38 (0x26) must agree with the response and descriptor ids. The Add counterpart is 37.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 38; } }
        #region Class extensions

        /// <summary>
        /// Extended SendResult which includes a proper Response object
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Link is the identifying field. A successful reply naming a different link means
                // it belongs to another request, so this constructor throws even on the Try path.
                if (this.IsSuccess && !Request.Link.Equals(Response.Link))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
                }
            }

            public new DeleteOltStaticBridgingEntryRequest Request { get { return (DeleteOltStaticBridgingEntryRequest)base.Request; } }

            public new DeleteOltStaticBridgingEntryResponse Response { get { return (DeleteOltStaticBridgingEntryResponse)base.Response; } }
        }

        /// <summary>
        /// Send a DeleteOltStaticBridgingEntryRequest, and waits up to the default timeout for a response.
        /// Does not throw exceptions.
        /// This entry point is included for convenience.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns>A wrapped SendMessageResult with proper response arguments</returns>
        public DeleteOltStaticBridgingEntryRequest.SendResult TrySend(OltCommunication olt)
        {
            // Can throw IDFieldMismatchException through the SendResult constructor, even though
            // this is a Try method.
            return new SendResult(olt.Send(this, new DeleteOltStaticBridgingEntryResponse()));
        }

        /// <summary>
        /// Send a DeleteOltStaticBridgingEntryRequest, and waits up to the default timeout for a response.
        /// Throws OltCommunicationTimeoutException on failure.
        /// This entry point is included for convenience.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns>A wrapped SendMessageResult with proper response arguments</returns>
        /// <exception cref="OltCommunicationTimeoutException">Thrown when the operation times-out</exception>
        public DeleteOltStaticBridgingEntryRequest.SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send a DeleteOltStaticBridgingEntryRequest, and waits up to the timeout for a response.
        /// Does not throw exceptions.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeout">The amount of time to wait for the response</param>
        /// <returns>A wrapped SendMessageResult with proper response arguments</returns>
        public DeleteOltStaticBridgingEntryRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteOltStaticBridgingEntryResponse(), timeout));
        }

        /// <summary>
        /// Send a DeleteOltStaticBridgingEntryRequest, and waits up to the timeout for a response.
        /// Throws OltCommunicationTimeoutException on failure.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeout">The amount of time to wait for the response</param>
        /// <returns>A wrapped SendMessageResult with proper response arguments</returns>
        /// <exception cref="OltCommunicationTimeoutException">Thrown when the operation times-out</exception>
        public DeleteOltStaticBridgingEntryRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send a DeleteOltStaticBridgingEntryRequest, and waits up to the timeout specified for a response.
        /// Does not throw exceptions.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeoutMs">The time, in milliseconds, to wait for the response</param>
        /// <returns>A wrapped SendMessageResult with proper response arguments</returns>
        public DeleteOltStaticBridgingEntryRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteOltStaticBridgingEntryResponse(), timeoutMs));
        }

        /// <summary>
        /// Send a DeleteOltStaticBridgingEntryRequest, and waits up to the timeout specified for a response.
        /// Throws OltCommunicationTimeoutException on failure.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeoutMs">The time, in milliseconds, to wait for the response</param>
        /// <returns>A wrapped SendMessageResult with proper response arguments</returns>
        /// <exception cref="OltCommunicationTimeoutException">Thrown when the operation times-out</exception>
        public DeleteOltStaticBridgingEntryRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region IEquatable<DeleteOltStaticBridgingEntryRequest> Members

        /// <summary>
        /// Computes if the current request message is the same as the request provided.
        ///  Only the fields necessary to send a request are compared.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(DeleteOltStaticBridgingEntryRequest other)
        {
            if (other == null) return false;
            // Equality lies entirely in the base fields, Link and TargetMac.
            return
                base.Equals(other);
        }

        #endregion
        #region IBytePackable Members

        /// <summary>
        /// Will pack all the object's fields and store them to the provided binary buffer.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The wire layout is exactly the Add request's layout. This message adds no bytes of
            // its own.
            base.Pack(writer);
        }

        /// <summary>
        /// Will reads all of the items from the binary buffer and set the matching fields, in order.
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        public override int GetByteLength()
        {
            int byteCount = base.GetByteLength();
            return byteCount;
        }

        #region ICloneable<DeleteOltStaticBridgingEntryRequest> Members

        /// <summary>
        /// Creates and returns a copy of the request.
        /// </summary>
        /// <returns>The clone</returns>
        public DeleteOltStaticBridgingEntryRequest Clone()
        {
            // Deep-copies Link and TargetMac so the clone shares no mutable parts with this
            // request.
            return new DeleteOltStaticBridgingEntryRequest
            {
                Link = this.Link.Clone(),
                TargetMac = this.TargetMac.Clone(),
            };
        }

        #endregion
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Create an AddOltStaticBridgingEntryRequest using the same settings as this request.
        /// </summary>
        /// <returns>A new AddOltStaticBridgingEntryRequest</returns>
        public AddOltStaticBridgingEntryRequest ToAddRequest()
        {
            // Builds the Add request that would recreate the entry this request deletes, with both
            // fields deep-copied.
            return new AddOltStaticBridgingEntryRequest()
            {
                Link = this.Link.Clone(),
                TargetMac = this.TargetMac.Clone(),
            };
        }
    }
}
