/*
 * Models the exchange that asks the OLT to stop user traffic for one ONU, identified only by its
 * MAC address. A caller builds a DisableOnuUserTrafficRequest and calls a Send overload. The reply
 * from OltCommunication is wrapped in a SendResult, which exposes a typed Request and Response and
 * throws if the echoed OnuMac differs from the one sent. Request and response both report message
 * ID 0x0093, pack just the MAC, and keep OnuMac non-null from construction on.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using Utilities;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Request to stop user traffic from an ONU
    /// </summary>
    [Serializable]
    public sealed class DisableOnuUserTrafficRequest : PackableBase, IMessageRequest, IEquatable<DisableOnuUserTrafficRequest>
    {
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A failed send is passed through unchecked; only a successful reply is compared.
                // If the request held MAC A and the reply came back with B, construction throws
                // IDFieldMismatchException with the text "OnuMac value was A, is now B".
                if (IsSuccess)
                {
                    if (!Request.OnuMac.Equals(Response.OnuMac))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", Request.OnuMac, Response.OnuMac));
                }
            }

            /// <summary>
            /// These casts hold because each Send overload pairs this request with a new
            /// DisableOnuUserTrafficResponse.
            /// </summary>
            public new DisableOnuUserTrafficRequest Request { get { return (DisableOnuUserTrafficRequest)base.Request; } }

            public new DisableOnuUserTrafficResponse Response { get { return (DisableOnuUserTrafficResponse)base.Response; } }
        }

        private MacAddress onuMac;


        /// <summary>
        /// Default constructor.
        /// </summary>
        public DisableOnuUserTrafficRequest()
        {
            // Starting with an empty MacAddress keeps OnuMac non-null, which Equals, Pack, Unpack
            // and Clone use without checking.
            onuMac = new MacAddress();
        }

        /// <summary>
        /// Create a new DisableOnuUserTrafficRequest with the provided field values.
        /// </summary>
        public DisableOnuUserTrafficRequest(MacAddress onuMac) : this()
        {
            OnuMac = onuMac;
        }

        /// <summary>
        /// ONU to affect
        /// </summary>
        public MacAddress OnuMac
        {
            get { return onuMac; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                onuMac = value;
            }
        }

        UInt16 IMessagePart.MessageID { get { return 0x0093; } }

        /// <summary>
        /// Each overload hands OltCommunication a fresh, empty response to fill and wraps the
        /// outcome in SendResult, so a MAC mismatch surfaces as an exception from Send. The
        /// overloads differ only in the timeout they pass through.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DisableOnuUserTrafficResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DisableOnuUserTrafficResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DisableOnuUserTrafficResponse(), timeoutMs));
        }

        public bool Equals(DisableOnuUserTrafficRequest other)
        {
            if (other == null) return false;
            return OnuMac.Equals(other.OnuMac);
        }

        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Reads into the MacAddress already held rather than replacing it.
            OnuMac.Unpack(reader);
        }

        public int GetByteLength()
        {
            Int32 totalLength = 0;
            // The only field is the 6-byte MAC, so the result is 0 + 6 = 6. This sum must change
            // if Pack writes more.
            totalLength += 6;
            return totalLength;
        }

        public DisableOnuUserTrafficRequest Clone()
        {
            DisableOnuUserTrafficRequest clone = new DisableOnuUserTrafficRequest();
            // Assigns OnuMac.Clone() instead of sharing this instance's MacAddress reference.
            clone.OnuMac = OnuMac.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    /// The reply half of the exchange has the same message ID and 6-byte MAC layout as the request.
    /// Its echoed OnuMac is the value SendResult checks.
    /// </summary>
    [Serializable]
    public sealed class DisableOnuUserTrafficResponse : PackableBase, IMessageResponse, IEquatable<DisableOnuUserTrafficResponse>
    {
        //Private member variables
        private MacAddress onuMac;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DisableOnuUserTrafficResponse()
        {
            onuMac = new MacAddress();
        }

        public MacAddress OnuMac
        {
            get { return onuMac; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                onuMac = value;
            }
        }

        UInt16 IMessagePart.MessageID { get { return 0x0093; } }

        public bool Equals(DisableOnuUserTrafficResponse other)
        {
            if (other == null) return false;
            return OnuMac.Equals(other.OnuMac);
        }

        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            OnuMac.Unpack(reader);
        }

        public int GetByteLength()
        {
            Int32 totalLength = 0;
            totalLength += 6;
            return totalLength;
        }

        public DisableOnuUserTrafficResponse Clone()
        {
            DisableOnuUserTrafficResponse clone = new DisableOnuUserTrafficResponse();
            clone.OnuMac = OnuMac.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
