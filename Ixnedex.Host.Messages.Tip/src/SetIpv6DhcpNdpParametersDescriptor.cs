/*
 * Describes message 479, which sets the OLT's IPv6 DHCP/NDP parameters: its request and response
 * classes, display names, Layer3 category, two converters and ten field descriptors. The
 * converters turn a Set request into a Get response and a Set response into a Get request, both
 * tagged 478, by forwarding to ToGetResponse and ToGetRequest on the message classes. Each nested
 * field descriptor reads or writes one property on either a GetIpv6DhcpNdpParametersResponse or a
 * SetIpv6DhcpNdpParametersRequest, so one set of descriptors serves both shapes. GetRequestFields
 * returns the same list as GetAllFields.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// The class holds no state. Every property returns either a constant or a freshly built array,
	/// and being internal it can only be created inside this assembly.
	/// </summary>
	internal sealed class SetIpv6DhcpNdpParametersDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get { return typeof(SetIpv6DhcpNdpParametersRequest); }
		}

		/// <summary>
		/// None of the field descriptors below accept a SetIpv6DhcpNdpParametersResponse as parent,
		/// even though it is the response type. Passing one to GetValue or SetValue throws
		/// ArgumentException.
		/// </summary>
		public override Type ResponseType
		{
			get { return typeof(SetIpv6DhcpNdpParametersResponse); }
		}

		public override ushort MessageID
		{
			// The converters below carry 478, the ID they pass with the Get-side labels, not this
			// message's own 479.
			get { return 479; }
		}

		public override string ShortName
		{
			get { return "SetIpv6DhcpNdpParameters"; }
		}

		public override string LongName
		{
			get { return "Set IPv6 DHCP / NDP Parameters"; }
		}

		public override string Description
		{
			get { return "Manage OLT IPv6 DHCP/NDP IPv6 configuration"; }
		}

		public override ICategory Category
		{
			get { return Categories.Layer3; }
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A new one-element array is built on each read, so a caller can't change what
				// later reads return. 478 is passed together with the Get response label.
				return new IMessageConverter[]
				{
					new MessageConverter<SetIpv6DhcpNdpParametersRequest, GetIpv6DhcpNdpParametersResponse>("To Get IPv6 DHCP / NDP Parameters Response", 478, ToGetResponse),
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// This mirrors the request converter: the Set response becomes a Get request,
				// again tagged 478.
				return new IMessageConverter[]
				{
					new MessageConverter<SetIpv6DhcpNdpParametersResponse, GetIpv6DhcpNdpParametersRequest>("To Get IPv6 DHCP / NDP Parameters Request", 478, ToGetRequest),
				};
			}
		}

		/// <summary>
		/// These static wrappers give MessageConverter a method-group delegate of the exact shape
		/// it takes, and they only forward the call. A null source therefore throws
		/// NullReferenceException when the forwarded call is made.
		/// </summary>
		private static GetIpv6DhcpNdpParametersResponse ToGetResponse(SetIpv6DhcpNdpParametersRequest source)
		{
			return source.ToGetResponse();
		}
		private static GetIpv6DhcpNdpParametersRequest ToGetRequest(SetIpv6DhcpNdpParametersResponse source)
		{
			return source.ToGetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Each call creates ten new descriptor instances, one for every property that the Get
			// response and the Set request both expose, in the order callers enumerate them.
			return new IFieldDescriptor[] 
			{ 
				new ModeBitsResponseFieldDescriptor()
				, new MaxLearnedClientsResponseFieldDescriptor()
				, new MaxLearnedAddressesResponseFieldDescriptor()
				, new MaxAddressesPerClientResponseFieldDescriptor()
				, new IpHeaderHopCountLimitResponseFieldDescriptor()
				, new DhcpRelayHopCountLimitResponseFieldDescriptor()
				, new RelayAgentIPv6DAResponseFieldDescriptor()
				, new RelayAgentMacDAResponseFieldDescriptor()
				, new ServerResponseTimeoutResponseFieldDescriptor()
				, new TimerUpdateIntervalResponseFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// This returns the same ten descriptors as GetAllFields, so the request exposes every
			// field and no field is response-only.
			return GetAllFields();
		}


		/// <summary>
		/// Every descriptor below repeats one pattern. A null parent throws ArgumentNullException.
		/// Otherwise a GetIpv6DhcpNdpParametersResponse is tried first, then a
		/// SetIpv6DhcpNdpParametersRequest, and any other type, the Set response included, throws
		/// ArgumentException.
		/// </summary>
		private class ModeBitsResponseFieldDescriptor : FieldDescriptor<OltIPv6ModeBits>
		{
			public override string ShortName { get { return "ModeBits"; } }
			public override string LongName { get { return "Mode Bits"; } }
			public override string Description { get { return "IPv6 mode bits"; } }

			public override OltIPv6ModeBits GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                // The value is read straight from the parent's property with no conversion, so
                // whatever SetValue stored on that object comes back unchanged.
                if (parent is GetIpv6DhcpNdpParametersResponse) { return ((GetIpv6DhcpNdpParametersResponse)parent).ModeBits; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { return ((SetIpv6DhcpNdpParametersRequest)parent).ModeBits; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, OltIPv6ModeBits value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                // The return after each assignment is needed. Without it, control would fall
                // through to the throw and raise ArgumentException even after a successful write.
                if (parent is GetIpv6DhcpNdpParametersResponse) { ((GetIpv6DhcpNdpParametersResponse)parent).ModeBits = value; return; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { ((SetIpv6DhcpNdpParametersRequest)parent).ModeBits = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// The value is typed as ushort, so counts run from 0 to 65535; the learned-addresses
		/// descriptor below uses the same width.
		/// </summary>
		private class MaxLearnedClientsResponseFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName { get { return "MaxLearnedClients"; } }
			public override string LongName { get { return "Max Learned Clients"; } }
			public override string Description { get { return "Maximum number of learned clients"; } }

			public override ushort GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetIpv6DhcpNdpParametersResponse) { return ((GetIpv6DhcpNdpParametersResponse)parent).MaxLearnedClients; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { return ((SetIpv6DhcpNdpParametersRequest)parent).MaxLearnedClients; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, ushort value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetIpv6DhcpNdpParametersResponse) { ((GetIpv6DhcpNdpParametersResponse)parent).MaxLearnedClients = value; return; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { ((SetIpv6DhcpNdpParametersRequest)parent).MaxLearnedClients = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private class MaxLearnedAddressesResponseFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName { get { return "MaxLearnedAddresses"; } }
			public override string LongName { get { return "Max Learned Addresses"; } }
			public override string Description { get { return "Maximum number of learned client IPv6 addresses"; } }

			public override ushort GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetIpv6DhcpNdpParametersResponse) { return ((GetIpv6DhcpNdpParametersResponse)parent).MaxLearnedAddresses; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { return ((SetIpv6DhcpNdpParametersRequest)parent).MaxLearnedAddresses; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, ushort value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetIpv6DhcpNdpParametersResponse) { ((GetIpv6DhcpNdpParametersResponse)parent).MaxLearnedAddresses = value; return; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { ((SetIpv6DhcpNdpParametersRequest)parent).MaxLearnedAddresses = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// The value is typed as byte, which limits this count to 0 through 255. A caller holding
		/// an int must cast, and an unchecked cast wraps: 300 becomes 44.
		/// </summary>
		private class MaxAddressesPerClientResponseFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName { get { return "MaxAddressesPerClient"; } }
			public override string LongName { get { return "Max Addresses Per Client"; } }
			public override string Description { get { return "Maximum number of IPv6 addresses per client"; } }

			public override byte GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetIpv6DhcpNdpParametersResponse) { return ((GetIpv6DhcpNdpParametersResponse)parent).MaxAddressesPerClient; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { return ((SetIpv6DhcpNdpParametersRequest)parent).MaxAddressesPerClient; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, byte value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetIpv6DhcpNdpParametersResponse) { ((GetIpv6DhcpNdpParametersResponse)parent).MaxAddressesPerClient = value; return; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { ((SetIpv6DhcpNdpParametersRequest)parent).MaxAddressesPerClient = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// This limit is byte-wide like the DHCP relay hop limit that follows. The two are separate
		/// properties, so setting one leaves the other as it was.
		/// </summary>
		private class IpHeaderHopCountLimitResponseFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName { get { return "IpHeaderHopCountLimit"; } }
			public override string LongName { get { return "IP Header Hop Count Limit"; } }
			public override string Description { get { return "IP header hop count limit (limit imposed on received relay forward message)"; } }

			public override byte GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetIpv6DhcpNdpParametersResponse) { return ((GetIpv6DhcpNdpParametersResponse)parent).IpHeaderHopCountLimit; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { return ((SetIpv6DhcpNdpParametersRequest)parent).IpHeaderHopCountLimit; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, byte value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetIpv6DhcpNdpParametersResponse) { ((GetIpv6DhcpNdpParametersResponse)parent).IpHeaderHopCountLimit = value; return; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { ((SetIpv6DhcpNdpParametersRequest)parent).IpHeaderHopCountLimit = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private class DhcpRelayHopCountLimitResponseFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName { get { return "DhcpRelayHopCountLimit"; } }
			public override string LongName { get { return "Dhcp Relay Hop Count Limit"; } }
			public override string Description { get { return "DHCP relay forward hop count limit"; } }

			public override byte GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetIpv6DhcpNdpParametersResponse) { return ((GetIpv6DhcpNdpParametersResponse)parent).DhcpRelayHopCountLimit; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { return ((SetIpv6DhcpNdpParametersRequest)parent).DhcpRelayHopCountLimit; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, byte value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetIpv6DhcpNdpParametersResponse) { ((GetIpv6DhcpNdpParametersResponse)parent).DhcpRelayHopCountLimit = value; return; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { ((SetIpv6DhcpNdpParametersRequest)parent).DhcpRelayHopCountLimit = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// GetValue returns whatever the parent's Ipv6Address property returns. Whether callers
		/// then share or copy that address depends on the Ipv6Address type itself.
		/// </summary>
		private class RelayAgentIPv6DAResponseFieldDescriptor : FieldDescriptor<Ipv6Address>
		{
			public override string ShortName { get { return "RelayAgentIPv6DA"; } }
			public override string LongName { get { return "Relay Agent I Pv6 D A"; } }
			public override string Description { get { return "Relay agent IPv6 destination address (0 for well-known)"; } }

			public override Ipv6Address GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetIpv6DhcpNdpParametersResponse) { return ((GetIpv6DhcpNdpParametersResponse)parent).RelayAgentIPv6DA; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { return ((SetIpv6DhcpNdpParametersRequest)parent).RelayAgentIPv6DA; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, Ipv6Address value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetIpv6DhcpNdpParametersResponse) { ((GetIpv6DhcpNdpParametersResponse)parent).RelayAgentIPv6DA = value; return; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { ((SetIpv6DhcpNdpParametersRequest)parent).RelayAgentIPv6DA = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// This follows the same pattern with a MacAddress. The special value named in Description
		/// gets no handling here, and every value passes through unchanged.
		/// </summary>
		private class RelayAgentMacDAResponseFieldDescriptor : FieldDescriptor<MacAddress>
		{
			public override string ShortName { get { return "RelayAgentMacDA"; } }
			public override string LongName { get { return "Relay Agent MAC D A"; } }
			public override string Description { get { return "Relay agent MAC destination address (0 to retain MAC DA from client)"; } }

			public override MacAddress GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetIpv6DhcpNdpParametersResponse) { return ((GetIpv6DhcpNdpParametersResponse)parent).RelayAgentMacDA; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { return ((SetIpv6DhcpNdpParametersRequest)parent).RelayAgentMacDA; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetIpv6DhcpNdpParametersResponse) { ((GetIpv6DhcpNdpParametersResponse)parent).RelayAgentMacDA = value; return; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { ((SetIpv6DhcpNdpParametersRequest)parent).RelayAgentMacDA = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Seconds are named only in Description; the byte is stored raw. So 30 stays 30 on the
		/// property, and at most 255 can be set.
		/// </summary>
		private class ServerResponseTimeoutResponseFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName { get { return "ServerResponseTimeout"; } }
			public override string LongName { get { return "Server Response Timeout"; } }
			public override string Description { get { return "Server response timeout in seconds"; } }

			public override byte GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetIpv6DhcpNdpParametersResponse) { return ((GetIpv6DhcpNdpParametersResponse)parent).ServerResponseTimeout; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { return ((SetIpv6DhcpNdpParametersRequest)parent).ServerResponseTimeout; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, byte value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetIpv6DhcpNdpParametersResponse) { ((GetIpv6DhcpNdpParametersResponse)parent).ServerResponseTimeout = value; return; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { ((SetIpv6DhcpNdpParametersRequest)parent).ServerResponseTimeout = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// This is the last of the ten descriptors. Like the server timeout, it holds a raw byte
		/// whose unit appears only in Description.
		/// </summary>
		private class TimerUpdateIntervalResponseFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName { get { return "TimerUpdateInterval"; } }
			public override string LongName { get { return "Timer Update Interval"; } }
			public override string Description { get { return "Timer update interval in seconds"; } }

			public override byte GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetIpv6DhcpNdpParametersResponse) { return ((GetIpv6DhcpNdpParametersResponse)parent).TimerUpdateInterval; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { return ((SetIpv6DhcpNdpParametersRequest)parent).TimerUpdateInterval; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, byte value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetIpv6DhcpNdpParametersResponse) { ((GetIpv6DhcpNdpParametersResponse)parent).TimerUpdateInterval = value; return; }
				if (parent is SetIpv6DhcpNdpParametersRequest) { ((SetIpv6DhcpNdpParametersRequest)parent).TimerUpdateInterval = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

	}
}
