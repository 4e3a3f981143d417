using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    #region // 
    // GetOltIPMulticastDomainBandwidthInUse Request // 
    // Get OLT IP Multicast Domain Bandwidth In Use // 
    // This message is a 'Request' message with
    // No fields.
    #endregion

    public class GetOltIPMulticastDomainBandwidthInUseRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOltIPMulticastDomainBandwidthInUseRequest>
    {
        /// <summary>
        /// Request with no fields: it packs to zero bytes and every instance is equal to every
        /// other.
        /// </summary>
        public GetOltIPMulticastDomainBandwidthInUseRequest()
        {
        }

        /// <summary>
        /// Must match the ID 346 used by the response and the descriptor so the reply is paired
        /// with this request.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 346; } }

        /// <summary>
        /// Sends this <see cref="GetOltIPMulticastDomainBandwidthInUseRequest"/> using the <see cref="OltCommunication"/> passed in
        /// and returns a <see cref="GetOltIPMulticastDomainBandwidthInUseRequest.SendResult"/> containing the request, the response and the status.  If the send request failed to
        /// obtain a response, <see cref="GetOltIPMulticastDomainBandwidthInUseRequest.SendResult"/>.<see cref="SendMessageResponse.Response"/> will be null.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to send this <see cref="GetOltIPMulticastDomainBandwidthInUseRequest"/> over.</param>
        /// <returns>A <see cref="GetOltIPMulticastDomainBandwidthInUseRequest.SendResult"/>.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed for the reply to be unpacked into.
            return new SendResult(olt.Send(this, new GetOltIPMulticastDomainBandwidthInUseResponse()));
        }

        /// <summary>
        /// Sends this <see cref="GetOltIPMulticastDomainBandwidthInUseRequest"/> using the <see cref="OltCommunication"/> passed in
        /// and returns the <see cref="GetOltIPMulticastDomainBandwidthInUseResponse"/>.  If the send request failed to
        /// obtain a response, an exception will be thrown.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to send this <see cref="GetOltIPMulticastDomainBandwidthInUseRequest"/> over.</param>
        /// <returns>A <see cref="GetOltIPMulticastDomainBandwidthInUseRequest.SendResult"/>.</returns>
        public SendResult Send(OltCommunication olt)
        {
            var result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same as TrySend, with a TimeSpan timeout passed on to the send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltIPMulticastDomainBandwidthInUseResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same as TrySend, with a timeout given in milliseconds passed on to the send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltIPMulticastDomainBandwidthInUseResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(GetOltIPMulticastDomainBandwidthInUseRequest other)
        {
            // With no fields, any request that is not null is equal to this one.
            if ((object)other == null) return false;
            return true;
        }

        /// <summary>
        /// Writes nothing, to match the byte length of zero.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        public virtual int GetByteLength()
        {
            int length = 0;
            return length;
        }

        public GetOltIPMulticastDomainBandwidthInUseRequest Clone()
        {
            var result = new GetOltIPMulticastDomainBandwidthInUseRequest();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Stores a <see cref="GetOltIPMulticastDomainBandwidthInUseRequest"/> sent to a <see cref="OltCommunication"/>, and a <see cref="GetOltIPMulticastDomainBandwidthInUseResponse"/> received from the <see cref="OltCommunication"/>.  This 
        /// object also includes the status of the transaction and any exceptions encountered.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Wraps an existing result so that Request and Response come back as the typed message
            /// classes.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result) { }

            /// <summary>
            /// The actual outgoing message that was sent over the <see cref="OltCommunication"/>
            /// </summary>
            public new GetOltIPMulticastDomainBandwidthInUseRequest Request
            {
                get { return (GetOltIPMulticastDomainBandwidthInUseRequest)base.Request; }
            }

            /// <summary>
            /// The actual incoming message that was received over the <see cref="OltCommunication"/>.  Will be null if
            /// the send request failed to receive a response.
            /// </summary>
            public new GetOltIPMulticastDomainBandwidthInUseResponse Response
            {
                get { return (GetOltIPMulticastDomainBandwidthInUseResponse)base.Response; }
            }
        }
    }
}
