/*
 * Defines the Set request for message 0x01e1, which carries the destination ID, link address and
 * insertion entries in the Get response's wire layout. TrySend hands this request and an empty
 * response object to the OLT connection and wraps the result in a SendResult. On success,
 * SendResult checks that the response's DestID matches the request's. Send does the same and then
 * throws any error the result holds. Clone and ToGetResponse copy the fields into new objects.
 */
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// All packing, length and field logic comes from the Get response base. The overrides below
	/// only delegate to it.
	/// </summary>
	public class SetIpv6DhcpRelayAgentDestinationParametersRequest : GetIpv6DhcpRelayAgentDestinationParametersResponseBase, IMessageRequest, IMessagePart, System.ICloneable, System.IEquatable<SetIpv6DhcpRelayAgentDestinationParametersRequest>
	{

		public SetIpv6DhcpRelayAgentDestinationParametersRequest()
		{
		}

		public SetIpv6DhcpRelayAgentDestinationParametersRequest(ushort destID, Ipv6Address linkAddress, System.Collections.Generic.IEnumerable<DhcpV6RelayAgentInsertionEntry> insertionEntries) : this()
		{
			DestID = destID;
			LinkAddress = linkAddress;
			InsertionEntries.AddRange(insertionEntries);
		}

		public SetIpv6DhcpRelayAgentDestinationParametersRequest(ushort destID, Ipv6Address linkAddress, params DhcpV6RelayAgentInsertionEntry[] insertionEntries) : this()
		{
			DestID = destID;
			LinkAddress = linkAddress;
			InsertionEntries.AddRange(insertionEntries);
		}

        /// <summary>
        /// Implemented explicitly, so the ID is visible only through IMessagePart.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x01e1; } }
        
		/// <summary>
		/// The new response object is the one the OLT connection receives to hold the reply. A
		/// DestID mismatch on success throws from the SendResult constructor, so TrySend can still
		/// throw.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetIpv6DhcpRelayAgentDestinationParametersResponse()));
		}
		/// <summary>
		/// Unlike TrySend, this throws the errors that ThrowErrorExceptions reports from the
		/// result, after the DestID check.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetIpv6DhcpRelayAgentDestinationParametersResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetIpv6DhcpRelayAgentDestinationParametersResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#region IEquatable<SetIpv6DhcpRelayAgentDestinationParametersRequest> Members

		/// <summary>
		/// Compares through the base Equals, so it matches on DestID, LinkAddress and the entries.
		/// </summary>
		public bool Equals(SetIpv6DhcpRelayAgentDestinationParametersRequest other)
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
		/// LinkAddress and the entry list are cloned, so the copy does not share them with this
		/// instance. The list goes through the setter, so its clone must keep the same bounds or
		/// ArgumentException is thrown.
		/// </summary>
		public SetIpv6DhcpRelayAgentDestinationParametersRequest Clone()
		{
			SetIpv6DhcpRelayAgentDestinationParametersRequest result = new SetIpv6DhcpRelayAgentDestinationParametersRequest();
			result.DestID = DestID;
			result.LinkAddress = LinkAddress.Clone();
			result.InsertionEntries = InsertionEntries.Clone();
			return result;
		}
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		/// <summary>
		/// Builds the Get response that reports these same settings, with cloned link address and
		/// entries. The descriptor's request converter uses it.
		/// </summary>
		public GetIpv6DhcpRelayAgentDestinationParametersResponse ToGetResponse()
		{
			GetIpv6DhcpRelayAgentDestinationParametersResponse result = new GetIpv6DhcpRelayAgentDestinationParametersResponse();
			result.DestID = DestID;
			result.LinkAddress = LinkAddress.Clone();
			result.InsertionEntries = InsertionEntries.Clone();
			return result;
		}

		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// The check runs only when IsSuccess is true. A failed send is returned without
			/// comparing IDs.
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
                if (this.IsSuccess)
				{
					if(!Request.DestID.Equals(Response.DestID))
						throw new IDFieldMismatchException(string.Format(
							"ID field mismatch! {0} value was {1}, is now {2}",
							"DestID",
							Request.DestID,
							Response.DestID));
				}
			}
			/// <summary>
			/// These casts assume the base holds this request type and its matching response type,
			/// which TrySend supplies.
			/// </summary>
			public new SetIpv6DhcpRelayAgentDestinationParametersRequest Request { get { return (SetIpv6DhcpRelayAgentDestinationParametersRequest)base.Request; } }
			public new SetIpv6DhcpRelayAgentDestinationParametersResponse Response { get { return (SetIpv6DhcpRelayAgentDestinationParametersResponse)base.Response; } }
		}

	}
}
