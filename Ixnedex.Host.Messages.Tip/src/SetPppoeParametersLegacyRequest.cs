using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request message of the SetPppoeParametersLegacy message.
    /// </summary>
    public sealed class SetPppoeParametersLegacyRequest : PackableBase, IMessageRequest, IEquatable<SetPppoeParametersLegacyRequest>, ICloneable    {

        /// <summary>
        /// Underlying field for the Mode property.
        /// </summary>
        private Structures.OltLegacyPppoeMode mode;

        /// <summary>
        /// Underlying field for the MaxLearnedMacs property.
        /// </summary>
        private ushort maxLearnedMacs;

        /// <summary>
        /// Underlying field for the MinGuaranteedMacs property.
        /// </summary>
        private ushort minGuaranteedMacs;

        /// <summary>
        /// Underlying field for the MaxSessionsPerClient property.
        /// </summary>
        private ushort maxSessionsPerClient;

        /// <summary>
        /// Underlying field for the TimerInterval property.
        /// </summary>
        private ushort timerInterval;

        /// <summary>
        /// Underlying field for the RespTimerTicks property.
        /// </summary>
        private ushort respTimerTicks;

        /// <summary>
        /// Underlying field for the SessionTimeout property.
        /// </summary>
        private uint sessionTimeout;

        /// <summary>
        /// Underlying field for the PppoePlusTagType property.
        /// </summary>
        private ushort pppoePlusTagType;

        /// <summary>
        /// Underlying field for the Reserved property.
        /// </summary>
        private ushort reserved;

        /// <summary>
        /// Initializes a new instance of the SetPppoeParametersLegacyRequest class.
        /// </summary>
        public SetPppoeParametersLegacyRequest()
            : base()
        {

            // Every field starts at zero, so an unedited request packs as twenty zero bytes; by
            // the Mode and SessionTimeout descriptions this means all PPPoE features disabled and
            // no session timeout.
            this.mode = Structures.OltLegacyPppoeMode.None;
            this.maxLearnedMacs = 0;
            this.minGuaranteedMacs = 0;
            this.maxSessionsPerClient = 0;
            this.timerInterval = 0;
            this.respTimerTicks = 0;
            this.sessionTimeout = 0;
            this.pppoePlusTagType = 0;
            this.reserved = 0;
        }

        /// <summary>
        /// Gets or sets the PPPoE mode bits (0 = all features disabled)
        /// </summary>
        /// <value>
        /// The PPPoE mode bits (0 = all features disabled).
        /// </value>
        public Structures.OltLegacyPppoeMode Mode
        {
            // Plain pass-through with no range or flag check; any combination of bits, including
            // ones the enum does not name, is stored and later packed as is.
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
            }
        }

        /// <summary>
        /// Gets or sets the Maximum number of learned PPPoE client MAC addresses
        /// </summary>
        /// <value>
        /// The Maximum number of learned PPPoE client MAC addresses.
        /// </value>
        public ushort MaxLearnedMacs
        {
            // Any ushort from 0 to 65535 is accepted; nothing here checks it against
            // MinGuaranteedMacs.
            get
            {
                return this.maxLearnedMacs;
            }
            set
            {
                this.maxLearnedMacs = value;
            }
        }

        /// <summary>
        /// Gets or sets the Minimum guaranteed number of PPPoE client MAC addresses
        /// </summary>
        /// <value>
        /// The Minimum guaranteed number of PPPoE client MAC addresses.
        /// </value>
        public ushort MinGuaranteedMacs
        {
            // Not checked against MaxLearnedMacs, so a minimum larger than the maximum is stored
            // and sent unchanged.
            get
            {
                return this.minGuaranteedMacs;
            }
            set
            {
                this.minGuaranteedMacs = value;
            }
        }

        /// <summary>
        /// Gets or sets the Maximum number of PPPoE sessions per client
        /// </summary>
        /// <value>
        /// The Maximum number of PPPoE sessions per client.
        /// </value>
        public ushort MaxSessionsPerClient
        {
            get
            {
                return this.maxSessionsPerClient;
            }
            set
            {
                this.maxSessionsPerClient = value;
            }
        }

        /// <summary>
        /// Gets or sets the PPPoE timer interval
        /// </summary>
        /// <value>
        /// The PPPoE timer interval.
        /// </value>
        public ushort TimerInterval
        {
            // The unit is not fixed here; RespTimerTicks is counted in multiples of this interval.
            // For example, an interval of 5 with 3 ticks gives a response time of 15 interval
            // units.
            get
            {
                return this.timerInterval;
            }
            set
            {
                this.timerInterval = value;
            }
        }

        /// <summary>
        /// Gets or sets the PPPoE response timer ticks (in PPPoE timer intervals)
        /// </summary>
        /// <value>
        /// The PPPoE response timer ticks (in PPPoE timer intervals).
        /// </value>
        public ushort RespTimerTicks
        {
            get
            {
                return this.respTimerTicks;
            }
            set
            {
                this.respTimerTicks = value;
            }
        }

        /// <summary>
        /// Gets or sets the PPPoE session timeout (0 = no timeout)
        /// </summary>
        /// <value>
        /// The PPPoE session timeout (0 = no timeout).
        /// </value>
        public uint SessionTimeout
        {
            // This is the only 32-bit field, so it is the only one that takes 4 bytes on the wire;
            // a value of 0 means no timeout, per its description.
            get
            {
                return this.sessionTimeout;
            }
            set
            {
                this.sessionTimeout = value;
            }
        }

        /// <summary>
        /// Gets or sets the PPPoE+ TAG type
        /// </summary>
        /// <value>
        /// The PPPoE+ TAG type.
        /// </value>
        public ushort PppoePlusTagType
        {
            get
            {
                return this.pppoePlusTagType;
            }
            set
            {
                this.pppoePlusTagType = value;
            }
        }

        /// <summary>
        /// Gets or sets the Reserved -- do not use
        /// </summary>
        /// <value>
        /// The Reserved -- do not use.
        /// </value>
        public ushort Reserved
        {
            // Still packed, compared, cloned and converted like every other field, so any value
            // set here goes to the device.
            get
            {
                return this.reserved;
            }
            set
            {
                this.reserved = value;
            }
        }

        /// <summary>
        /// Gets the message ID for this message part. 
        /// </summary>
        /// <value>
        /// The message ID for this message part.
        /// </value>
        UInt16 IMessagePart.MessageID
        {
            // Must match the MessageID in SetPppoeParametersLegacyDescriptor and in
            // SetPppoeParametersLegacyResponse, because all three describe the same message.
            get
            {
                return 255;
            }
        }

        /// <summary>
        /// Sends a SetPppoeParametersLegacyRequest message and returns an object containing the request, the response, and the result.
        /// </summary>
        /// <param name="olt">The olt connection to use for this request.</param>
        /// <returns>
        /// A new instance of SendResult describing the request, the response and the result.
        /// </returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is passed in for each send, so replies are never unpacked
            // into an object shared with an earlier send.
            return new SendResult(olt.Send(this, new SetPppoeParametersLegacyResponse()));
        }

        /// <summary>
        /// Sends a SetPppoeParametersLegacyRequest message with a specified timeout and returns an object containing the request, the response, and the result.
        /// </summary>
        /// <param name="olt">The olt connection to use for this request.</param>
        /// <param name="timeout">The amount of time to wait for a response before timing out.</param>
        /// <returns>
        /// A new instance of SendResult describing the request, the response and the result.
        /// </returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the overload above, except that the wait is capped by the given TimeSpan.
            return new SendResult(olt.Send(this, new SetPppoeParametersLegacyResponse(), timeout));
        }

        /// <summary>
        /// Sends a SetPppoeParametersLegacyRequest message with a specified timeout in milliseconds and returns an object containing the request, the response, and the result.
        /// </summary>
        /// <param name="olt">The olt connection to use for this request.</param>
        /// <param name="timeoutMs">The amount of time in milliseconds to wait for a response before timing out.</param>
        /// <returns>
        /// A new instance of SendResult describing the request, the response and the result.
        /// </returns>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            // Same as the overload above, except that the timeout is given in milliseconds.
            return new SendResult(olt.Send(this, new SetPppoeParametersLegacyResponse(), timeoutMs));
        }

        /// <summary>
        /// Represents the result of sending a SetPppoeParametersLegacy request.
        /// </summary>
        public new sealed class SendResult : SendMessageResponse
        {

            /// <summary>
            /// Initializes a new instance of the SetPppoeParametersLegacyRequest.SendResult class from a specified send result.
            /// </summary>
            /// <param name="result">The result of the request.</param>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The value is read only to touch IsSuccess; the local variable itself is never
                // used.
                Boolean requestSuccessful = this.IsSuccess; // Prevent unused local compiler warning
            }

            /// <summary>
            /// Gets the request that was sent to the OLT.
            /// </summary>
            /// <value>
            /// The request that was sent to the OLT (a SetPppoeParametersLegacyRequest).
            /// </value>
            public new SetPppoeParametersLegacyRequest Request
            {
                get
                {
                    // The cast holds only while the request passed to the base is this type; the
                    // Send overloads in this class always pass this type.
                    return (SetPppoeParametersLegacyRequest)base.Request;
                }
            }

            /// <summary>
            /// Gets the response that was received from the OLT.
            /// </summary>
            /// <value>
            /// The response that was received from e OLT (a SetPppoeParametersLegacyResponse).
            /// </value>
            public new SetPppoeParametersLegacyResponse Response
            {
                get
                {
                    // Same rule as Request; the Send overloads always pass a
                    // SetPppoeParametersLegacyResponse as the response.
                    return (SetPppoeParametersLegacyResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// Checks if this object is equal to another object.
        /// </summary>
        /// <param name="other">The value being compared to the current instance.</param>
        /// <returns>
        /// true if the two objects are the same; otherwise, false.
        /// </returns>
        public bool Equals(SetPppoeParametersLegacyRequest other)
        {
            // Casting to object forces a reference null check, so any == operator overload is
            // never called here.
            if ((object)other == null)
            {
                return false;
            }
            // Every packed field is compared, Reserved included, so two requests that differ only
            // in Reserved are not equal.
            return this.Mode.Equals(other.Mode)
                && this.MaxLearnedMacs.Equals(other.MaxLearnedMacs)
                && this.MinGuaranteedMacs.Equals(other.MinGuaranteedMacs)
                && this.MaxSessionsPerClient.Equals(other.MaxSessionsPerClient)
                && this.TimerInterval.Equals(other.TimerInterval)
                && this.RespTimerTicks.Equals(other.RespTimerTicks)
                && this.SessionTimeout.Equals(other.SessionTimeout)
                && this.PppoePlusTagType.Equals(other.PppoePlusTagType)
                && this.Reserved.Equals(other.Reserved);
        }

        /// <summary>
        /// Serializes all the fields in this object to binary data.
        /// </summary>
        /// <param name="writer">A BinaryWriter to send the binary data to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The write order and widths are the wire layout, and Unpack and GetByteLength must
            // mirror them exactly. Mode goes out as a UInt16. BinaryWriter writes little-endian.
            writer.Write((UInt16)this.Mode);
            writer.Write(this.MaxLearnedMacs);
            writer.Write(this.MinGuaranteedMacs);
            writer.Write(this.MaxSessionsPerClient);
            writer.Write(this.TimerInterval);
            writer.Write(this.RespTimerTicks);
            // This is the only 4-byte write; moving or resizing it shifts the offset of every
            // field after it.
            writer.Write(this.SessionTimeout);
            writer.Write(this.PppoePlusTagType);
            writer.Write(this.Reserved);
        }

        /// <summary>
        /// Sets the fields in this object from binary data.
        /// </summary>
        /// <param name="reader">A BinaryReader to retrieve the binary data from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads in exactly the order Pack wrote. A stream shorter than 20 bytes throws
            // EndOfStreamException and can leave the earlier fields already overwritten.
            this.Mode = (Structures.OltLegacyPppoeMode)reader.ReadUInt16();
            this.MaxLearnedMacs = reader.ReadUInt16();
            this.MinGuaranteedMacs = reader.ReadUInt16();
            this.MaxSessionsPerClient = reader.ReadUInt16();
            this.TimerInterval = reader.ReadUInt16();
            this.RespTimerTicks = reader.ReadUInt16();
            this.SessionTimeout = reader.ReadUInt32();
            this.PppoePlusTagType = reader.ReadUInt16();
            this.Reserved = reader.ReadUInt16();
        }

        /// <summary>
        /// Returns the number of bytes in this object when it is serialized.
        /// </summary>
        /// <returns>
        /// The number of bytes in this object.
        /// </returns>
        public int GetByteLength()
        {
            // The total must equal what Pack writes: 8 ushorts at 2 bytes plus 1 uint at 4 bytes
            // gives 20 bytes.
            int length = 0;
            length += 2; // this.Mode
            length += 2; // this.MaxLearnedMacs
            length += 2; // this.MinGuaranteedMacs
            length += 2; // this.MaxSessionsPerClient
            length += 2; // this.TimerInterval
            length += 2; // this.RespTimerTicks
            length += 4; // this.SessionTimeout
            length += 2; // this.PppoePlusTagType
            length += 2; // this.Reserved
            return length;
        }

        /// <summary>
        /// Creates a new instance of SetPppoeParametersLegacyRequest with all the same values as this one.
        /// </summary>
        /// <returns>
        /// A new instance of SetPppoeParametersLegacyRequest containing all the same values as this one.
        /// </returns>
        public new SetPppoeParametersLegacyRequest Clone()
        {
            // A field-by-field copy; every field is a value type, so the clone shares no state
            // with this request.
            SetPppoeParametersLegacyRequest clone = new SetPppoeParametersLegacyRequest();
            clone.Mode = this.Mode;
            clone.MaxLearnedMacs = this.MaxLearnedMacs;
            clone.MinGuaranteedMacs = this.MinGuaranteedMacs;
            clone.MaxSessionsPerClient = this.MaxSessionsPerClient;
            clone.TimerInterval = this.TimerInterval;
            clone.RespTimerTicks = this.RespTimerTicks;
            clone.SessionTimeout = this.SessionTimeout;
            clone.PppoePlusTagType = this.PppoePlusTagType;
            clone.Reserved = this.Reserved;
            return clone;
        }

        /// <summary>
        /// Creates a new instance of SetPppoeParametersLegacyRequest with all the same values as this one.
        /// </summary>
        /// <returns>
        /// A new instance of SetPppoeParametersLegacyRequest containing all the same values as this one.
        /// </returns>
        object ICloneable.Clone()
        {
            // The explicit ICloneable form returns the same typed copy, boxed as object.
            return this.Clone();
        }

        /// <summary>
        /// Converts this message to a GetPppoeParametersLegacyResponse.
        /// </summary>
        /// <returns>
        /// A new instance of GetPppoeParametersLegacyResponse containing converted values from this request.
        /// </returns>
        public GetPppoeParametersLegacyResponse ToGetResponse()
        {
            // The fields map one-to-one, so a set request converted this way shows the values the
            // device would report back after applying them.
            GetPppoeParametersLegacyResponse result = new GetPppoeParametersLegacyResponse();
            result.Mode = this.Mode;
            result.MaxLearnedMacs = this.MaxLearnedMacs;
            result.MinGuaranteedMacs = this.MinGuaranteedMacs;
            result.MaxSessionsPerClient = this.MaxSessionsPerClient;
            result.TimerInterval = this.TimerInterval;
            result.RespTimerTicks = this.RespTimerTicks;
            result.SessionTimeout = this.SessionTimeout;
            result.PppoePlusTagType = this.PppoePlusTagType;
            result.Reserved = this.Reserved;
            return result;
        }

    }
}
