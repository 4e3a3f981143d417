/*
 * Holds the OLT's reply to message 478; the ten IPv6 DHCP/NDP settings are properties of
 * GetIpv6DhcpNdpParametersResponseBase, and this class adds the message ID, equality, copying and
 * conversion to a Set request. Pack, Unpack and GetByteLength all defer to the base, so the wire
 * layout is defined there. Clone and ToSetRequest copy the same ten properties in the same order,
 * so a property added to the base must be added to both methods and to the descriptor's field
 * lists.
 */
using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This API is used to retrieve the current IPv6 Mode and Configuration settings being used by the ONU for learning from the IPv6 Upstream DHCPv6 /NDP messages.
    /// </summary>
    public class GetIpv6DhcpNdpParametersResponse : GetIpv6DhcpNdpParametersResponseBase, IMessageResponse, IEquatable<GetIpv6DhcpNdpParametersResponse>
    {
        public GetIpv6DhcpNdpParametersResponse()
        {
        }

        /// <summary>
        /// Must match the 478 passed to the base constructor of GetIpv6DhcpNdpParametersDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 478; } }

        #region Packing / Unpacking

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            return base.GetByteLength();
        }

        #endregion
        #region Equality
        /// <summary>
        /// A null argument gives false; otherwise the result comes entirely from base.Equals.
        /// </summary>
        public bool Equals(GetIpv6DhcpNdpParametersResponse other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            return base.Equals(other);
        }

        #endregion
        #region Cloning
        public GetIpv6DhcpNdpParametersResponse Clone()
        {
            GetIpv6DhcpNdpParametersResponse other = new GetIpv6DhcpNdpParametersResponse();
            other.ModeBits = ModeBits;
            other.MaxLearnedClients = MaxLearnedClients;
            other.MaxLearnedAddresses = MaxLearnedAddresses;
            other.MaxAddressesPerClient = MaxAddressesPerClient;
            other.IpHeaderHopCountLimit = IpHeaderHopCountLimit;
            other.DhcpRelayHopCountLimit = DhcpRelayHopCountLimit;
            // The two address properties are copied through their Clone methods instead of by
            // assigning the references held here.
            other.RelayAgentIPv6DA = RelayAgentIPv6DA.Clone();
            other.RelayAgentMacDA = RelayAgentMacDA.Clone();
            other.ServerResponseTimeout = ServerResponseTimeout;
            other.TimerUpdateInterval = TimerUpdateInterval;

            return other;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        /// <summary>
        /// Called by the descriptor's response converter to turn a read configuration into a Set
        /// request, with the addresses copied through Clone just as in Clone above.
        /// </summary>
        public SetIpv6DhcpNdpParametersRequest ToSetRequest()
        {
            SetIpv6DhcpNdpParametersRequest request = new SetIpv6DhcpNdpParametersRequest();
            request.ModeBits = ModeBits;
            request.MaxLearnedClients = MaxLearnedClients;
            request.MaxLearnedAddresses = MaxLearnedAddresses;
            request.MaxAddressesPerClient = MaxAddressesPerClient;
            request.IpHeaderHopCountLimit = IpHeaderHopCountLimit;
            request.DhcpRelayHopCountLimit = DhcpRelayHopCountLimit;
            request.RelayAgentIPv6DA = RelayAgentIPv6DA.Clone();
            request.RelayAgentMacDA = RelayAgentMacDA.Clone();
            request.ServerResponseTimeout = ServerResponseTimeout;
            request.TimerUpdateInterval = TimerUpdateInterval;

            return request;
        }
    }
}
