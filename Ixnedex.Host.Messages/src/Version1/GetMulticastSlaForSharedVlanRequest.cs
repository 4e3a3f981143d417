/*
 * Builds and sends the Get Multicast SLA (for Shared VLAN) request, which names the queue to read
 * through Target and declares no fields of its own. Its base is
 * SetMulticastSlaForSharedVlanResponseBase, and ToSetResponse copies Target into a
 * SetMulticastSlaForSharedVlanResponse. TrySend passes the request and an empty
 * GetMulticastSlaForSharedVlanResponse to OltCommunication.Send and wraps the outcome in
 * SendResult, which throws when a successful reply carries a different Target. Send also raises
 * any error exceptions carried by the result.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.IO;
    using OltCommunicationLib;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    public class GetMulticastSlaForSharedVlanRequest : SetMulticastSlaForSharedVlanResponseBase, IMessageRequest, IEquatable<GetMulticastSlaForSharedVlanRequest>
    {
        public GetMulticastSlaForSharedVlanRequest() : base() {}

        /// <summary>
        /// Runs the default constructor first, then assigns Target through its property.
        /// </summary>
        public GetMulticastSlaForSharedVlanRequest(OltQueueLabel target) : this()
        {
            this.Target = target;
        }

        #region IMessagePart methods

        UInt16 IMessagePart.MessageID
        {
            // 0x78 is 120, the number the descriptor registers, and the response reports the same
            // value.
            get { return 0x78; }
        }

        #endregion

        #region CommunicationExtension methods

        /// <summary>
        /// There is no ThrowErrorExceptions call here, but a Target mismatch still throws from the
        /// SendResult constructor.
        /// </summary>
        public GetMulticastSlaForSharedVlanRequest.SendResult TrySend(OltCommunication olt)
        {
            return new GetMulticastSlaForSharedVlanRequest.SendResult(olt.Send(this, new GetMulticastSlaForSharedVlanResponse()));
        }

        /// <summary>
        /// TrySend plus ThrowErrorExceptions. The overloads below repeat this pair with either a
        /// TimeSpan or a millisecond timeout.
        /// </summary>
        public GetMulticastSlaForSharedVlanRequest.SendResult Send(OltCommunication olt)
        {
            GetMulticastSlaForSharedVlanRequest.SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetMulticastSlaForSharedVlanRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new GetMulticastSlaForSharedVlanRequest.SendResult(olt.Send(this, new GetMulticastSlaForSharedVlanResponse(), timeout));
        }

        public GetMulticastSlaForSharedVlanRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            GetMulticastSlaForSharedVlanRequest.SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetMulticastSlaForSharedVlanRequest.SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new GetMulticastSlaForSharedVlanRequest.SendResult(olt.Send(this, new GetMulticastSlaForSharedVlanResponse(), timeoutMs));
        }

        public GetMulticastSlaForSharedVlanRequest.SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            GetMulticastSlaForSharedVlanRequest.SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region IEquatable Members

        /// <summary>
        /// A null argument gives false. Otherwise the base decides, as this class adds no fields.
        /// </summary>
        public bool Equals(GetMulticastSlaForSharedVlanRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        #endregion

        #region Data Serialization Methods

        /// <summary>
        /// Wire format, field order and length all come from the base.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        public override int GetByteLength()
        {
            Int32 byteLength = base.GetByteLength();
            return byteLength;
        }

        #endregion

        #region IRequest methods

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Builds a new instance and copies only Target, through Target.Clone().
        /// </summary>
        public new GetMulticastSlaForSharedVlanRequest Clone()
        {
            GetMulticastSlaForSharedVlanRequest clone = new GetMulticastSlaForSharedVlanRequest();
            clone.Target = this.Target.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion ICloneable Members

        /// <summary>
        /// Unlike the key exchange request, this is not marked new. The Set response gets Target
        /// from Target.Clone(), and nothing else is assigned.
        /// </summary>
        public SetMulticastSlaForSharedVlanResponse ToSetResponse()
        {
            SetMulticastSlaForSharedVlanResponse result = new SetMulticastSlaForSharedVlanResponse();

            result.Target = this.Target.Clone();

            return result;
        }
        #region SendResult Class

        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Checks the ID only when IsSuccess is true. A mismatched Target throws
            /// IDFieldMismatchException during construction, and the message shows both values.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base (result)
            {
                if (this.IsSuccess &&
                    !this.Request.Target.Equals(this.Response.Target))
                {
                    throw new IDFieldMismatchException(String.Format(
                        "ID field mismatch! Target value was {0}, is now {1}",
                        this.Request.Target,
                        this.Response.Target));;
                }
            }

            /// <summary>
            /// Casting narrows the base properties, so a base object of another type would throw
            /// InvalidCastException.
            /// </summary>
            public new GetMulticastSlaForSharedVlanRequest Request
            {
                get { return (GetMulticastSlaForSharedVlanRequest)base.Request; }
            }

            public new GetMulticastSlaForSharedVlanResponse Response
            {
                get { return (GetMulticastSlaForSharedVlanResponse)base.Response; }
            }
        }
        #endregion SendResult Class
    }
}
