/*
 * Models the exchange that asks the OLT to allow user traffic for one ONU, keyed by its MAC
 * address, with message ID 0x0092. Callers build an EnableOnuUserTrafficRequest and call Send,
 * which has OltCommunication fill a new EnableOnuUserTrafficResponse. Send returns a SendResult,
 * which throws when the reply's OnuMac differs from the request's. Both classes serialize only the
 * MAC and keep OnuMac non-null.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using Utilities;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Request to allow user traffic for an ONU
    /// </summary>
    [Serializable]
    public sealed class EnableOnuUserTrafficRequest : PackableBase, IMessageRequest, IEquatable<EnableOnuUserTrafficRequest>
    {
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Validation applies only to successful sends. For example, a request for MAC A
                // answered with MAC B throws IDFieldMismatchException naming both values.
                if (IsSuccess)
                {
                    if (!Request.OnuMac.Equals(Response.OnuMac))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", Request.OnuMac, Response.OnuMac));
                }
            }

            /// <summary>
            /// These are typed views over the base result; the casts rely on Send pairing this
            /// request with an EnableOnuUserTrafficResponse.
            /// </summary>
            public new EnableOnuUserTrafficRequest Request { get { return (EnableOnuUserTrafficRequest)base.Request; } }

            public new EnableOnuUserTrafficResponse Response { get { return (EnableOnuUserTrafficResponse)base.Response; } }
        }

        private MacAddress onuMac;


        /// <summary>
        /// Default constructor.
        /// </summary>
        public EnableOnuUserTrafficRequest()
        {
            // A fresh MacAddress means a default-constructed request can be packed and compared
            // without null checks.
            onuMac = new MacAddress();
        }

        /// <summary>
        /// Create a new EnableOnuUserTrafficRequest with the provided field values.
        /// </summary>
        public EnableOnuUserTrafficRequest(MacAddress onuMac) : this()
        {
            // Goes through the property, so a null argument throws ArgumentNullException after the
            // default constructor has run.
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
                // Null is refused so that Equals, Pack, Unpack and Clone can dereference OnuMac
                // directly.
                if (value == null)
                    throw new ArgumentNullException();
                onuMac = value;
            }
        }

        UInt16 IMessagePart.MessageID { get { return 0x0092; } }

        /// <summary>
        /// The three overloads differ only in how the timeout reaches OltCommunication.Send: none,
        /// a TimeSpan, or milliseconds. Each wraps the result in SendResult, which can throw on a
        /// MAC mismatch.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new EnableOnuUserTrafficResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new EnableOnuUserTrafficResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new EnableOnuUserTrafficResponse(), timeoutMs));
        }

        public bool Equals(EnableOnuUserTrafficRequest other)
        {
            if (other == null) return false;
            // Two requests are equal exactly when their MACs are equal, since the MAC is the only
            // field.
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
            // The total is 0 + 6 = 6 bytes for the lone MAC field. Keep this in step with what
            // Pack writes.
            totalLength += 6;
            return totalLength;
        }

        public EnableOnuUserTrafficRequest Clone()
        {
            EnableOnuUserTrafficRequest clone = new EnableOnuUserTrafficRequest();
            // The clone receives OnuMac.Clone() rather than this request's MacAddress reference.
            clone.OnuMac = OnuMac.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    /// This reply echoes the ONU MAC, which SendResult compares with the request's. Its message ID
    /// and 6-byte layout match the request.
    /// </summary>
    [Serializable]
    public sealed class EnableOnuUserTrafficResponse : PackableBase, IMessageResponse, IEquatable<EnableOnuUserTrafficResponse>
    {
        //Private member variables
        private MacAddress onuMac;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public EnableOnuUserTrafficResponse()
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

        UInt16 IMessagePart.MessageID { get { return 0x0092; } }

        public bool Equals(EnableOnuUserTrafficResponse other)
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

        public EnableOnuUserTrafficResponse Clone()
        {
            EnableOnuUserTrafficResponse clone = new EnableOnuUserTrafficResponse();
            clone.OnuMac = OnuMac.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
