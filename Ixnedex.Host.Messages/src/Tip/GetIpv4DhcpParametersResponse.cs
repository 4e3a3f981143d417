/*
 * Holds the reply to message 500; its five DHCP parameters and their wire layout come from
 * GetIpv4DhcpParametersResponseBase. Clone and ToSetRequest copy those five values, so a value
 * read from the device can be turned straight into a Set request.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetIpv4DhcpParametersResponse : GetIpv4DhcpParametersResponseBase, IMessageResponse, IEquatable<GetIpv4DhcpParametersResponse>
    {
        public GetIpv4DhcpParametersResponse() : base() // Default constructor
        {
        }

        #region implements IMessagePart interface
        /// <summary>
        /// Matches the request's ID so the two pair up.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 500; } }
        #endregion

        #region Equality operators
        /// <summary>
        /// Checks for null, then defers to the base class comparison.
        /// </summary>
        public bool Equals ( GetIpv4DhcpParametersResponse other )
		{
            if(other == null) return false;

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
        public override int GetByteLength ()
        {
            int len = base.GetByteLength ();

            return len;
        }
        #endregion
        #region ICloneable implementation
        /// <summary>
        /// Copies all five parameters through the properties; a new field added to the base must be
        /// added here and in ToSetRequest too.
        /// </summary>
        public new GetIpv4DhcpParametersResponse Clone ()
        {
            var newMessage = new GetIpv4DhcpParametersResponse();
            newMessage.ModeBits = ModeBits;
            newMessage.MaxLearnedClients = MaxLearnedClients;
            newMessage.TimerUpdateInterval = TimerUpdateInterval;
            newMessage.ServerResponseTimeout = ServerResponseTimeout;
            newMessage.MaxLeaseTime = MaxLeaseTime;
            return newMessage;
        }

        object ICloneable.Clone ()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Produces a Set request carrying the same five values, which the descriptor's response
        /// converter uses.
        /// </summary>
        public SetIpv4DhcpParametersRequest ToSetRequest ()
        {
            var newMessage = new SetIpv4DhcpParametersRequest();
            newMessage.ModeBits = ModeBits;
            newMessage.MaxLearnedClients = MaxLearnedClients;
            newMessage.TimerUpdateInterval = TimerUpdateInterval;
            newMessage.ServerResponseTimeout = ServerResponseTimeout;
            newMessage.MaxLeaseTime = MaxLeaseTime;
            return newMessage;
        }
    }
}
