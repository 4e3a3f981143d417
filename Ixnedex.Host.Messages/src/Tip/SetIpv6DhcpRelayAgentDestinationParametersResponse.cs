/*
 * Defines the Set response for message 0x01e1, which carries only the 2-byte destination ID from
 * the Get request base. Packing, length and equality delegate to that base. Clone and ToGetRequest
 * copy DestID into new objects.
 */
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Derives from the Get request base, so its wire content is just DestID.
	/// </summary>
	public class SetIpv6DhcpRelayAgentDestinationParametersResponse : GetIpv6DhcpRelayAgentDestinationParametersRequestBase, IMessageResponse, IMessagePart, System.ICloneable, System.IEquatable<SetIpv6DhcpRelayAgentDestinationParametersResponse>
	{

		public SetIpv6DhcpRelayAgentDestinationParametersResponse()
		{
		}

        ushort IMessagePart.MessageID { get { return 0x01e1; } }
        #region IEquatable<SetIpv6DhcpRelayAgentDestinationParametersResponse> Members

		public bool Equals(SetIpv6DhcpRelayAgentDestinationParametersResponse other)
		{
			if(object.ReferenceEquals(other, null))
				return false;
			return
					base.Equals(other);
		}

		#endregion

		#region IPackable Members

		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}

		#endregion

		#region IHasByteLength Members

		public override int GetByteLength()
		{
			int result = base.GetByteLength();
			return result;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// DestID is the only field, so copying it gives a full copy.
		/// </summary>
		public SetIpv6DhcpRelayAgentDestinationParametersResponse Clone()
		{
			SetIpv6DhcpRelayAgentDestinationParametersResponse result = new SetIpv6DhcpRelayAgentDestinationParametersResponse();
			result.DestID = DestID;
			return result;
		}
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		/// <summary>
		/// Builds the Get request for the same destination. The descriptor's response converter
		/// uses it.
		/// </summary>
		public GetIpv6DhcpRelayAgentDestinationParametersRequest ToGetRequest()
		{
			GetIpv6DhcpRelayAgentDestinationParametersRequest result = new GetIpv6DhcpRelayAgentDestinationParametersRequest();
			result.DestID = DestID;
			return result;
		}

	}
}
