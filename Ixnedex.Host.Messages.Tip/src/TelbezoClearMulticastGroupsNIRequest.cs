/*
 * Defines the request of message 322, which carries only the MAC address of one ONU, packed as six
 * bytes. Send hands the request plus a new TelbezoClearMulticastGroupsNIResponse to
 * OltCommunication.Send, and the nested SendResult then checks the reply. On success, the reply's
 * TargetOnu must equal the request's, or IDFieldMismatchException is thrown out of Send. Equals,
 * Clone and the packing methods all work on that single address.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class TelbezoClearMulticastGroupsNIRequest :
        PackableBase,
        IMessageRequest,
        IMessagePart,
        IBytePackable,
        IPackable,
        IHasByteLength,
        ICloneable,
        IEquatable<TelbezoClearMulticastGroupsNIRequest>
    {
        /// <summary>
        /// Holds the address; the setter keeps it non-null from construction onward.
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
                // Null is refused so Pack, Unpack and Clone can use the address unguarded.
                if (value == null) throw new ArgumentNullException();
                targetOnu = value;
            }
        }

        public TelbezoClearMulticastGroupsNIRequest()
        {
            // A blank address gives Unpack an object to fill in place.
            TargetOnu = new MacAddress();
        }

        public TelbezoClearMulticastGroupsNIRequest(MacAddress targetOnu)
            : this()
        {
            // Runs after the default constructor and replaces its blank address; null throws from
            // the setter.
            TargetOnu = targetOnu;
        }

        #region Proper implementation of IMessagePart

        /// <summary />
        /// <see cref="IMessagePart">
        ushort IMessagePart.MessageID { get { return 322; } }

        #endregion

        #region Proper implementation of IMessageRequest

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Short-circuit evaluation means Response is read only once IsSuccess is true; a
                // successful reply naming another ONU becomes an exception.
                if (IsSuccess && !Request.TargetOnu.Equals(Response.TargetOnu))
                {
                        throw new IDFieldMismatchException(
                                string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}",
                                              Request.TargetOnu, Response.TargetOnu));
                }
            }

            /// <summary />
            /// <see cref="SendMessageResponse.Request" />
            new public TelbezoClearMulticastGroupsNIRequest Request
            {
                // Casts the stored request to this message type.
                get { return (TelbezoClearMulticastGroupsNIRequest)base.Request; }
            }

            /// <summary />
            /// <see cref="SendMessageResponse.Response" />
            new public TelbezoClearMulticastGroupsNIResponse Response
            {
                // Casts the stored reply; each Send overload passes a
                // TelbezoClearMulticastGroupsNIResponse to olt.Send.
                get { return (TelbezoClearMulticastGroupsNIResponse)base.Response; }
            }
        }

        /// <summary />
        /// <see cref="IMessageRequest">
        public SendResult Send(OltCommunication olt)
        {
            // A new response object is made per call; the mismatch check in SendResult runs as
            // soon as olt.Send returns.
            return new SendResult(olt.Send(this, new TelbezoClearMulticastGroupsNIResponse()));
        }

        /// <summary />
        /// <see cref="IMessageRequest">
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Forwards the TimeSpan timeout; otherwise the same as Send(olt).
            return new SendResult(olt.Send(this, new TelbezoClearMulticastGroupsNIResponse(), timeout));
        }

        /// <summary />
        /// <see cref="IMessageRequest">
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // Millisecond form of the timeout overload.
            return new SendResult(olt.Send(this, new TelbezoClearMulticastGroupsNIResponse(), timeoutMs));
        }

        #endregion

        #region Standard Message Part Overrides

        /// <summary />
        /// <see cref="IEquatable{TelbezoClearMulticastGroupsNIRequest}">
        public bool Equals(TelbezoClearMulticastGroupsNIRequest other)
        {
            if (ReferenceEquals(other, null)) return false;
            // Only TargetOnu is compared, because it is the message's sole field.
            return TargetOnu.Equals(other.TargetOnu);
        }

        /// <summary />
        /// <see cref="PackableBase.Pack" />
        public override void Pack(BinaryWriter writer)
        {
            // The packed message is the address and nothing else.
            TargetOnu.Pack(writer);
        }

        /// <summary />
        /// <see cref="PackableBase.Unpack" />
        public override void Unpack(BinaryReader reader)
        {
            // Fills the existing address object in place instead of creating one.
            TargetOnu.Unpack(reader);
        }

        /// <summary />
        /// <see cref="IHasByteLength.GetByteLength" />
        public int GetByteLength()
        {
            int result = 0;
            // A fixed six bytes for the address, matching what Pack writes.
            result += 6; // TargetOnu
            return result;
        }

        /// <summary />
        /// <see cref="ICloneable.Clone" />
        public TelbezoClearMulticastGroupsNIRequest Clone()
        {
            TelbezoClearMulticastGroupsNIRequest result = new TelbezoClearMulticastGroupsNIRequest();
            // Gives the copy a cloned address instead of this object's own reference.
            result.TargetOnu = TargetOnu.Clone();
            return result;
        }

        object ICloneable.Clone() { return Clone(); }

        #endregion
    }
}
