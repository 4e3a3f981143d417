/*
 * Defines a request that asks an OLT for the proxy provisioning of one IP multicast domain, and
 * carries a single ushort DomainId. DomainId is the whole wire payload: Pack writes it, Unpack
 * reads it, and GetByteLength counts its two bytes. The request reports message ID 336. Each Send
 * overload pairs it with an empty response of the expected type and wraps the outcome in
 * SendResult, which checks that a successful reply names the same domain. Clone and the two
 * converters copy DomainId into new objects, so the results share no state with this one.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetOltIPMulticastDomainProxyProvisioningRequest : PackableBase, IMessageRequest, IEquatable<GetOltIPMulticastDomainProxyProvisioningRequest>
	{
		private ushort domainId;

		#region Construction
		public GetOltIPMulticastDomainProxyProvisioningRequest()
		{
			domainId = 0;
		}

		/// <summary>
		/// Calls this() first so the default is set, then overwrites it through the property.
		/// </summary>
		public GetOltIPMulticastDomainProxyProvisioningRequest(ushort domainId)
			: this()
		{
			DomainId = domainId;
		}
		#endregion Construction

		#region Properties
		public ushort DomainId
		{
			get { return domainId; }
			set { domainId = value; }
		}
		#endregion Properties

		#region IMessagePart Implementation

		ushort IMessagePart.MessageID
		{
			get { return 336; }
		}
		#endregion IMessagePart Implementation

		#region Sending

		public SendResult Send(OltCommunication olt)
		{
			// The three Send overloads differ only in how the timeout is given. Each passes
			// olt.Send this request and a new, empty response of the type SendResult later casts
			// to.
			return new SendResult(olt.Send(this, new GetOltIPMulticastDomainProxyProvisioningResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOltIPMulticastDomainProxyProvisioningResponse(),timeout));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOltIPMulticastDomainProxyProvisioningResponse(), timeoutMs));
		}

		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result) 
			{
				// This check runs inside the constructor, so a successful reply with a different
				// DomainId makes Send throw instead of return. For example, request 5 and reply 7
				// give "DomainId value was 5, is now 7". Unsuccessful sends skip the check.
				if (IsSuccess) { if (!Request.DomainId.Equals(Response.DomainId)) throw new IDFieldMismatchException(String.Format("ID field mismatch! DomainId value was {0}, is now {1}", Request.DomainId, Response.DomainId)); }
			}

			public GetOltIPMulticastDomainProxyProvisioningRequest Request
			{
				// Casts the framework's untyped Request back to this type, so callers can read
				// DomainId without a cast of their own.
				get { return (GetOltIPMulticastDomainProxyProvisioningRequest) base.Request; }
			}

			public GetOltIPMulticastDomainProxyProvisioningResponse Response
			{
				get { return (GetOltIPMulticastDomainProxyProvisioningResponse) base.Response; }
			}
		}
		#endregion Sending

		#region Equality

		public bool Equals(GetOltIPMulticastDomainProxyProvisioningRequest other)
		{
			// A null argument gives false. Otherwise DomainId alone decides equality, because it
			// is the only field.
			if (((object)other) == null) return false;
			if (DomainId.Equals(other.DomainId))
				return true;
			return false;
		}
		#endregion Equality

		#region IBytePackable Implementation

		public override void Pack(System.IO.BinaryWriter writer)
		{
			// BinaryWriter writes the ushort little-endian, so DomainId 0x0102 goes out as bytes
			// 02 01. Unpack must read the same two bytes back in the same order.
			writer.Write(DomainId);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			DomainId = reader.ReadUInt16();
		}
		#endregion IBytePackable Implementation

		#region IHasByteLength Implementation

		public int GetByteLength()
		{
			int ret = 0;
			// Two bytes for DomainId, matching what Pack writes.
			ret += 2;
			return ret;
		}
		#endregion IHasByteLength Implementation

		#region ICloneable Implementation

		public GetOltIPMulticastDomainProxyProvisioningRequest Clone()
		{
			GetOltIPMulticastDomainProxyProvisioningRequest ret = new GetOltIPMulticastDomainProxyProvisioningRequest();
			ret.DomainId = DomainId;
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion ICloneable Implementation

		#region Converters
		/// <summary>
		/// Builds a Set response for the same domain by copying DomainId into a new instance.
		/// ToDeleteResponse does the same for a Delete response.
		/// </summary>
		public SetOltIPMulticastDomainProxyProvisioningResponse ToSetResponse()
		{
			SetOltIPMulticastDomainProxyProvisioningResponse ret = new SetOltIPMulticastDomainProxyProvisioningResponse();
			ret.DomainId = DomainId;
			return ret;
		}

		public DeleteOltIPMulticastDomainProxyProvisioningResponse ToDeleteResponse()
		{
			DeleteOltIPMulticastDomainProxyProvisioningResponse ret = new DeleteOltIPMulticastDomainProxyProvisioningResponse();
			ret.DomainId = DomainId;
			return ret;
		}
		#endregion Converters
	}
}
