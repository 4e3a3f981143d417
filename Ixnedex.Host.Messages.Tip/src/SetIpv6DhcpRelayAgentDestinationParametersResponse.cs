/*
 * Holds the reply to message 481, which carries only the destination ID, packed as a single 2-byte
 * value.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetIpv6DhcpRelayAgentDestinationParametersResponse : PackableBase, IMessageResponse, IEquatable<SetIpv6DhcpRelayAgentDestinationParametersResponse>, ICloneable
    {
		private UInt16 destID;

		public SetIpv6DhcpRelayAgentDestinationParametersResponse()
        {
			destID = 0;
        }

		public UInt16 DestID
		{
			get { return destID; }
			set { destID = value; }
		}

		/// <summary>
		/// Same ID as the Set request. SendResult compares this DestID with the DestID the request
		/// sent.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 481;} }

		public bool Equals(SetIpv6DhcpRelayAgentDestinationParametersResponse other)
		{
			if (other == null) return false;
			
			return DestID.Equals(other.DestID);
		}

		#region IBytePackable Members

		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);
		}

		public override void Unpack(BinaryReader reader)
		{
			DestID = reader.ReadUInt16();
		}

		#endregion

		#region IHasByteLength Members

		public int GetByteLength()
		{
			int value = 0;
			// One UInt16, so the length is a fixed 2 bytes.
			value += 2;
			return value;
		}

		#endregion

		#region ICloneable Members

		public SetIpv6DhcpRelayAgentDestinationParametersResponse Clone()
		{
			SetIpv6DhcpRelayAgentDestinationParametersResponse clone = new SetIpv6DhcpRelayAgentDestinationParametersResponse();
			clone.DestID = this.DestID;
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		/// <summary>
		/// Builds a message 480 request for the same DestID, so the destination's current values
		/// can be fetched.
		/// </summary>
		public GetIpv6DhcpRelayAgentDestinationParametersRequest ToGetRequest()
		{
			GetIpv6DhcpRelayAgentDestinationParametersRequest clone = new GetIpv6DhcpRelayAgentDestinationParametersRequest();
			clone.DestID = this.DestID;
			return clone;
		}
	}
}
