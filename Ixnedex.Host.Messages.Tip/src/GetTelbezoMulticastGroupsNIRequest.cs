/*
 * Defines the request half of message 323, which asks for the multicast groups of one ONU by its
 * MAC address; the only payload is TargetOnu, packed as a fixed 6-byte field. Each Send overload
 * hands this request and a new, empty GetTelbezoMulticastGroupsNIResponse to OltCommunication.Send
 * and wraps the outcome in SendResult. On success, the SendResult constructor compares the
 * TargetOnu of request and response and throws IDFieldMismatchException when they differ. So a
 * successful result that reaches the caller always carries matching addresses.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetTelbezoMulticastGroupsNIRequest :
        PackableBase,
        IMessageRequest,
        IMessagePart,
        IBytePackable,
        IPackable,
        IHasByteLength,
        ICloneable,
        IEquatable<GetTelbezoMulticastGroupsNIRequest>
    {
        /// <summary>
        /// Backing field; it is never null after construction, because every assignment goes
        /// through the TargetOnu setter.
        /// </summary>
        private MacAddress targetOnu;

        /// <summary>
        /// MAC address of the ONU the request is routed to.
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                // Rejecting null lets Pack, Unpack, Equals and Clone dereference TargetOnu without
                // checks.
                if (value == null) throw new ArgumentNullException();
                targetOnu = value;
            }
        }

        /// <summary>
        /// Starts with a default MacAddress, so an instance created for Unpack already has an
        /// object to read the address into.
        /// </summary>
        public GetTelbezoMulticastGroupsNIRequest()
        {
            TargetOnu = new MacAddress();
        }

        /// <summary>
        /// Chains to the default constructor first, then replaces the address; passing null throws
        /// ArgumentNullException from the setter.
        /// </summary>
        public GetTelbezoMulticastGroupsNIRequest(MacAddress targetOnu)
            : this()
        {
            TargetOnu = targetOnu;
        }

        #region Proper implementation of IMessagePart

        /// <summary />
        /// <see cref="IMessagePart">
        ushort IMessagePart.MessageID { get { return 323; } }

        #endregion

        #region Proper implementation of IMessageRequest

        /// <summary>
        /// Typed wrapper around the framework's send result for this message, exposing Request and
        /// Response as the concrete message types.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Because of the &&, Response is only read when the exchange succeeded; a success
                // whose reply names a different ONU than the request becomes an exception instead
                // of a result.
                if (IsSuccess && !Request.TargetOnu.Equals(Response.TargetOnu))
                {
                        throw new IDFieldMismatchException(
                                string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}",
                                              Request.TargetOnu, Response.TargetOnu));
                }
            }

            /// <summary />
            /// <see cref="SendMessageResponse.Request" />
            new public GetTelbezoMulticastGroupsNIRequest Request
            {
                // Casts the stored request to this message type; a stored object of another type
                // makes the cast throw InvalidCastException.
                get { return (GetTelbezoMulticastGroupsNIRequest)base.Request; }
            }

            /// <summary />
            /// <see cref="SendMessageResponse.Response" />
            new public GetTelbezoMulticastGroupsNIResponse Response
            {
                get { return (GetTelbezoMulticastGroupsNIResponse)base.Response; }
            }
        }

        /// <summary />
        /// <see cref="IMessageRequest">
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is created on every call. The SendResult constructor runs as
            // soon as olt.Send returns and may throw on a TargetOnu mismatch.
            return new SendResult(olt.Send(this, new GetTelbezoMulticastGroupsNIResponse()));
        }

        /// <summary />
        /// <see cref="IMessageRequest">
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the parameterless overload, but forwards a TimeSpan timeout to olt.Send.
            return new SendResult(olt.Send(this, new GetTelbezoMulticastGroupsNIResponse(), timeout));
        }

        /// <summary />
        /// <see cref="IMessageRequest">
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // Timeout given in milliseconds; otherwise identical to the other Send overloads.
            return new SendResult(olt.Send(this, new GetTelbezoMulticastGroupsNIResponse(), timeoutMs));
        }

        #endregion

        #region Standard Message Part Overrides

        /// <summary />
        /// <see cref="IEquatable{GetTelbezoMulticastGroupsNIRequest}">
        public bool Equals(GetTelbezoMulticastGroupsNIRequest other)
        {
            if (ReferenceEquals(other, null)) return false;
            // Equality is decided by TargetOnu alone, since it is the only field the message
            // carries.
            return TargetOnu.Equals(other.TargetOnu);
        }

        /// <summary />
        /// <see cref="PackableBase.Pack" />
        public override void Pack(BinaryWriter writer)
        {
            // The packed message is exactly the address, with nothing before or after it.
            TargetOnu.Pack(writer);
        }

        /// <summary />
        /// <see cref="PackableBase.Unpack" />
        public override void Unpack(BinaryReader reader)
        {
            // Reads into the existing TargetOnu object rather than replacing it, which relies on
            // the constructor having created one.
            TargetOnu.Unpack(reader);
        }

        /// <summary />
        /// <see cref="IHasByteLength.GetByteLength" />
        public int GetByteLength()
        {
            int result = 0;
            // Six bytes, the size of a MAC address; this must agree with what TargetOnu.Pack
            // writes, or the reported length will disagree with the packed bytes.
            result += 6; // TargetOnu
            return result;
        }

        /// <summary />
        /// <see cref="ICloneable.Clone" />
        public GetTelbezoMulticastGroupsNIRequest Clone()
        {
            GetTelbezoMulticastGroupsNIRequest result = new GetTelbezoMulticastGroupsNIRequest();
            // The copy is given TargetOnu.Clone() instead of this instance's own MacAddress
            // reference.
            result.TargetOnu = TargetOnu.Clone();
            return result;
        }

        /// <summary>
        /// Explicit ICloneable member that forwards to the typed Clone, so both paths give the same
        /// result.
        /// </summary>
        object ICloneable.Clone() { return Clone(); }

        #endregion
    }
}
