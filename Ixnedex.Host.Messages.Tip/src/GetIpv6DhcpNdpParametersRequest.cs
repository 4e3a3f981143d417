using System;
using System.Linq;
using System.IO;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request for message 0x1de; it carries no fields, so its packed form is empty.
	/// </summary>
	public sealed class GetIpv6DhcpNdpParametersRequest : PackableBase, IMessageRequest, IEquatable<GetIpv6DhcpNdpParametersRequest>
	{

		/// <summary>
		/// Creates a new GetIpv6DhcpNdpParametersRequest
		/// </summary>
		public GetIpv6DhcpNdpParametersRequest() 
		{
		}

        /// <summary>
        /// Get messageID for GetIpv6DhcpNdpParametersRequest.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // This ID must match the one the matching response reports.
            get { return 0x1de; }
        }

        #region SendMessage

		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetIpv6DhcpNdpParametersResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetIpv6DhcpNdpParametersResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetIpv6DhcpNdpParametersResponse(), timeoutMs));
		}

		/// <summary>
		/// No ID field exists, so unlike targeted requests the result does no echo check on the
		/// reply.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
            internal SendResult(SendMessageResponse result)
                : base(result)
			{
			}

			public new GetIpv6DhcpNdpParametersRequest Request { get { return (GetIpv6DhcpNdpParametersRequest)base.Request; } }
			public new GetIpv6DhcpNdpParametersResponse Response { get { return (GetIpv6DhcpNdpParametersResponse)base.Response; } }
		}

		#endregion



        #region Equals

        /// <summary>
        /// Returns whether or not the response matches this object.
        /// </summary>
        public bool Equals(GetIpv6DhcpNdpParametersRequest other)
        {
            if (other == null) { return false; }
            return true;
        }

        #endregion

        #region IPackable

        /// <summary>
        /// Writes the contents of this object to the
        /// given BinaryWriter as a sequence of bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Clears the contents of this object and then populates it with new
        /// information read one byte at a time from the given BinaryReader.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
        }

        #endregion

        #region IHasByteLength

        /// <summary>
        /// Always 0, matching the empty Pack.
        /// </summary>
        public int GetByteLength()
        {
            int bytes = 0;
            return bytes;
        }

		#endregion

		#region Clone

		public GetIpv6DhcpNdpParametersRequest Clone()
		{
			GetIpv6DhcpNdpParametersRequest clone = new GetIpv6DhcpNdpParametersRequest();
			return clone;
		}
		object ICloneable.Clone() { return this.Clone(); }

		#endregion

		/// <summary>
		/// Produces an empty Set response, since neither message type here carries any data to
		/// copy.
		/// </summary>
		public SetIpv6DhcpNdpParametersResponse ToSetResponse()
		{
			SetIpv6DhcpNdpParametersResponse response = new SetIpv6DhcpNdpParametersResponse();
			return response;
		}
	}
}
