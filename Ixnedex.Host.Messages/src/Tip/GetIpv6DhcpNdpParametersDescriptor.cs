/*
 * Describes message 478 to the message framework: it pairs the request and response types for
 * reading the IPv6 DHCP/NDP settings, declares converters that turn each of them into its Set
 * counterpart, and exposes ten field descriptors for the response's properties. Each descriptor
 * class below wraps exactly one property of GetIpv6DhcpNdpParametersResponseBase through a
 * GetValue and SetValue pair, so generic framework code can read or write a field without naming
 * the property. The converter arrays and the field lists are built anew on every call, so callers
 * get fresh arrays and fresh descriptor instances each time.
 */
using System.Collections.Generic;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    class GetIpv6DhcpNdpParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 478 passed here must equal the MessageID that both GetIpv6DhcpNdpParametersRequest
        /// and GetIpv6DhcpNdpParametersResponse report through IMessagePart, and Categories.Layer3
        /// places this message among the layer-3 messages.
        /// </summary>
        public GetIpv6DhcpNdpParametersDescriptor()
            :base(typeof(GetIpv6DhcpNdpParametersRequest), 
                typeof(GetIpv6DhcpNdpParametersResponse), 
                478, 
                "GetIpv6DhcpNdpParameters", 
                "Get IPv6 DHCP / NDP Parameters", 
                "Manage OLT IPv6 DHCP/NDP IPv6 configuration", 
                Categories.Layer3)
	    {
	    }

        #region Converters
        /// <summary>
        /// Maps a Get request to a SetIpv6DhcpNdpParametersResponse tagged with
        /// SetIpv6DhcpNdpParameters.MessageID; GetIpv6DhcpNdpParametersRequest.ToSetResponse copies
        /// nothing from the request, so the result is always a new, empty Set response.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetIpv6DhcpNdpParametersRequest, SetIpv6DhcpNdpParametersResponse>("Set IPv6 DHCP / NDP Parameters Response", SetIpv6DhcpNdpParameters.MessageID, ToSetResponse),
                };

            }
        }

        /// <summary>
        /// Maps a Get response to a SetIpv6DhcpNdpParametersRequest that carries the same ten
        /// settings, so a configuration that was read can be turned directly into a request that
        /// writes it back.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetIpv6DhcpNdpParametersResponse, SetIpv6DhcpNdpParametersRequest>("Set IPv6 DHCP / NDP Parameters Request", SetIpv6DhcpNdpParameters.MessageID, ToSetRequest),
                };

            }
        }

        /// <summary>
        /// Static wrappers used as the conversion delegates of the MessageConverter instances
        /// above; each one only forwards to the instance method on the source message, so the
        /// conversion logic lives in the message classes.
        /// </summary>
        private static SetIpv6DhcpNdpParametersResponse ToSetResponse(GetIpv6DhcpNdpParametersRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetIpv6DhcpNdpParametersRequest ToSetRequest(GetIpv6DhcpNdpParametersResponse source)
        {
            return source.ToSetRequest();
        }



        #endregion
        #region FieldDescriptors
        /// <summary>
        /// Lists every field the message exposes, and all ten entries are response-side
        /// descriptors, in the same order in which Clone and ToSetRequest copy the properties.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetIpv6DhcpNdpParameters_Response_ModeBitsFieldDescriptor(),
                new GetIpv6DhcpNdpParameters_Response_MaxLearnedClientsFieldDescriptor(),
                new GetIpv6DhcpNdpParameters_Response_MaxLearnedAddressesFieldDescriptor(),
                new GetIpv6DhcpNdpParameters_Response_MaxAddressesPerClientFieldDescriptor(),
                new GetIpv6DhcpNdpParameters_Response_IpHeaderHopCountLimitFieldDescriptor(),
                new GetIpv6DhcpNdpParameters_Response_DhcpRelayHopCountLimitFieldDescriptor(),
                new GetIpv6DhcpNdpParameters_Response_RelayAgentIPv6DAFieldDescriptor(),
                new GetIpv6DhcpNdpParameters_Response_RelayAgentMacDAFieldDescriptor(),
                new GetIpv6DhcpNdpParameters_Response_ServerResponseTimeoutFieldDescriptor(),
                new GetIpv6DhcpNdpParameters_Response_TimerUpdateIntervalFieldDescriptor(),
            };
        }

        /// <summary>
        /// Must stay identical to GetAllFields: both return the same ten descriptor types in the
        /// same order, so adding a response property means adding its descriptor to both arrays.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetIpv6DhcpNdpParameters_Response_ModeBitsFieldDescriptor(),
                new GetIpv6DhcpNdpParameters_Response_MaxLearnedClientsFieldDescriptor(),
                new GetIpv6DhcpNdpParameters_Response_MaxLearnedAddressesFieldDescriptor(),
                new GetIpv6DhcpNdpParameters_Response_MaxAddressesPerClientFieldDescriptor(),
                new GetIpv6DhcpNdpParameters_Response_IpHeaderHopCountLimitFieldDescriptor(),
                new GetIpv6DhcpNdpParameters_Response_DhcpRelayHopCountLimitFieldDescriptor(),
                new GetIpv6DhcpNdpParameters_Response_RelayAgentIPv6DAFieldDescriptor(),
                new GetIpv6DhcpNdpParameters_Response_RelayAgentMacDAFieldDescriptor(),
                new GetIpv6DhcpNdpParameters_Response_ServerResponseTimeoutFieldDescriptor(),
                new GetIpv6DhcpNdpParameters_Response_TimerUpdateIntervalFieldDescriptor(),
            };
        }
        #endregion
    }
    #region Field descriptors
    /// <summary>
    /// Reads and writes the mode bits as an OltIPv6ModeBits value; SetValue stores whatever it is
    /// given on the parent without any check.
    /// </summary>
    class GetIpv6DhcpNdpParameters_Response_ModeBitsFieldDescriptor : FieldDescriptor<OltIPv6ModeBits, GetIpv6DhcpNdpParametersResponseBase>
    {
        public GetIpv6DhcpNdpParameters_Response_ModeBitsFieldDescriptor() : base("ModeBits", "Mode Bits", "IPv6 mode bits")
		{
		}

        public override OltIPv6ModeBits GetValue(GetIpv6DhcpNdpParametersResponseBase parent)
		{
			return parent.ModeBits;
		}

        public override void SetValue(GetIpv6DhcpNdpParametersResponseBase parent, OltIPv6ModeBits value)
		{
			parent.ModeBits = value;
		}
    }

    /// <summary>
    /// The ushort type bounds this count to 0 through 65535; no range check is made here, and
    /// SetValue assigns straight to the parent.
    /// </summary>
    class GetIpv6DhcpNdpParameters_Response_MaxLearnedClientsFieldDescriptor : FieldDescriptor<ushort, GetIpv6DhcpNdpParametersResponseBase>
    {
        public GetIpv6DhcpNdpParameters_Response_MaxLearnedClientsFieldDescriptor() : base("MaxLearnedClients", "Max Learned Clients", "Maximum number of learned clients")
		{
		}

        public override ushort GetValue(GetIpv6DhcpNdpParametersResponseBase parent)
		{
			return parent.MaxLearnedClients;
		}

        public override void SetValue(GetIpv6DhcpNdpParametersResponseBase parent, ushort value)
		{
			parent.MaxLearnedClients = value;
		}
    }

    /// <summary>
    /// Same ushort range as the learned-clients limit, 0 through 65535, and the value goes straight
    /// onto the parent.
    /// </summary>
    class GetIpv6DhcpNdpParameters_Response_MaxLearnedAddressesFieldDescriptor : FieldDescriptor<ushort, GetIpv6DhcpNdpParametersResponseBase>
    {
        public GetIpv6DhcpNdpParameters_Response_MaxLearnedAddressesFieldDescriptor() : base("MaxLearnedAddresses", "Max Learned Addresses", "Maximum number of learned client IPv6 addresses")
		{
		}

        public override ushort GetValue(GetIpv6DhcpNdpParametersResponseBase parent)
		{
			return parent.MaxLearnedAddresses;
		}

        public override void SetValue(GetIpv6DhcpNdpParametersResponseBase parent, ushort value)
		{
			parent.MaxLearnedAddresses = value;
		}
    }

    /// <summary>
    /// Held as a byte, so at most 255 can be represented; passing 300 would need a cast, which by
    /// default wraps it to 44 (300 minus 256).
    /// </summary>
    class GetIpv6DhcpNdpParameters_Response_MaxAddressesPerClientFieldDescriptor : FieldDescriptor<byte, GetIpv6DhcpNdpParametersResponseBase>
    {
        public GetIpv6DhcpNdpParameters_Response_MaxAddressesPerClientFieldDescriptor() : base("MaxAddressesPerClient", "Max Addresses Per Client", "Maximum number of IPv6 addresses per client")
		{
		}

        public override byte GetValue(GetIpv6DhcpNdpParametersResponseBase parent)
		{
			return parent.MaxAddressesPerClient;
		}

        public override void SetValue(GetIpv6DhcpNdpParametersResponseBase parent, byte value)
		{
			parent.MaxAddressesPerClient = value;
		}
    }

    /// <summary>
    /// A byte limit, 0 through 255, applied as the hop count limit for received relay forward
    /// messages according to its description.
    /// </summary>
    class GetIpv6DhcpNdpParameters_Response_IpHeaderHopCountLimitFieldDescriptor : FieldDescriptor<byte, GetIpv6DhcpNdpParametersResponseBase>
    {
        public GetIpv6DhcpNdpParameters_Response_IpHeaderHopCountLimitFieldDescriptor() : base("IpHeaderHopCountLimit", "IP Header Hop Count Limit", "IP header hop count limit (limit imposed on received relay forward message)")
		{
		}

        public override byte GetValue(GetIpv6DhcpNdpParametersResponseBase parent)
		{
			return parent.IpHeaderHopCountLimit;
		}

        public override void SetValue(GetIpv6DhcpNdpParametersResponseBase parent, byte value)
		{
			parent.IpHeaderHopCountLimit = value;
		}
    }

    /// <summary>
    /// Also a byte, 0 through 255; it is a separate setting from the IP header hop count limit
    /// above, even though both limit hop counts.
    /// </summary>
    class GetIpv6DhcpNdpParameters_Response_DhcpRelayHopCountLimitFieldDescriptor : FieldDescriptor<byte, GetIpv6DhcpNdpParametersResponseBase>
    {
        public GetIpv6DhcpNdpParameters_Response_DhcpRelayHopCountLimitFieldDescriptor() : base("DhcpRelayHopCountLimit", "Dhcp Relay Hop Count Limit", "DHCP relay forward hop count limit")
		{
		}

        public override byte GetValue(GetIpv6DhcpNdpParametersResponseBase parent)
		{
			return parent.DhcpRelayHopCountLimit;
		}

        public override void SetValue(GetIpv6DhcpNdpParametersResponseBase parent, byte value)
		{
			parent.DhcpRelayHopCountLimit = value;
		}
    }

    /// <summary>
    /// GetValue returns the Ipv6Address object stored on the parent itself, whereas Clone and
    /// ToSetRequest in the response class copy it through its Clone method.
    /// </summary>
    class GetIpv6DhcpNdpParameters_Response_RelayAgentIPv6DAFieldDescriptor : FieldDescriptor<Ipv6Address, GetIpv6DhcpNdpParametersResponseBase>
    {
        public GetIpv6DhcpNdpParameters_Response_RelayAgentIPv6DAFieldDescriptor() : base("RelayAgentIPv6DA", "Relay Agent I Pv6 D A", "Relay agent IPv6 destination address (0 for well-known)")
		{
		}

        public override Ipv6Address GetValue(GetIpv6DhcpNdpParametersResponseBase parent)
		{
			return parent.RelayAgentIPv6DA;
		}

        public override void SetValue(GetIpv6DhcpNdpParametersResponseBase parent, Ipv6Address value)
		{
			parent.RelayAgentIPv6DA = value;
		}
    }

    /// <summary>
    /// Like the IPv6 address descriptor, this hands out and stores the parent's MacAddress object
    /// directly, without calling Clone.
    /// </summary>
    class GetIpv6DhcpNdpParameters_Response_RelayAgentMacDAFieldDescriptor : FieldDescriptor<MacAddress, GetIpv6DhcpNdpParametersResponseBase>
    {
        public GetIpv6DhcpNdpParameters_Response_RelayAgentMacDAFieldDescriptor() : base("RelayAgentMacDA", "Relay Agent MAC D A", "Relay agent MAC destination address (0 to retain MAC DA from client)")
		{
		}

        public override MacAddress GetValue(GetIpv6DhcpNdpParametersResponseBase parent)
		{
			return parent.RelayAgentMacDA;
		}

        public override void SetValue(GetIpv6DhcpNdpParametersResponseBase parent, MacAddress value)
		{
			parent.RelayAgentMacDA = value;
		}
    }

    /// <summary>
    /// The description gives the unit as seconds, so the byte allows timeouts from 0 to 255
    /// seconds.
    /// </summary>
    class GetIpv6DhcpNdpParameters_Response_ServerResponseTimeoutFieldDescriptor : FieldDescriptor<byte, GetIpv6DhcpNdpParametersResponseBase>
    {
        public GetIpv6DhcpNdpParameters_Response_ServerResponseTimeoutFieldDescriptor() : base("ServerResponseTimeout", "Server Response Timeout", "Server response timeout in seconds")
		{
		}

        public override byte GetValue(GetIpv6DhcpNdpParametersResponseBase parent)
		{
			return parent.ServerResponseTimeout;
		}

        public override void SetValue(GetIpv6DhcpNdpParametersResponseBase parent, byte value)
		{
			parent.ServerResponseTimeout = value;
		}
    }

    /// <summary>
    /// The last of the ten descriptors; like the timeout, it is a byte of seconds, from 0 to 255.
    /// </summary>
    class GetIpv6DhcpNdpParameters_Response_TimerUpdateIntervalFieldDescriptor : FieldDescriptor<byte, GetIpv6DhcpNdpParametersResponseBase>
    {
        public GetIpv6DhcpNdpParameters_Response_TimerUpdateIntervalFieldDescriptor() : base("TimerUpdateInterval", "Timer Update Interval", "Timer update interval in seconds")
		{
		}

        public override byte GetValue(GetIpv6DhcpNdpParametersResponseBase parent)
		{
			return parent.TimerUpdateInterval;
		}

        public override void SetValue(GetIpv6DhcpNdpParametersResponseBase parent, byte value)
		{
			parent.TimerUpdateInterval = value;
		}
    }
    #endregion
}
