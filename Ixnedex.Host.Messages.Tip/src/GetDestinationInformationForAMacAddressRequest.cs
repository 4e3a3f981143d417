/*
 * Holds the request side of message 530, which is a single MAC address. Pack and Unpack hand off
 * to the MacAddress's own Pack and Unpack, so the wire form is just the MAC. Send gives the
 * request and a new empty response to the OLT connection and wraps the outcome in SendResult. On
 * success, SendResult throws IDFieldMismatchException if the reply's Mac differs from the one
 * sent.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetDestinationInformationForAMacAddressRequest : PackableBase, IMessageRequest, IEquatable<GetDestinationInformationForAMacAddressRequest>
    {
        private MacAddress mac;

        public GetDestinationInformationForAMacAddressRequest()
        {
            // Mac is never null: the constructor fills it and the setter rejects null. Pack,
            // Unpack and Equals can therefore call into it without checking.
            this.mac = new MacAddress();
        }

        public GetDestinationInformationForAMacAddressRequest(MacAddress mac)
            : this()
        {
            // The setter stores the given object itself, so a later Unpack on this request writes
            // into that same MacAddress.
            this.Mac = mac;
        }
        
        public MacAddress Mac
        {
            get
            {
                return mac;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                mac = value;
            }
        }

        UInt16 IMessagePart.MessageID { get { return 530; } }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetDestinationInformationForAMacAddressResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetDestinationInformationForAMacAddressResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetDestinationInformationForAMacAddressResponse(), (Int32)timeoutMs));
        }

        #region Packing

        public Boolean Equals(GetDestinationInformationForAMacAddressRequest other)
        {
            if (((Object)other) == null)
            {
                return false;
            }
            // Equality depends only on Mac, compared with MacAddress.Equals.
            return this.Mac.Equals(other.Mac);
        }

        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if (base.IsSuccess)
                {
                    if (!this.Request.Mac.Equals(this.Response.Mac))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Mac value was {0}, is now {1}", this.Request.Mac, this.Response.Mac));
                    }

                }
            }

            public new GetDestinationInformationForAMacAddressRequest Request
            {
                get
                {
                    return (GetDestinationInformationForAMacAddressRequest)base.Request;
                }
            }

            public new GetDestinationInformationForAMacAddressResponse Response
            {
                get
                {
                    return (GetDestinationInformationForAMacAddressResponse)base.Response;
                }
            }
        
        }
		public override void Pack(BinaryWriter writer)
		{
			Mac.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Reads into the MacAddress already held instead of making a new one, so every holder
			// of that object sees the new value.
			Mac.Unpack(reader);
		}
        #endregion

        #region ByteLength

        public Int32 GetByteLength()
        {
            Int32 retVal = 0;
            // 6 bytes for the MAC, the same per-MAC size used for the list in message 529.
            retVal += 6;
            return retVal;
        }

        #endregion

        #region Cloning

        public GetDestinationInformationForAMacAddressRequest Clone()
        {
            GetDestinationInformationForAMacAddressRequest retVal = new GetDestinationInformationForAMacAddressRequest();
            retVal.Mac = this.Mac.Clone();
            return retVal;
        }
        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
