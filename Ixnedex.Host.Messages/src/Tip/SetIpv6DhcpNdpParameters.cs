/*
 * Models the Set IPv6 DHCP / NDP Parameters exchange (message ID 479) and links it to the Get
 * messages (ID 478). The ten configuration values live in GetIpv6DhcpNdpParametersResponseBase,
 * which packs them in a fixed 35-byte order. SetIpv6DhcpNdpParametersRequest inherits that body
 * unchanged and adds sending, cloning and conversion to a Get response. The Set response has no
 * body, so it derives from the empty GetIpv6DhcpNdpParametersRequestBase.
 * SetIpv6DhcpNdpParametersDescriptor registers the pair, supplies converters to the Get messages,
 * and lists the field descriptors in wire order.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;

using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip
{
	/**
	 * \class GetIpv6DhcpNdpParametersResponseBase
	 * \headerfile SetIpv6DhcpNdpParameters.cs "SetIpv6DhcpNdpParameters.cs"
	 * \brief Represents the GetIpv6DhcpNdpParametersResponseBase object
	 *
	 * This object contains all the information returned in the Get IPv6 DHCP / NDP
	 * Parameters Response message
	 *
	 * \ingroup TipMessages
	 */
	public class GetIpv6DhcpNdpParametersResponseBase : PackableNotifyBase, IEquatable<GetIpv6DhcpNdpParametersResponseBase>
	{
		/// <summary>
		/// Backing fields for the ten body values. Each property setter raises PropertyChanged only
		/// when the value actually changes, and the two address setters reject null.
		/// </summary>
		private Structures.OltIPv6ModeBits modeBits;
		private UInt16 maxLearnedClients;
		private UInt16 maxLearnedAddresses;
		private byte maxAddressesPerClient;
		private byte ipHeaderHopCountLimit;
		private byte dhcpRelayHopCountLimit;
		/// <summary>
		/// Address objects are stored by reference, not copied. Unpack fills them in place, so an
		/// instance handed to the constructor or a setter is overwritten by a later Unpack.
		/// </summary>
		private Ipv6Address relayAgentIPv6DA;
		private MacAddress relayAgentMacDA;
		private byte serverResponseTimeout;
		private byte timerUpdateInterval;

		/// <summary>
		/// Starts every number at zero and the mode at None. It creates fresh address objects so
		/// Pack, Unpack and Equals can call into them without a null check.
		/// </summary>
		public GetIpv6DhcpNdpParametersResponseBase()
		{
			modeBits = Structures.OltIPv6ModeBits.None;
			maxLearnedClients = 0;
			maxLearnedAddresses = 0;
			maxAddressesPerClient = 0;
			ipHeaderHopCountLimit = 0;
			dhcpRelayHopCountLimit = 0;
			relayAgentIPv6DA = new Ipv6Address();
			relayAgentMacDA = new MacAddress();
			serverResponseTimeout = 0;
			timerUpdateInterval = 0;
		}

		/// <summary>
		/// Chains to the default constructor first, so the address fields already hold instances,
		/// then assigns through the properties. A null address therefore throws
		/// ArgumentNullException, and the given address objects are kept as they are rather than
		/// copied.
		/// </summary>
		public GetIpv6DhcpNdpParametersResponseBase(Structures.OltIPv6ModeBits modeBits, UInt16 maxLearnedClients, UInt16 maxLearnedAddresses, byte maxAddressesPerClient, byte ipHeaderHopCountLimit, byte dhcpRelayHopCountLimit, Ipv6Address relayAgentIPv6DA, MacAddress relayAgentMacDA, byte serverResponseTimeout, byte timerUpdateInterval) : this()
		{
			ModeBits = modeBits;
			MaxLearnedClients = maxLearnedClients;
			MaxLearnedAddresses = maxLearnedAddresses;
			MaxAddressesPerClient = maxAddressesPerClient;
			IpHeaderHopCountLimit = ipHeaderHopCountLimit;
			DhcpRelayHopCountLimit = dhcpRelayHopCountLimit;
			RelayAgentIPv6DA = relayAgentIPv6DA;
			RelayAgentMacDA = relayAgentMacDA;
			ServerResponseTimeout = serverResponseTimeout;
			TimerUpdateInterval = timerUpdateInterval;
		}

		/// <summary>
		/// Gets or sets the mode bits.
		/// </summary>
		/// <value>The mode bits.</value>
		public Structures.OltIPv6ModeBits ModeBits
		{
			get { return modeBits; }
			set
			{
				// Assigning the current value returns early, so no PropertyChanged event fires for
				// a no-op; every setter below follows this rule.
				if (value == ModeBits)
					return;

				modeBits = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ModeBits"));
			}
		}
		/// <summary>
		/// Gets or sets the max learned clients.
		/// </summary>
		/// <value>The max learned clients.</value>
		public UInt16 MaxLearnedClients
		{
			get { return maxLearnedClients; }
			set
			{
				if (value == MaxLearnedClients)
					return;

				maxLearnedClients = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxLearnedClients"));
			}
		}
		/// <summary>
		/// Gets or sets the max learned addresses.
		/// </summary>
		/// <value>The max learned addresses.</value>
		public UInt16 MaxLearnedAddresses
		{
			get { return maxLearnedAddresses; }
			set
			{
				if (value == MaxLearnedAddresses)
					return;

				maxLearnedAddresses = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxLearnedAddresses"));
			}
		}
		/// <summary>
		/// Gets or sets the max addresses per client.
		/// </summary>
		/// <value>The max addresses per client.</value>
		public byte MaxAddressesPerClient
		{
			get { return maxAddressesPerClient; }
			set
			{
				if (value == MaxAddressesPerClient)
					return;

				maxAddressesPerClient = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxAddressesPerClient"));
			}
		}
		/// <summary>
		/// Gets or sets the ip header hop count limit.
		/// </summary>
		/// <value>The ip header hop count limit.</value>
		public byte IpHeaderHopCountLimit
		{
			get { return ipHeaderHopCountLimit; }
			set
			{
				if (value == IpHeaderHopCountLimit)
					return;

				ipHeaderHopCountLimit = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IpHeaderHopCountLimit"));
			}
		}
		/// <summary>
		/// Gets or sets the dhcp relay hop count limit.
		/// </summary>
		/// <value>The dhcp relay hop count limit.</value>
		public byte DhcpRelayHopCountLimit
		{
			get { return dhcpRelayHopCountLimit; }
			set
			{
				if (value == DhcpRelayHopCountLimit)
					return;

				dhcpRelayHopCountLimit = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DhcpRelayHopCountLimit"));
			}
		}
		/// <summary>
		/// Gets or sets the relay agent I pv6 DA.
		/// </summary>
		/// <value>The relay agent I pv6 DA.</value>
		public Ipv6Address RelayAgentIPv6DA
		{
			get { return relayAgentIPv6DA; }
			set
			{
				// The equality test runs before the null check, so assigning the same instance is
				// a silent no-op. A null reaching the second test throws, which keeps the field
				// usable by Pack, Unpack and Equals.
				if (value == RelayAgentIPv6DA)
					return;
				if (value == null)
					throw new System.ArgumentNullException();

				relayAgentIPv6DA = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RelayAgentIPv6DA"));
			}
		}
		/// <summary>
		/// Gets or sets the relay agent mac DA.
		/// </summary>
		/// <value>The relay agent mac DA.</value>
		public MacAddress RelayAgentMacDA
		{
			get { return relayAgentMacDA; }
			set
			{
				// Same rule as RelayAgentIPv6DA: the current value returns early and null throws.
				if (value == RelayAgentMacDA)
					return;
				if (value == null)
					throw new System.ArgumentNullException();

				relayAgentMacDA = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RelayAgentMacDA"));
			}
		}
		/// <summary>
		/// Gets or sets the server response timeout.
		/// </summary>
		/// <value>The server response timeout.</value>
		public byte ServerResponseTimeout
		{
			get { return serverResponseTimeout; }
			set
			{
				if (value == ServerResponseTimeout)
					return;

				serverResponseTimeout = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ServerResponseTimeout"));
			}
		}
		/// <summary>
		/// Gets or sets the timer update interval.
		/// </summary>
		/// <value>The timer update interval.</value>
		public byte TimerUpdateInterval
		{
			get { return timerUpdateInterval; }
			set
			{
				if (value == TimerUpdateInterval)
					return;

				timerUpdateInterval = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TimerUpdateInterval"));
			}
		}

		#region IEquatable implementation

		/// <summary>
		/// Compares all ten values pairwise and returns false for null. For the two addresses, the
		/// result for distinct objects depends on how those address types define Equals.
		/// </summary>
		public bool Equals(GetIpv6DhcpNdpParametersResponseBase other)
		{
			if (ReferenceEquals(other, null))
				return false;
			return ModeBits.Equals(other.ModeBits) && MaxLearnedClients.Equals(other.MaxLearnedClients) && MaxLearnedAddresses.Equals(other.MaxLearnedAddresses) && MaxAddressesPerClient.Equals(other.MaxAddressesPerClient) && IpHeaderHopCountLimit.Equals(other.IpHeaderHopCountLimit) && DhcpRelayHopCountLimit.Equals(other.DhcpRelayHopCountLimit) && RelayAgentIPv6DA.Equals(other.RelayAgentIPv6DA) && RelayAgentMacDA.Equals(other.RelayAgentMacDA) && ServerResponseTimeout.Equals(other.ServerResponseTimeout) && TimerUpdateInterval.Equals(other.TimerUpdateInterval);
		}

		#endregion

		/// <summary>
		/// Writes the body in a fixed order: mode bits as 4 bytes, the two 16-bit limits, three
		/// single bytes, the IPv6 address, the MAC address, then the two timing bytes. BinaryWriter
		/// emits multi-byte integers little-endian. Unpack reads in exactly this order, so
		/// reordering either method breaks the other.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// Casting the enum to uint fixes its wire width at 4 bytes, whatever the enum's
			// underlying type.
			writer.Write((uint)ModeBits);
			writer.Write((UInt16)MaxLearnedClients);
			writer.Write((UInt16)MaxLearnedAddresses);
			writer.Write((byte)MaxAddressesPerClient);
			writer.Write((byte)IpHeaderHopCountLimit);
			writer.Write((byte)DhcpRelayHopCountLimit);
			RelayAgentIPv6DA.Pack(writer);
			RelayAgentMacDA.Pack(writer);
			writer.Write((byte)ServerResponseTimeout);
			writer.Write((byte)TimerUpdateInterval);
		}

		/// <summary>
		/// Reads the fields in the order Pack writes them, assigning through the properties so each
		/// changed value raises PropertyChanged. Each read sits in its own try block, so any
		/// failure, such as the stream ending early, is rethrown as MessageUnpackException naming
		/// that field. Fields read before the failure keep their new values.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Any 32-bit value is accepted here; the cast does not check it against the
				// defined flags.
				ModeBits = ((Structures.OltIPv6ModeBits)reader.ReadUInt32());
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ModeBits");
			}
			try
			{
				MaxLearnedClients = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MaxLearnedClients");
			}
			try
			{
				MaxLearnedAddresses = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MaxLearnedAddresses");
			}
			try
			{
				MaxAddressesPerClient = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MaxAddressesPerClient");
			}
			try
			{
				IpHeaderHopCountLimit = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("IpHeaderHopCountLimit");
			}
			try
			{
				DhcpRelayHopCountLimit = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DhcpRelayHopCountLimit");
			}
			try
			{
				// Reads into the existing address object instead of assigning a new one. No
				// PropertyChanged event is raised for this field, and any other holder of the same
				// instance sees the new value.
				RelayAgentIPv6DA.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("RelayAgentIPv6DA");
			}
			try
			{
				RelayAgentMacDA.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("RelayAgentMacDA");
			}
			try
			{
				ServerResponseTimeout = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ServerResponseTimeout");
			}
			try
			{
				TimerUpdateInterval = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TimerUpdateInterval");
			}
		}

		/// <summary>
		/// Returns the fixed body size by summing the widths Pack writes: 4 + 2 + 2 + 1 + 1 + 1 +
		/// 16 (IPv6 address) + 6 (MAC address) + 1 + 1 = 35 bytes. The result does not depend on
		/// current values, so it must be updated by hand whenever Pack changes.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;
			length += 4;
			length += 2;
			length += 2;
			length += 1;
			length += 1;
			length += 1;
			length += 16;
			length += 6;
			length += 1;
			length += 1;

			return length;
		}
	}
	/**
	 * \class SetIpv6DhcpNdpParametersRequest
	 * \headerfile SetIpv6DhcpNdpParameters.cs "SetIpv6DhcpNdpParameters.cs"
	 * \brief Represents the SetIpv6DhcpNdpParametersRequest object
	 *
	 * This object contains all the information required when preparing a Set IPv6 DHCP /
	 * NDP Parameters Request message
	 * 
	 * <p>
	 * #Send
	 * <p>
	 *
	 *
	 * example usage:
	<code>
		SetIpv6DhcpNdpParametersRequest request = new SetIpv6DhcpNdpParametersRequest();
		SetIpv6DhcpNdpParametersRequest.SendResult result = request.Send(_olt);
		if (result.TransactionSuccess)
		{
			// request and response were sent and received OK
			SetIpv6DhcpNdpParametersResponse response = result.Response;
		}
	</code>
	 * \ingroup TipMessages
	 */
	public class SetIpv6DhcpNdpParametersRequest : GetIpv6DhcpNdpParametersResponseBase, IMessageRequest, IEquatable<SetIpv6DhcpNdpParametersRequest>
	{
		/// <summary>
		/// Leaves all values at the base defaults: zero limits, None mode and fresh address
		/// objects.
		/// </summary>
		public SetIpv6DhcpNdpParametersRequest() : base()
		{
		}

		/// <summary>
		/// Passes every value to the base constructor, which applies the null checks on the two
		/// addresses.
		/// </summary>
		public SetIpv6DhcpNdpParametersRequest(Structures.OltIPv6ModeBits modeBits, UInt16 maxLearnedClients, UInt16 maxLearnedAddresses, byte maxAddressesPerClient, byte ipHeaderHopCountLimit, byte dhcpRelayHopCountLimit, Ipv6Address relayAgentIPv6DA, MacAddress relayAgentMacDA, byte serverResponseTimeout, byte timerUpdateInterval) : base(modeBits, maxLearnedClients, maxLearnedAddresses, maxAddressesPerClient, ipHeaderHopCountLimit, dhcpRelayHopCountLimit, relayAgentIPv6DA, relayAgentMacDA, serverResponseTimeout, timerUpdateInterval)
		{
		}

		/// <summary>
		/// The Set request and Set response share message ID 479; the descriptor's converters
		/// target ID 478.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 479; } }

		#region Sent and Response Methods

		/// <summary>
		/// Sends this request with a new, empty response object to receive the reply, with no
		/// explicit timeout. The outcome is wrapped without throwing, so the caller must inspect
		/// the result.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetIpv6DhcpNdpParametersResponse()));
		}

		/// <summary>
		/// Same as TrySend, but calls ThrowErrorExceptions on the result before returning it, so
		/// errors surface as exceptions.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			var retVal = TrySend(olt);
			retVal.ThrowErrorExceptions();
			return retVal;
		}

		/// <summary>
		/// The TimeSpan and millisecond overloads pass the timeout through to OltCommunication.Send
		/// and otherwise match the pair above.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetIpv6DhcpNdpParametersResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var retVal = TrySend(olt, timeout);
			retVal.ThrowErrorExceptions();
			return retVal;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetIpv6DhcpNdpParametersResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var retVal = TrySend(olt, timeoutMs);
			retVal.ThrowErrorExceptions();
			return retVal;
		}

		/// <summary>
		/// Wraps the framework's SendMessageResponse and hides its Request and Response with typed
		/// versions. The casts rely on TrySend pairing this request with a
		/// SetIpv6DhcpNdpParametersResponse.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
			}

			/// <summary>
			/// Request message that was sent
			/// </summary>
			public new SetIpv6DhcpNdpParametersRequest Request { get { return (SetIpv6DhcpNdpParametersRequest)base.Request; } }

			/// <summary>
			/// Response message that was received
			/// </summary>
			public new SetIpv6DhcpNdpParametersResponse Response { get { return (SetIpv6DhcpNdpParametersResponse)base.Response; } }

		}
		#endregion

		#region IEquatable implementation

		/// <summary>
		/// Adds no fields of its own, so equality is exactly the base comparison of the ten values.
		/// </summary>
		public bool Equals(SetIpv6DhcpNdpParametersRequest other)
		{
			if (ReferenceEquals(other, null))
				return false;
			return base.Equals(other);
		}

		#endregion

		/// <summary>
		/// The body is exactly the base layout, so Pack, Unpack and GetByteLength add no bytes
		/// before or after it; the length stays 35.
		/// </summary>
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
			int length = 0;
			length += base.GetByteLength();

			return length;
		}

		#region ICloneable Members

		/// <summary>
		/// Copies the value fields and clones both address objects. The copy therefore shares no
		/// instances with this request, and a later Unpack on one leaves the other unchanged.
		/// </summary>
		public SetIpv6DhcpNdpParametersRequest Clone()
		{
			SetIpv6DhcpNdpParametersRequest retVal = new SetIpv6DhcpNdpParametersRequest();

			retVal.ModeBits = ModeBits;
			retVal.MaxLearnedClients = MaxLearnedClients;
			retVal.MaxLearnedAddresses = MaxLearnedAddresses;
			retVal.MaxAddressesPerClient = MaxAddressesPerClient;
			retVal.IpHeaderHopCountLimit = IpHeaderHopCountLimit;
			retVal.DhcpRelayHopCountLimit = DhcpRelayHopCountLimit;
			retVal.RelayAgentIPv6DA = RelayAgentIPv6DA.Clone();
			retVal.RelayAgentMacDA = RelayAgentMacDA.Clone();
			retVal.ServerResponseTimeout = ServerResponseTimeout;
			retVal.TimerUpdateInterval = TimerUpdateInterval;
			return retVal;
		}

		/// <summary>
		/// Untyped interface form that returns the typed clone.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		/// <summary>
		/// Builds a Get response holding the same ten values, with cloned addresses. The
		/// descriptor's request converter calls this method.
		/// </summary>
		public GetIpv6DhcpNdpParametersResponse ToGetResponse()
		{
			GetIpv6DhcpNdpParametersResponse retVal = new GetIpv6DhcpNdpParametersResponse();

			retVal.ModeBits = ModeBits;
			retVal.MaxLearnedClients = MaxLearnedClients;
			retVal.MaxLearnedAddresses = MaxLearnedAddresses;
			retVal.MaxAddressesPerClient = MaxAddressesPerClient;
			retVal.IpHeaderHopCountLimit = IpHeaderHopCountLimit;
			retVal.DhcpRelayHopCountLimit = DhcpRelayHopCountLimit;
			retVal.RelayAgentIPv6DA = RelayAgentIPv6DA.Clone();
			retVal.RelayAgentMacDA = RelayAgentMacDA.Clone();
			retVal.ServerResponseTimeout = ServerResponseTimeout;
			retVal.TimerUpdateInterval = TimerUpdateInterval;
			return retVal;
		}
	}

	/**
	 * \class GetIpv6DhcpNdpParametersRequestBase
	 * \headerfile SetIpv6DhcpNdpParameters.cs "SetIpv6DhcpNdpParameters.cs"
	 * \brief Represents the GetIpv6DhcpNdpParametersRequestBase object
	 *
	 * This object contains all the base components to create both a Get IPv6 DHCP / NDP
	 * Parameters Request and a Set IPv6 DHCP / NDP Parameters Request message
	 *
	 * \ingroup TipMessages
	 */
	public class GetIpv6DhcpNdpParametersRequestBase : PackableNotifyBase, IEquatable<GetIpv6DhcpNdpParametersRequestBase>
	{
		/// <summary>
		/// Has no fields: Pack and Unpack touch no bytes, GetByteLength returns 0, and Equals
		/// accepts any non-null instance.
		/// </summary>
		public GetIpv6DhcpNdpParametersRequestBase()
		{
		}
		#region IEquatable implementation
		public bool Equals(GetIpv6DhcpNdpParametersRequestBase other)
		{
			if (ReferenceEquals(other, null))
				return false;
			return true;
		}
		#endregion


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
	}
	/**
	 * \class SetIpv6DhcpNdpParametersResponse
	 * \headerfile SetIpv6DhcpNdpParameters.cs "SetIpv6DhcpNdpParameters.cs"
	 * \brief Represents the SetIpv6DhcpNdpParametersResponse object
	 *
	 * This object contains all the information returned in this message. The  response
	 * allows the host to determine the steps taken, intial parameter check, the OAMPDU
	 * information creation, the message creation, and the message send to the SLM.
	 *
	 * Possible error codes :
	 * - COMMUNICATION_ERR_STA
	 * 	- Non volatile memory was locked when attempting to update
	 * - COMMUNICATION_ERR_GEN
	 * 	- Cannot disable DHCP relay when there are learned clients
	 *
	 * \ingroup TipMessages
	 */
	public class SetIpv6DhcpNdpParametersResponse : GetIpv6DhcpNdpParametersRequestBase, IMessageResponse, IEquatable<SetIpv6DhcpNdpParametersResponse>
	{
		/// <summary>
		/// The response has no body beyond the empty base, so an instance carries no values.
		/// </summary>
		public SetIpv6DhcpNdpParametersResponse()
		{
		}

		ushort IMessagePart.MessageID { get { return 479; } }

		#region IEquatable implementation

		public bool Equals(SetIpv6DhcpNdpParametersResponse other)
		{
			if (ReferenceEquals(other, null))
				return false;
			return base.Equals(other);
		}

		#endregion

		/// <summary>
		/// Pack, Unpack and GetByteLength all defer to the empty base, so packing writes nothing
		/// and the length is 0.
		/// </summary>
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
			int length = 0;
			length += base.GetByteLength();

			return length;
		}

		#region ICloneable Members
		/// <summary>
		/// With nothing to copy, a fresh instance is a complete clone.
		/// </summary>
		public SetIpv6DhcpNdpParametersResponse Clone()
		{
			SetIpv6DhcpNdpParametersResponse retVal = new SetIpv6DhcpNdpParametersResponse();

			return retVal;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		/// <summary>
		/// Returns a Get request with nothing set, since this response has no values to carry over.
		/// The descriptor's response converter calls this method.
		/// </summary>
		public GetIpv6DhcpNdpParametersRequest ToGetRequest()
		{
			GetIpv6DhcpNdpParametersRequest retVal = new GetIpv6DhcpNdpParametersRequest();

			return retVal;
		}

	}

	/// <summary>
	/// Registers the Set request and response types under message ID 479 with their names,
	/// description and the Layer3 category. It links them to the Get message pair through
	/// converters.
	/// </summary>
	class SetIpv6DhcpNdpParametersDescriptor : MessageDescriptor
	{
		public SetIpv6DhcpNdpParametersDescriptor() : base(typeof(SetIpv6DhcpNdpParametersRequest), typeof(SetIpv6DhcpNdpParametersResponse), 479, "SetIpv6DhcpNdpParameters", "Set IPv6 DHCP / NDP Parameters", "Manage OLT IPv6 DHCP/NDP IPv6 configuration", Categories.Layer3)
		{
		}

		/// <summary>
		/// Turns a Set request into a Get IPv6 DHCP / NDP Parameters Response (ID 478) with the
		/// same values, using the request's own ToGetResponse.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetIpv6DhcpNdpParametersRequest, GetIpv6DhcpNdpParametersResponse>("Get IPv6 DHCP / NDP Parameters Response", 478, ToGetResponse)
				};
			}
		}

		/// <summary>
		/// Maps a Set response to a Get request (ID 478), which receives no values from it.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetIpv6DhcpNdpParametersResponse, GetIpv6DhcpNdpParametersRequest>("Get IPv6 DHCP / NDP Parameters Request", 478, ToGetRequest),
				};
			}
		}

		/// <summary>
		/// These static adapters give the instance conversion methods the method-group form passed
		/// to MessageConverter.
		/// </summary>
		static GetIpv6DhcpNdpParametersResponse ToGetResponse(SetIpv6DhcpNdpParametersRequest source)
		{
			return source.ToGetResponse();
		}

		static GetIpv6DhcpNdpParametersRequest ToGetRequest(SetIpv6DhcpNdpParametersResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// Reuses the Get response field descriptors in the same order Pack writes the body.
		/// GetRequestFields returns the identical list because the Set request body has that same
		/// layout.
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

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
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
	}

}
