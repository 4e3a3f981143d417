using System;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// OLT pulls attributes from the ONU.
    /// </summary>
    public sealed partial class GetOnuInformationRequest : PackableBase, IMessageRequest, IEquatable<GetOnuInformationRequest>
    {
        /// <summary>
        /// Never null: the constructor creates an empty MacAddress and the setter rejects null.
        /// Equals, Pack and Clone all dereference this field without a check.
        /// </summary>
        private MacAddress linkMac;

        /// <summary>
        /// Creates a new, empty instance of a GetOnuInformationRequest.
        /// </summary>
        public GetOnuInformationRequest()
        {
            linkMac = new MacAddress();
        }

        /// <summary>
        /// Creates a new, initialized instance of a GetOnuInformationRequest.
        /// </summary>
        public GetOnuInformationRequest(MacAddress linkMac)
            : this()
        {
            // The value goes through the setter, so passing a null MAC throws
            // ArgumentNullException instead of leaving the field null.
            LinkMac = linkMac;
        }   


        /// <summary>
        /// The ONU LinkID to handle this request.
        /// </summary>
        public MacAddress LinkMac
        {
            get { return linkMac; }
            set
            {
                // A null MAC is refused here because a null field would make Pack, Equals and the
                // send-result check fail later, further from the cause.
                if (value == null)
                    throw new ArgumentNullException();
                linkMac = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            // 0x16B is the same number as the 363 the response declares, so the request and
            // response share one message ID.
            get { return 0x16B; }
        }


        /// <summary>
        /// Sends this message to the optical network unit, waits for a corresponding response, and returns the result.
        /// </summary>
        /// <param name="olt">The OLT to which to send this message.</param>
        /// <returns>The send result class which contains the response.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A new empty response is passed for the reply to be read into. SendResult then checks
            // that the reply's MAC matches the request's MAC.
            return new SendResult(olt.Send(this, new GetOnuInformationResponse()));
        }

        /// <summary>
        /// Sends this message to the optical network unit, waits for a corresponding response, and returns the result.
        /// </summary>
        /// <param name="olt">The OLT to which to send this message.</param>
        /// <param name="timeout">The amount of time to wait for a corresponding response before timing out.</param>
        /// <returns>The send result class which contains the response.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuInformationResponse(), timeout));
        }

        /// <summary>
        /// Sends this message to the optical network unit, waits for a corresponding response, and returns the result.
        /// </summary>
        /// <param name="olt">The OLT to which to send this message.</param>
        /// <param name="timeoutMs">The amount of time, in milliseconds, to wait for a corresponding response before timing out.</param>
        /// <returns>The send result class which contains the response.</returns>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuInformationResponse(), timeoutMs));
        }


        /// <summary>
        /// Returns true if the provided object is semantically the same as this instance.
        /// </summary>
        /// <param name="other">The object to compare to this class for equality.</param>
        /// <returns>True if the provided object is semantically the same as this instance. False if the provided object is semantically different as this instance, or if it is not the same type.</returns>
        public bool Equals(GetOnuInformationRequest other)
        {
            // Casting to object makes this a plain reference check against null, so no equality
            // operator overload is involved.
            if (((object)other) == null)
                return false;
            return (LinkMac.Equals(other.LinkMac));
        }


        /// <summary>
        /// Writes this packable class to a given binary writer.
        /// </summary>
        /// <param name="writer">The binary writer.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        public override void Pack(BinaryWriter writer)
        {
            // Only the MAC is written, which is why GetByteLength reports a fixed 6 bytes.
            LinkMac.Pack(writer);
        }


        /// <summary>
        /// Reads a new instance of this packable class from the given binary reader.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.IO.EndOfStreamException"></exception>
        /// <exception cref="System.IO.IOException"></exception>        
        public override void Unpack(BinaryReader reader)
        {
            // Reads into the existing MacAddress object instead of replacing it, so the field
            // stays non-null.
            LinkMac.Unpack(reader);
        }

        /// <summary>
        /// Gets the number of bytes required to hold this object, in its current state.
        /// </summary>
        /// <returns>The total number of bytes required to store this object.</returns>
        public int GetByteLength()
        {
            Int32 returnValue = 0;
            // A MAC address is 6 bytes; this request has no other content, so its length is always
            // 6.
            returnValue += 6;
            return returnValue;
        }


        /// <summary>
        /// Returns a deep copy of the GetOnuInformationRequest.
        /// </summary>
        /// <returns>A deep copy of the GetOnuInformationRequest.</returns>
        public GetOnuInformationRequest Clone()
        {
            GetOnuInformationRequest rtv = new GetOnuInformationRequest();
            // The MAC is cloned so that changing the copy's MAC does not change the original's.
            rtv.LinkMac = LinkMac.Clone();
            return rtv;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    sealed partial class GetOnuInformationRequest
    {
        /// <summary>
        /// Returned by GetOnuInformationRequest.Send() method calls. Contains the command request message sent, and if successful, the corresponding command response.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // On success, the responding MAC must equal the requested MAC. Otherwise
                // IDFieldMismatchException is thrown from the constructor, so no SendResult is
                // ever returned that pairs a request with another unit's reply.
                if (IsSuccess && (!this.Request.LinkMac.Equals(this.Response.LinkMac)))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! LinkMac value was {0}, is now {1}", this.Request.LinkMac, this.Response.LinkMac));
            }


            /// <summary>
            /// The GetOnuInformationRequest that was sent.
            /// </summary>
            new public GetOnuInformationRequest Request
            {
                // This cast works because Send always passes this request to the base class.
                get { return (GetOnuInformationRequest)base.Request; }
            }

            /// <summary>
            /// The GetOnuInformationResponse that was the result of sending the request. Null if an error occurred (e.g. timeout expired before response received).
            /// </summary>
            new public GetOnuInformationResponse Response
            {
                // Null when the send failed, as the summary says. The check in the constructor
                // only reads it when IsSuccess is true.
                get { return (GetOnuInformationResponse)base.Response; }
            }
        }
    }
}
