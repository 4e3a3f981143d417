/*
 * Builds the request that asks the OLT for one ONU's IGMP VLAN provisioning, keyed only by the
 * ONU's MAC address. Each Send overload passes an empty GetOnuIgmpVlanProvisioningResponse for the
 * reply and wraps the result in SendResult. On success, SendResult throws if the reply names a
 * different ONU, so a successful result always refers to the ONU that was asked about. Pack,
 * Unpack and GetByteLength agree on a six-byte body holding just that address.
 */
using OltCommunicationLib;
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetOnuIgmpVlanProvisioningRequest : PackableBase, IMessageRequest,
        IEquatable<GetOnuIgmpVlanProvisioningRequest>
    {
        /// <summary>
        /// Never null: the constructor seeds an empty address and the Onu setter refuses null, so
        /// Pack, Equals and Clone dereference it without checks.
        /// </summary>
        private MacAddress onu;

        public GetOnuIgmpVlanProvisioningRequest()
        {
            this.onu = new MacAddress();
        }

        /// <summary>
        /// Chains to the parameterless constructor, then goes through the Onu setter, so passing
        /// null throws ArgumentNullException.
        /// </summary>
        public GetOnuIgmpVlanProvisioningRequest(Utilities.MacAddress onu) : this()
        {
            this.Onu = onu;
        }

        public Utilities.MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else
                {
                    this.onu = value;
                }
            }
        }

        /// <summary>
        /// Shares ID 211 with GetOnuIgmpVlanProvisioningResponse.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 211; }
        }

        /// <summary>
        /// The three overloads differ only in how the timeout is given; the ONU check happens in
        /// the SendResult constructor, not here.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOnuIgmpVlanProvisioningResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuIgmpVlanProvisioningResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuIgmpVlanProvisioningResponse(), timeoutMs));
        }

        /// <summary>
        /// Equality rests on the ONU address alone, since it is the only field.
        /// </summary>
        public Boolean Equals(GetOnuIgmpVlanProvisioningRequest other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                return
                    this.Onu.Equals(other.Onu);
            }
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Onu value already known to be byte-aligned
            this.Onu.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Onu value already known to be byte-aligned
            this.Onu.Unpack(reader);
        }

        /// <summary>
        /// Fixed at 6, the byte count this message assigns to the MAC address that Pack writes.
        /// </summary>
        public Int32 GetByteLength()
        {
            var byteLength = 0;

            // Onu value already known to be byte-aligned
            byteLength += 6;

            return byteLength;
        }

        /// <summary>
        /// The address is copied through its own Clone rather than assigned by reference.
        /// </summary>
        public GetOnuIgmpVlanProvisioningRequest Clone()
        {
            var cloned = new GetOnuIgmpVlanProvisioningRequest();

            cloned.Onu = this.Onu.Clone();

            return cloned;
        }

        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds the Set response for the same ONU, which likewise carries only the address.
        /// </summary>
        public SetOnuIgmpVlanProvisioningResponse ToSetResponse()
        {
            var response = new SetOnuIgmpVlanProvisioningResponse();
            response.Onu = this.Onu.Clone();
            return response;
        }

        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// base(result) runs first, so IsSuccess, Request and Response are already filled in. A
            /// failed send skips the comparison. A successful send whose reply names another ONU
            /// throws IDFieldMismatchException, with both addresses in the message.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (this.IsSuccess
                    && !this.Request.Onu.Equals(this.Response.Onu))
                {
                    throw new IDFieldMismatchException(
                        String.Format("ID field mismatch! Onu value was {0}, is now {1}",
                            this.Request.Onu,
                            this.Response.Onu));
                }
            }

            /// <summary>
            /// Narrows the base Request to this type; the cast relies on the result coming from one
            /// of the Send overloads above.
            /// </summary>
            public new GetOnuIgmpVlanProvisioningRequest Request
            {
                get { return (GetOnuIgmpVlanProvisioningRequest)base.Request; }
            }

            public new GetOnuIgmpVlanProvisioningResponse Response
            {
                get { return (GetOnuIgmpVlanProvisioningResponse)base.Response; }
            }
        }
    }
}
