/*
 * Models the request of message 92: an ONU address and a 32-bit Alerts mask, packed in that order
 * into 10 bytes. Send passes it, with a new SetOnuGpioModeResponse, to the OLT connection and
 * wraps the outcome in SendResult. That constructor throws if a successful reply names a different
 * ONU. ToGetResponse turns the request into the matching message 91 reply.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using Utilities;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;

    public sealed class SetOnuGpioModeRequest : PackableBase, IMessageRequest, IHasByteLength, ICloneable, IEquatable<SetOnuGpioModeRequest>
    {
        private MacAddress onu;
        private UInt32 alerts;

        public SetOnuGpioModeRequest()
        {
            this.onu = new MacAddress();
            this.alerts = 0;
        }

        /// <summary>
        /// Chains to the default constructor, then assigns through the properties, so passing a
        /// null address throws ArgumentNullException.
        /// </summary>
        public SetOnuGpioModeRequest(MacAddress onu, UInt32 alerts) : this()
        {
            this.Onu = onu;
            this.Alerts = alerts;
        }

        /// <summary>
        /// Gets or sets the ONU.
        /// </summary>
        /// <value>
        /// The ONU.
        /// </value>
        public MacAddress Onu
        {
            get
            {
                return this.onu;
            }
            set
            {
                // The non-null rule lets Pack, Unpack, Equals, Clone and ToGetResponse dereference
                // Onu without checks.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.onu = value;
            }
        }

        public UInt32 Alerts
        {
            get
            {
                return this.alerts;
            }
            set
            {
                this.alerts = value;
            }
        }

        UInt16 IMessagePart.MessageID { get { return 92; } }

        public SendResult Send(OltCommunication olt)
        {
            // The three overloads differ only in the timeout: none, a TimeSpan, or milliseconds,
            // each passed unchanged to the OLT call.
            return new SendResult(olt.Send(this, new SetOnuGpioModeResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuGpioModeResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuGpioModeResponse(), timeoutMs));
        }

        public Boolean Equals(SetOnuGpioModeRequest other)
        {
            if ((Object)other == null)
            {
                return false;
            }

            // Compares the address through MacAddress.Equals and the mask by value; two requests
            // match only if both agree.
            return this.Onu.Equals(other.Onu) && this.Alerts.Equals(other.Alerts);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
            // Written as 4 little-endian bytes after the address, so the body is 6 + 4 = 10 bytes,
            // matching GetByteLength.
            writer.Write(this.Alerts);
        }

        public override void Unpack(BinaryReader reader)
        {
            this.Onu.Unpack(reader);
            // Must read in Pack's order: the address is filled in place before the mask.
            this.Alerts = reader.ReadUInt32();
        }

        public Int32 GetByteLength()
        {
            // Onu (6) + Alerts (4)
            return 6 + 4;
        }

        public SetOnuGpioModeRequest Clone()
        {
            // The clone gets its own copy of the address from MacAddress.Clone.
            return new SetOnuGpioModeRequest { Onu = this.Onu.Clone(), Alerts = this.Alerts };
        }

        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        public GetOnuGpioModeResponse ToGetResponse()
        {
            // Copies a clone of the address and the Alerts value into a GetOnuGpioModeResponse;
            // SetOnuGpioModeDescriptor uses this as its request converter.
            return new GetOnuGpioModeResponse { Onu = this.Onu.Clone(), Alerts = this.Alerts };
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Only the address is checked, because the reply carries nothing else; a reply for
                // a different ONU throws IDFieldMismatchException that shows both values.
                if (IsSuccess)
                {
                    if (!Request.Onu.Equals(Response.Onu))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
                    }

                }
            }

            public new SetOnuGpioModeRequest Request
            {
                get
                {
                    // Typed view over the base request; the cast throws InvalidCastException if
                    // the base holds another type.
                    return (SetOnuGpioModeRequest)base.Request;
                }
            }

            public new SetOnuGpioModeResponse Response
            {
                get
                {
                    return (SetOnuGpioModeResponse)base.Response;
                }
            }
        }
    }
}
