/*
 * Request half of message 429. It names one ONU by MAC address, and that address is the whole
 * packed payload. It sends itself over an OltCommunication and wraps the outcome in a SendResult
 * that checks the reply names the same ONU. It can be cloned, compared by Onu, and turned into an
 * Add response carrying the same ONU.
 */
using System;
using Utilities;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using UInt8 = System.Byte;
using UInt16 = System.UInt16;
using UInt32 = System.UInt32;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetOnuIPMulticastDomainsRequest : PackableBase, IMessageRequest, IEquatable<GetOnuIPMulticastDomainsRequest>
	{
		private MacAddress onu;
 
		public GetOnuIPMulticastDomainsRequest()
		{
			this.onu = new MacAddress();
		}
 
		public GetOnuIPMulticastDomainsRequest(MacAddress onu)
			: this()
		{
			this.Onu = onu;
		}
 
		public MacAddress Onu
		{
			[DebuggerStepThrough()]
			get { return this.onu; }
			[DebuggerStepThrough()]
			set
			{
				// Null is rejected here, and the constructor fills the field with a new
				// MacAddress, so Onu is never null.
				if ((MacAddress)value == null)
					throw new System.ArgumentNullException();
				this.onu = value;
			}
		}

		UInt16 IMessagePart.MessageID
		{
			[DebuggerStepThrough()]
			get { return (UInt16)429; }
		}

		public SendResult Send(OltCommunication olt)
		{
			// Each overload passes a new empty response object along with the request; the
			// overloads differ only in how the timeout is given.
			return new SendResult(olt.Send(this, new GetOnuIPMulticastDomainsResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOnuIPMulticastDomainsResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOnuIPMulticastDomainsResponse(), timeoutMs));
		}
 
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result) {
				// The reply is checked only on success. If the request named one ONU and the
				// response names another, construction throws IDFieldMismatchException instead of
				// returning a result.
				if (base.IsSuccess && !Request.Onu.Equals(Response.Onu))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
				}
			}
 
			public new GetOnuIPMulticastDomainsRequest Request
			{
				[DebuggerStepThrough()]
				get { return (GetOnuIPMulticastDomainsRequest)base.Request; }
			}
 
			public new GetOnuIPMulticastDomainsResponse Response
			{
				[DebuggerStepThrough()]
				get { return (GetOnuIPMulticastDomainsResponse)base.Response; }
			}
		}
 
		public bool Equals(GetOnuIPMulticastDomainsRequest other)
		{
			if (other == null) return false;
			{
				return this.Onu.Equals(other.Onu);
			}
		}
 
		public override void Pack(BinaryWriter writer)
		{
			this.Onu.Pack(writer);
		}
 
		public override void Unpack(BinaryReader reader)
		{
			this.Onu.Unpack(reader);
		}
 
		/// <summary>
		/// Six bytes for the MAC address, the only field Pack writes.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			length += 6;
			return length;
		}
 
		public GetOnuIPMulticastDomainsRequest Clone()
		{
			GetOnuIPMulticastDomainsRequest result = new GetOnuIPMulticastDomainsRequest();
			result.Onu = this.Onu.Clone();
			return result;
		}
 
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		public AddOnuIPMulticastDomainsResponse ToAddResponse()
		{
			AddOnuIPMulticastDomainsResponse result = new AddOnuIPMulticastDomainsResponse();
			result.Onu = this.Onu.Clone();
			return result;
		}
	}
}
