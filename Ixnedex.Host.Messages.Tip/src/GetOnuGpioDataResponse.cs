/*
 * Holds the reply to message 93: the ONU address, the echoed port mask and a 32-bit port status,
 * packed in that order into 14 bytes. Equals compares all three fields, and ToSetRequest turns a
 * received reply into a set request that carries the same values.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using Utilities;
    using Ixnedex.Host.MessageFramework;

    public sealed class GetOnuGpioDataResponse : PackableBase, IMessageResponse, IHasByteLength, ICloneable, IEquatable<GetOnuGpioDataResponse>
    {
        private MacAddress onu;
        private UInt32 requestPorts;
        private UInt32 reqPortsStatus;

        /// <summary>
        /// Starts with an empty address and zero values, so an instance is valid before any field
        /// is set, as when Send creates one to pass to the OLT call.
        /// </summary>
        public GetOnuGpioDataResponse()
        {
            this.onu = new MacAddress();
            this.requestPorts = 0;
            this.reqPortsStatus = 0;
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
                // Rejecting null keeps Onu always set for Pack, Unpack, Equals, Clone and
                // ToSetRequest.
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

        public UInt32 ReqPortsStatus
        {
            get
            {
                return this.reqPortsStatus;
            }
            set
            {
                this.reqPortsStatus = value;
            }
        }


        /// <summary>
        /// Same ID 93 as GetOnuGpioDataRequest, so both halves of the exchange report one message
        /// number.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 93; } }

        public Boolean Equals(GetOnuGpioDataResponse other)
        {
            if ((Object)other == null)
            {
                return false;
            }

            // ReqPortsStatus also takes part here, so two replies for the same ONU and ports are
            // unequal if their status differs.
            return this.Onu.Equals(other.Onu)
                && this.RequestPorts.Equals(other.RequestPorts)
                && this.ReqPortsStatus.Equals(other.ReqPortsStatus);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
            writer.Write(this.RequestPorts);
            writer.Write(this.ReqPortsStatus);
        }

        public override void Unpack(BinaryReader reader)
        {
            this.Onu.Unpack(reader);
            this.RequestPorts = reader.ReadUInt32();
            // Reads in the order Pack writes: address, RequestPorts, then ReqPortsStatus; swapping
            // the last two reads would silently exchange the values.
            this.ReqPortsStatus = reader.ReadUInt32();
        }

        /// <summary>
        /// The total of 14 must move in step with Pack and Unpack whenever a field is added or
        /// removed.
        /// </summary>
        public Int32 GetByteLength()
        {
            // Onu (6) + RequestPorts (4) + ReqPortsStatus (4)
            return 6 + 4 + 4;
        }

        public GetOnuGpioDataResponse Clone()
        {
            return new GetOnuGpioDataResponse { Onu = this.Onu.Clone(), RequestPorts = this.RequestPorts, ReqPortsStatus = this.ReqPortsStatus };
        }

        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        public SetOnuGpioDataRequest ToSetRequest()
        {
            // Clones the address so the new request doesn't share a MacAddress object with this
            // reply.
            return new SetOnuGpioDataRequest { Onu = this.Onu.Clone(), RequestPorts = this.RequestPorts, ReqPortsStatus = this.ReqPortsStatus };
        }
    }
}
