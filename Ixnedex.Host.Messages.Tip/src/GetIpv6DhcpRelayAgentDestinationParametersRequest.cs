/*
 * Builds a request that asks the OLT for IPv6 DHCP relay agent settings of one destination, which
 * a 16-bit DestID selects. Send pairs the request with a new
 * GetIpv6DhcpRelayAgentDestinationParametersResponse, passes both to OltCommunication.Send and
 * wraps the result in SendResult. When the exchange succeeds, SendResult throws
 * IDFieldMismatchException if the reply carries a different DestID. Pack and Unpack move DestID as
 * the whole two-byte body, which matches GetByteLength.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetIpv6DhcpRelayAgentDestinationParametersRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, Utilities.IPackable, IHasByteLength, ICloneable, IEquatable<GetIpv6DhcpRelayAgentDestinationParametersRequest>
	{
		private ushort destID;

		public GetIpv6DhcpRelayAgentDestinationParametersRequest()
		{
			destID = 0;
		}

		public GetIpv6DhcpRelayAgentDestinationParametersRequest(ushort destID)
			: this()
		{
			DestID = destID;
		}

		public ushort DestID
		{
			get { return destID; }
			set { destID = value; }
		}

		ushort IMessagePart.MessageID
		{
			get { return 480; }
		}

		public SendResult Send(OltCommunication olt)
		{
			// Each overload creates a new empty response object for OltCommunication to fill. The
			// three overloads differ only in how the timeout is given: none, a TimeSpan or
			// milliseconds.
			return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new GetIpv6DhcpRelayAgentDestinationParametersResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new GetIpv6DhcpRelayAgentDestinationParametersResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new GetIpv6DhcpRelayAgentDestinationParametersResponse(), timeoutMs));
		}

		public bool Equals(GetIpv6DhcpRelayAgentDestinationParametersRequest other)
		{
			if ((object)other == null) { return false; }
			return DestID.Equals(other.DestID);
		}

		public override void Pack(BinaryWriter writer)
		{
			// BinaryWriter writes the ushort as two little-endian bytes, so DestID 5 becomes 05
			// 00. Unpack reads it back with ReadUInt16 in the same byte order.
			writer.Write(DestID);
		}

		public override void Unpack(BinaryReader reader)
		{
			DestID = reader.ReadUInt16();
		}

		public int GetByteLength()
		{
			int length = 0;
			length += 2;
			return length;
		}

		public GetIpv6DhcpRelayAgentDestinationParametersRequest Clone()
		{
			GetIpv6DhcpRelayAgentDestinationParametersRequest copy = new GetIpv6DhcpRelayAgentDestinationParametersRequest();
			copy.DestID = DestID;
			return copy;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public SetIpv6DhcpRelayAgentDestinationParametersResponse ToSetResponse()
		{
			SetIpv6DhcpRelayAgentDestinationParametersResponse response = new SetIpv6DhcpRelayAgentDestinationParametersResponse();
			response.DestID = DestID;
			return response;
		}

		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// The check runs only when IsSuccess is true. For example, a request for DestID 3
				// that is answered with DestID 4 throws here, so callers never get a result that
				// describes another destination.
				if (IsSuccess)
				{
					if (!Request.DestID.Equals(Response.DestID)) { throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID)); }
				}
			}

			public new GetIpv6DhcpRelayAgentDestinationParametersRequest Request { get { return (GetIpv6DhcpRelayAgentDestinationParametersRequest)base.Request; } }

			public new GetIpv6DhcpRelayAgentDestinationParametersResponse Response { get { return (GetIpv6DhcpRelayAgentDestinationParametersResponse)base.Response; } }
		}
	}
}
