using OltCommunicationLib;
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request the current pppoe+ parameters.
    /// </summary>
    public sealed class GetPppoePlusEntryForDestinationBasedModesRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<GetPppoePlusEntryForDestinationBasedModesRequest>
    {
        /// <summary>
        /// The request packs only DestID. Pack, Unpack, GetByteLength, Equals and Clone must all
        /// change together if a field is added.
        /// </summary>
        private ushort destID;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetPppoePlusEntryForDestinationBasedModesRequest"/> class.
        /// Description: Initializes all fields to their default values.
        /// </summary>
        public GetPppoePlusEntryForDestinationBasedModesRequest()
        {
            this.destID = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetPppoePlusEntryForDestinationBasedModesRequest"/> class.
        /// Description: Initializes all fields to the passed in values.
        /// </summary>
        /// <param name="destID">Target destination ID.</param>
        public GetPppoePlusEntryForDestinationBasedModesRequest(ushort destID) : this()
        {
            DestID = destID;
        }

        /// <summary>
        /// Gets or sets target destination ID.
        /// Description: Target destination ID
        /// Range: (- ∞ to + ∞)
        /// Units: N/A
        /// Size: 16 bits
        /// </summary>
        public ushort DestID { get { return destID; } set { destID = value; } }

        /// <summary>
        /// The two byte ID that represents this message.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort)0x0202; } }

        /// <summary>
        /// Sends the current message using the given communication port.
        /// </summary>
        /// <param name="olt">Communication port used to send the message.</param>
        /// <returns>The result of sending the message.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A new, empty response is handed over for the reply to be unpacked into.
            return new SendResult(olt.Send(this, new GetPppoePlusEntryForDestinationBasedModesResponse()));
        }

        /// <summary>
        /// Sends the current message using the given communication port.
        /// </summary>
        /// <param name="olt">Communication port used to send the message.</param>
        /// <param name="timeout">Amount of time to wait for a response before allowing the function to return.</param>
        /// <returns>The result of sending the message.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetPppoePlusEntryForDestinationBasedModesResponse(), timeout));
        }

        /// <summary>
        /// Sends the current message using the given communication port.
        /// </summary>
        /// <param name="olt">Communication port used to send the message.</param>
        /// <param name="timeoutMs">Amount of time to wait for a response before allowing the function to return.</param>
        /// <returns>The result of sending the message.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetPppoePlusEntryForDestinationBasedModesResponse(), timeoutMs));
        }

        /// <summary>
        /// The response to a send operation containing information about the operation.
        /// This class contains additional fields for accessing the request/response objects.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // DestID is compared only after a successful send. A mismatch throws
                // IDFieldMismatchException out of Send.
                if (IsSuccess)
                {
                    if (!Request.DestID.Equals(Response.DestID))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
                    }
                }
            }

            /// <summary>
            /// Gets the request of the send operation.
            /// </summary>
            public new GetPppoePlusEntryForDestinationBasedModesRequest Request { get { return (GetPppoePlusEntryForDestinationBasedModesRequest)base.Request; } }

            /// <summary>
            /// Gets the response of the send operation.
            /// </summary>
            public new GetPppoePlusEntryForDestinationBasedModesResponse Response { get { return (GetPppoePlusEntryForDestinationBasedModesResponse)base.Response; } }
        }

        /// <summary>
        /// Determines whether the given message is equivalent to this message.
        /// </summary>
        /// <param name="other">The message to compare to this message.</param>
        /// <returns>true if other message has the same values; otherwise false.</returns>
        public bool Equals(GetPppoePlusEntryForDestinationBasedModesRequest other)
        {
            // Check if it is a null reference
            if ((object)other == null)
            {
                return false;
            }

            // Equality rests on DestID alone, because that is the only field.
            if (this.DestID.Equals(other.DestID))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Packs the message using the given writer.
        /// </summary>
        /// <param name="writer">Progressive serializer output stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Packs exactly 2 bytes, with the low byte first as BinaryWriter writes a ushort.
            writer.Write(DestID);
        }

        /// <summary>
        /// Unpacks the message using the given reader.
        /// </summary>
        /// <param name="reader">Progressive deserializer input stream.</param>
        public override void Unpack(BinaryReader reader)
        {
            DestID = reader.ReadUInt16();
        }

        /// <summary>
        /// Gets the number of bytes this message takes up when converted into binary form.
        /// </summary>
        /// <returns>The number of bytes when converted into binary form.</returns>
        public int GetByteLength()
        {
            int length = 0;

            // Must stay equal to the byte count Pack writes, which is 2 here.
            length += 2; // DestID

            return length;
        }

        /// <summary>
        /// Creates an exact copy of this object.
        /// </summary>
        /// <returns>The new object copy.</returns>
        public GetPppoePlusEntryForDestinationBasedModesRequest Clone()
        {
            GetPppoePlusEntryForDestinationBasedModesRequest result = new GetPppoePlusEntryForDestinationBasedModesRequest();

            result.DestID = DestID;

            return result;
        }

        /// <summary>
        /// Creates an exact copy of this object.
        /// </summary>
        /// <returns>The new object copy.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Converts the current message to the corresponding response message.
        /// </summary>
        /// <returns>The corresponding response message.</returns>
        public SetPppoePlusEntryForDestinationBasedModesResponse ToSetResponse()
        {
            SetPppoePlusEntryForDestinationBasedModesResponse result = new SetPppoePlusEntryForDestinationBasedModesResponse();

            result.DestID = DestID;

            return result;
        }
    }
}
