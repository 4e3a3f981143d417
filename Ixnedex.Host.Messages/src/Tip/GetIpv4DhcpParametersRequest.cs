/*
 * Forms the request side of message 500, which reads the IPv4 DHCP parameters. Packing, unpacking,
 * length and equality all defer to GetIpv4DhcpParametersRequestBase, so no fields are added here.
 * The Send and TrySend overloads pass the request with a new empty GetIpv4DhcpParametersResponse
 * to an OltCommunication and wrap the outcome in a typed SendResult.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetIpv4DhcpParametersRequest : GetIpv4DhcpParametersRequestBase, IMessageRequest, IEquatable<GetIpv4DhcpParametersRequest>
    {
        public GetIpv4DhcpParametersRequest() : base() // Default constructor
        {
        }

        #region implements IMessagePart interface
        /// <summary>
        /// Same ID as GetIpv4DhcpParametersResponse and the descriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 500; } }
        #endregion

        #region Sending methods
        /// <summary>
        /// Only recasts Request and Response to this message's types; unlike the FEC audit result,
        /// it does no check of its own.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult ( OltCommunicationLib.SendMessageResponse result ) : base (result) {}

            public new GetIpv4DhcpParametersRequest Request { get { return (GetIpv4DhcpParametersRequest)base.Request; } }
            public new GetIpv4DhcpParametersResponse Response { get { return (GetIpv4DhcpParametersResponse)base.Response; } }
        }

        /// <summary>
        /// Sends with no timeout argument; the reply lands in the fresh response passed here.
        /// </summary>
        public SendResult TrySend ( OltCommunicationLib.OltCommunication olt )
        {
            return new SendResult(olt.Send(this, new GetIpv4DhcpParametersResponse()));
        }

        /// <summary>
        /// Runs TrySend, then calls ThrowErrorExceptions on the result before returning it.
        /// </summary>
        public SendResult Send ( OltCommunicationLib.OltCommunication olt )
        {
            SendResult r = TrySend (olt);
            r.ThrowErrorExceptions();
            return r;
        }

        /// <summary>
        /// TimeSpan timeout variant of TrySend.
        /// </summary>
        public SendResult TrySend ( OltCommunicationLib.OltCommunication olt, TimeSpan timeout )
        {
            return new SendResult(olt.Send(this, new GetIpv4DhcpParametersResponse(), timeout));
        }

        public SendResult Send ( OltCommunicationLib.OltCommunication olt, TimeSpan timeout )
        {
            SendResult r = TrySend (olt, timeout);
            r.ThrowErrorExceptions();
            return r;
        }

        /// <summary>
        /// Millisecond timeout variant of TrySend.
        /// </summary>
        public SendResult TrySend ( OltCommunicationLib.OltCommunication olt, int timeoutMs )
        {
            return new SendResult(olt.Send(this, new GetIpv4DhcpParametersResponse(), timeoutMs));
        }

        public SendResult Send ( OltCommunicationLib.OltCommunication olt, int timeoutMs )
        {
            SendResult r = TrySend (olt, timeoutMs);
            r.ThrowErrorExceptions();
            return r;
        }

        #endregion
        #region IEquatable<GetIpv4DhcpParametersRequest> Members
        /// <summary>
        /// Checks for null, then defers to the base class comparison.
        /// </summary>
        public bool Equals ( GetIpv4DhcpParametersRequest other )
        {
            if (other == null) return false;

            return base.Equals (other);
        }
        #endregion
        #region IPackable Members
        public override void Pack ( BinaryWriter writer )
        {
            base.Pack (writer);
        }

        public override void Unpack ( BinaryReader reader )
        {
            base.Unpack (reader);
        }
        #endregion
        #region IHasByteLength Members
        /// <summary>
        /// Length comes entirely from the base class.
        /// </summary>
        public override int GetByteLength ()
        {
            int len = base.GetByteLength ();

            return len;
        }
        #endregion
        #region ICloneable implementation
        /// <summary>
        /// Returns a fresh default request rather than copying state.
        /// </summary>
        public new GetIpv4DhcpParametersRequest Clone ()
        {
            var newMessage = new GetIpv4DhcpParametersRequest();
            return newMessage;
        }

        object ICloneable.Clone ()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Returns a new default SetIpv4DhcpParametersResponse with nothing carried over; the
        /// descriptor's request converter calls this.
        /// </summary>
        public SetIpv4DhcpParametersResponse ToSetResponse ()
        {
            var newMessage = new SetIpv4DhcpParametersResponse();
            return newMessage;
        }
    }
}
