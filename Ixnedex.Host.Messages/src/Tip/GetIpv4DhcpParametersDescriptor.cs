/*
 * Registers message 500 with the message framework: its request and response types, names,
 * description and Layer3 category. It also supplies converters that turn a Get message into its
 * Set counterpart (ID 501) and a list of field descriptors giving typed read and write access to
 * the five DHCP parameters. Every field descriptor targets GetIpv4DhcpParametersResponseBase, so
 * the same accessors serve any class built on that base.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	class GetIpv4DhcpParametersDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Arguments are request type, response type, message ID, internal name, display name,
		/// description and category.
		/// </summary>
		public GetIpv4DhcpParametersDescriptor ()
			: base(typeof(GetIpv4DhcpParametersRequest), typeof(GetIpv4DhcpParametersResponse), 500, "GetIpv4DhcpParameters", "Get IPv4 DHCP Parameters", "Manage OLT IPv4 DHCP configuration", Categories.Layer3)
		{}

        #region Converters
        public override IEnumerable<IMessageConverter> RequestConverters
        {
		    get {
                // Maps a Get request to a Set response with ID 501; the work is done by
                // GetIpv4DhcpParametersRequest.ToSetResponse.
                return new IMessageConverter[] 
                {
                    new MessageConverter<GetIpv4DhcpParametersRequest, SetIpv4DhcpParametersResponse>("Set IPv4 DHCP Parameters Response", 501, new MessagePartConverter<GetIpv4DhcpParametersRequest, SetIpv4DhcpParametersResponse> (ToSetResponse))
                };
		    }
		}

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
		    get {
                // Maps a Get response to a Set request with ID 501, so read values can be written
                // back; GetIpv4DhcpParametersResponse.ToSetRequest copies the five fields.
                return new IMessageConverter[] 
                {
                    new MessageConverter<GetIpv4DhcpParametersResponse, SetIpv4DhcpParametersRequest>("Set IPv4 DHCP Parameters Request", 501, new MessagePartConverter<GetIpv4DhcpParametersResponse, SetIpv4DhcpParametersRequest> (ToSetRequest))
                };
		    }
		}

        /// <summary>
        /// Static method wrapped in a MessagePartConverter delegate by RequestConverters.
        /// </summary>
        private static SetIpv4DhcpParametersResponse ToSetResponse ( GetIpv4DhcpParametersRequest source )
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Static method wrapped in a MessagePartConverter delegate by ResponseConverters.
        /// </summary>
        private static SetIpv4DhcpParametersRequest ToSetRequest ( GetIpv4DhcpParametersResponse source )
        {
            return source.ToSetRequest();
        }
        #endregion

		/// <summary>
		/// Each call builds new descriptor instances; the list matches GetResponseFields because
		/// the request has no fields of its own here.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
		    return new IFieldDescriptor[] {
					new GetIpv4DhcpParameters_Response_ModeBitsFieldDescriptor(),
					new GetIpv4DhcpParameters_Response_MaxLearnedClientsFieldDescriptor(),
					new GetIpv4DhcpParameters_Response_TimerUpdateIntervalFieldDescriptor(),
					new GetIpv4DhcpParameters_Response_ServerResponseTimeoutFieldDescriptor(),
					new GetIpv4DhcpParameters_Response_MaxLeaseTimeFieldDescriptor(),
			};
		}

		/// <summary>
		/// The same five fields, in the same order as GetAllFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
		    return new IFieldDescriptor[] {
					new GetIpv4DhcpParameters_Response_ModeBitsFieldDescriptor(),
					new GetIpv4DhcpParameters_Response_MaxLearnedClientsFieldDescriptor(),
					new GetIpv4DhcpParameters_Response_TimerUpdateIntervalFieldDescriptor(),
					new GetIpv4DhcpParameters_Response_ServerResponseTimeoutFieldDescriptor(),
					new GetIpv4DhcpParameters_Response_MaxLeaseTimeFieldDescriptor(),
			};
		}
	}
	
    /// <summary>
    /// Reads and writes ModeBits as the OltIPv4DhcpModeBits enum.
    /// </summary>
    internal class GetIpv4DhcpParameters_Response_ModeBitsFieldDescriptor : FieldDescriptor<OltIPv4DhcpModeBits, GetIpv4DhcpParametersResponseBase>
    {
        public GetIpv4DhcpParameters_Response_ModeBitsFieldDescriptor()
            : base("ModeBits", "Mode Bits", "IPv4 DHCP mode bits")
        {}

        public override OltIPv4DhcpModeBits GetValue ( GetIpv4DhcpParametersResponseBase parent )
        {
            return parent.ModeBits;
        }

        public override void SetValue ( GetIpv4DhcpParametersResponseBase parent, OltIPv4DhcpModeBits value )
        {
            parent.ModeBits = value;
        }
    }
    /// <summary>
    /// Typed as ushort, so values run from 0 to 65535.
    /// </summary>
    internal class GetIpv4DhcpParameters_Response_MaxLearnedClientsFieldDescriptor : FieldDescriptor<ushort, GetIpv4DhcpParametersResponseBase>
    {
        public GetIpv4DhcpParameters_Response_MaxLearnedClientsFieldDescriptor()
            : base("MaxLearnedClients", "Max Learned Clients", "Maximum number of learned clients")
        {}

        public override ushort GetValue ( GetIpv4DhcpParametersResponseBase parent )
        {
            return parent.MaxLearnedClients;
        }

        public override void SetValue ( GetIpv4DhcpParametersResponseBase parent, ushort value )
        {
            parent.MaxLearnedClients = value;
        }
    }
    /// <summary>
    /// Typed as byte, so 0 to 255; the description gives the unit as seconds.
    /// </summary>
    internal class GetIpv4DhcpParameters_Response_TimerUpdateIntervalFieldDescriptor : FieldDescriptor<byte, GetIpv4DhcpParametersResponseBase>
    {
        public GetIpv4DhcpParameters_Response_TimerUpdateIntervalFieldDescriptor()
            : base("TimerUpdateInterval", "Timer Update Interval", "Timer update interval in seconds")
        {}

        public override byte GetValue ( GetIpv4DhcpParametersResponseBase parent )
        {
            return parent.TimerUpdateInterval;
        }

        public override void SetValue ( GetIpv4DhcpParametersResponseBase parent, byte value )
        {
            parent.TimerUpdateInterval = value;
        }
    }
    /// <summary>
    /// Also a byte in seconds, so 0 to 255.
    /// </summary>
    internal class GetIpv4DhcpParameters_Response_ServerResponseTimeoutFieldDescriptor : FieldDescriptor<byte, GetIpv4DhcpParametersResponseBase>
    {
        public GetIpv4DhcpParameters_Response_ServerResponseTimeoutFieldDescriptor()
            : base("ServerResponseTimeout", "Server Response Timeout", "Server response timeout in seconds")
        {}

        public override byte GetValue ( GetIpv4DhcpParametersResponseBase parent )
        {
            return parent.ServerResponseTimeout;
        }

        public override void SetValue ( GetIpv4DhcpParametersResponseBase parent, byte value )
        {
            parent.ServerResponseTimeout = value;
        }
    }
    /// <summary>
    /// Typed as uint to match the 4-byte value in the response base.
    /// </summary>
    internal class GetIpv4DhcpParameters_Response_MaxLeaseTimeFieldDescriptor : FieldDescriptor<uint, GetIpv4DhcpParametersResponseBase>
    {
        public GetIpv4DhcpParameters_Response_MaxLeaseTimeFieldDescriptor()
            : base("MaxLeaseTime", "Max Lease Time", "Maximum DHCP lease time")
        {}

        public override uint GetValue ( GetIpv4DhcpParametersResponseBase parent )
        {
            return parent.MaxLeaseTime;
        }

        public override void SetValue ( GetIpv4DhcpParametersResponseBase parent, uint value )
        {
            parent.MaxLeaseTime = value;
        }
    }
}
