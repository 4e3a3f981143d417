/*
 * Models a request that carries an ONU address and a 32-bit port mask, sent as message 93, along
 * with a nested result wrapper that checks the reply. Send passes the request and a new, empty
 * GetOnuGpioDataResponse to the OLT connection. The SendResult constructor then compares the
 * reply's Onu and RequestPorts with the request's and throws on a mismatch. Pack, Unpack and
 * GetByteLength must agree on one layout: the address first, then the 4-byte port value, 10 bytes
 * in all.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using Utilities;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;

    public sealed class GetOnuGpioDataRequest : PackableBase, IMessageRequest, IHasByteLength, ICloneable, IEquatable<GetOnuGpioDataRequest>
    {
        private MacAddress onu;
        private UInt32 requestPorts;

        public GetOnuGpioDataRequest()
        {
            this.onu = new MacAddress();
            this.requestPorts = 0;
        }

        /// <summary>
        /// Chains to the default constructor, then assigns through the properties, so passing a
        /// null onu throws ArgumentNullException from the Onu setter.
        /// </summary>
        public GetOnuGpioDataRequest(MacAddress onu, UInt32 requestPorts) : this()
        {
            this.Onu = onu;
            this.RequestPorts = requestPorts;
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
                // Rejecting null keeps Onu always set, which Pack, Unpack, Equals, Clone and
                // ToSetResponse rely on when they dereference it without checks.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.onu = value;
            }
        }

        public UInt32 RequestPorts
        {
            get
            {
                return this.requestPorts;
            }
            set
            {
                this.requestPorts = value;
            }
        }

        /// <summary>
        /// Explicit implementation, so the ID 93 is reachable only through IMessagePart;
        /// GetOnuGpioDataResponse reports the same 93.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 93; } }

        public SendResult Send(OltCommunication olt)
        {
            // The new response goes along with the request, and the SendResult constructor may
            // throw IDFieldMismatchException after a successful exchange, not only on failure.
            return new SendResult(olt.Send(this, new GetOnuGpioDataResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuGpioDataResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuGpioDataResponse(), timeoutMs));
        }

        public Boolean Equals(GetOnuGpioDataRequest other)
        {
            // Casting to Object makes this a pure reference test, independent of any == overload.
            if ((Object)other == null)
            {
                return false;
            }

            return this.Onu.Equals(other.Onu) && this.RequestPorts.Equals(other.RequestPorts);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
            // BinaryWriter writes the UInt32 as 4 little-endian bytes directly after the address;
            // Unpack must read it back in this position.
            writer.Write(this.RequestPorts);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Fills the held address in place rather than replacing it, then reads the 4-byte port
            // value in the same order Pack wrote it.
            this.Onu.Unpack(reader);
            this.RequestPorts = reader.ReadUInt32();
        }

        public Int32 GetByteLength()
        {
            // Onu (6) + RequestPorts (4)
            return 6 + 4;
        }

        public GetOnuGpioDataRequest Clone()
        {
            // Clones the address so the copy and the original hold separate MacAddress objects.
            return new GetOnuGpioDataRequest { Onu = this.Onu.Clone(), RequestPorts = this.RequestPorts };
        }

        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        public SetOnuGpioDataResponse ToSetResponse()
        {
            // Copies both fields into the matching set-response type, giving it its own clone of
            // the address.
            return new SetOnuGpioDataResponse { Onu = this.Onu.Clone(), RequestPorts = this.RequestPorts };
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Only a successful exchange is checked; a failed one is wrapped as is. Example: a
                // request for ports 3 answered with ports 5 throws with "RequestPorts value was 3,
                // is now 5".
                if (IsSuccess)
                {
                    if (!Request.Onu.Equals(Response.Onu))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
                    }

                    if (!Request.RequestPorts.Equals(Response.RequestPorts))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! RequestPorts value was {0}, is now {1}", Request.RequestPorts, Response.RequestPorts));
                    }

                }
            }

            public new GetOnuGpioDataRequest Request
            {
                get
                {
                    // Hides the base member with a typed view; the cast throws
                    // InvalidCastException if the base holds an object of another type.
                    return (GetOnuGpioDataRequest)base.Request;
                }
            }

            public new GetOnuGpioDataResponse Response
            {
                get
                {
                    return (GetOnuGpioDataResponse)base.Response;
                }
            }
        }
    }
}
