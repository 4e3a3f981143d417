namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    /// Class to represent the get TELBEZO ONU firmware version request
    /// </summary>
    public sealed class GetTelbezoOnuFirmwareVersionRequest : PackableBase, IMessageRequest, IEquatable<GetTelbezoOnuFirmwareVersionRequest>
    {
        /// <summary>
        /// Network order original value of onuMac
        /// </summary>
        private MacAddress onuMac;

        /// <summary>
        /// Initializes a new instance of the GetTelbezoOnuFirmwareVersionRequest class.
        /// </summary>
        public GetTelbezoOnuFirmwareVersionRequest()
        {
            // The field starts non-null, so Pack, Equals and Clone can use it before a MAC is
            // assigned.
            this.onuMac = new MacAddress();
        }

        /// <summary>
        /// Initializes a new instance of the GetTelbezoOnuFirmwareVersionRequest class.
        /// </summary>
        public GetTelbezoOnuFirmwareVersionRequest(MacAddress onuMac)
            : this()
        {
            // This goes through the property so that a null argument throws ArgumentNullException.
            this.OnuMac = onuMac;
        }

        /// <summary>
        /// Gets or sets target ONU MAC address
        /// </summary>
        public MacAddress OnuMac
        {
            get
            {
                return this.onuMac;
            }

            set
            {
                // Null is refused because Pack, Unpack, Equals, Clone and the send-result check
                // dereference OnuMac.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.onuMac = value;
            }
        }

        /// <summary>
        /// Gets the ID for this Message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // This must match the response class and GetTelbezoOnuFirmwareVersionDescriptor, which
                // both use 0x00E9.
                return 0x00E9;
            }
        }

        /// <summary>
        /// Sends this request to the OLT and waits to receive a response.
        /// </summary>
        /// <param name="olt">OLT to send this request to.</param>
        /// <returns>A <see cref="SendResult"/> object containing the request/response pair
        /// or error information.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "It is checked in Send()")]
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is passed in for the connection to decode the reply into.
            return new SendResult(olt.Send(this, new GetTelbezoOnuFirmwareVersionResponse()));
        }

        /// <summary>
        /// Sends this request to the OLT and waits to receive a response for up to the specified timeout.
        /// </summary>
        /// <param name="olt">OLT to send this request to.</param>
        /// <param name="timeout">Time to wait before determining that a response is not going to be received.</param>
        /// <returns>A <see cref="SendResult"/> object containing the request/response pair
        /// or error information.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "It is checked in Send()")]
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // This overload does the same as the plain Send, with a time limit set as a TimeSpan.
            return new SendResult(olt.Send(this, new GetTelbezoOnuFirmwareVersionResponse(), timeout));
        }

        /// <summary>
        /// Sends this request to the OLT and waits to receive a response for up to the specified timeout.
        /// </summary>
        /// <param name="olt">OLT to send this request to.</param>
        /// <param name="timeoutMs">Time in ms to wait before determining that a response is not going to be received.</param>
        /// <returns>A <see cref="SendResult"/> object containing the request/response pair
        /// or error information.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "It is checked in Send()")]
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // This overload does the same, with the time limit given in milliseconds.
            return new SendResult(olt.Send(this, new GetTelbezoOnuFirmwareVersionResponse(), timeoutMs));
        }

        /// <summary>
        /// Clarification method to make getting result more clear
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Construction copies the result, then verifies that a successful reply came from the
            /// same ONU.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The check runs only on success, since a failed send may have no usable response.
                // A reply carrying a different ONU MAC throws instead of being returned.
                if (this.IsSuccess && !this.Request.OnuMac.Equals(this.Response.OnuMac))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", this.Request.OnuMac, this.Response.OnuMac));
                }
            }

            public new GetTelbezoOnuFirmwareVersionRequest Request
            {
                get
                {
                    // The cast holds because Send always pairs this request type with its own
                    // response type.
                    return (GetTelbezoOnuFirmwareVersionRequest)base.Request;
                }
            }

            public new GetTelbezoOnuFirmwareVersionResponse Response
            {
                get
                {
                    return (GetTelbezoOnuFirmwareVersionResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// Returns false if value differs from this in any way
        /// </summary>
        /// <param name="other">object to check against this</param>
        /// <returns>true if this and other are equal, false otherwise</returns>
        public bool Equals(GetTelbezoOnuFirmwareVersionRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return this.OnuMac.Equals(other.OnuMac);
        }

        /// <summary>
        /// Converts this object to bytes.
        /// </summary>
        /// <param name="writer">writer to pack this object into</param>
        public override void Pack(BinaryWriter writer)
        {
            // The payload is just the 6-byte MAC.
            this.OnuMac.Pack(writer);
        }

        /// <summary>
        /// Decodes an object from the binary decode.
        /// </summary>
        /// <param name="reader">reader with the object to decode</param>
        public override void Unpack(BinaryReader reader)
        {
            this.OnuMac.Unpack(reader);
        }

        /// <summary>
        /// Gets this size of this object in bytes
        /// </summary>
        /// <returns>the size of this object in bytes</returns>
        public int GetByteLength()
        {
            int total = 0;

            // The length is fixed at 6, because the request carries only the MAC.
            total += 6; // OnuMac

            return total;
        }

        /// <summary>
        /// Gets a deep copy of this object.
        /// </summary>
        /// <returns>a deep copy of this object</returns>
        public GetTelbezoOnuFirmwareVersionRequest Clone()
        {
            GetTelbezoOnuFirmwareVersionRequest message = new GetTelbezoOnuFirmwareVersionRequest();
            // The MAC is cloned so that changing the copy does not affect this request.
            message.OnuMac = this.OnuMac.Clone();

            return message;
        }

        /// <summary>
        /// Gets a deep copy of this object.
        /// </summary>
        /// <returns>a deep copy of this object</returns>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
