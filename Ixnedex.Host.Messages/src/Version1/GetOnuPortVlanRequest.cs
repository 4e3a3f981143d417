/*
 * Builds message 205, whose only field is the OnuPort port label it inherits, and sends it over an
 * OLT connection paired with a fresh GetOnuPortVlanResponse to receive the reply. Each TrySend
 * overload wraps the connection's reply in the nested SendResult, and each Send overload does the
 * same and then calls ThrowErrorExceptions on that result. Packing, unpacking, byte length and
 * equality all defer to the base, so the wire form is just OnuPort. On success, SendResult checks
 * that the reply names the same port as the request.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetOnuPortVlanRequest : GetOnuPortVlanRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuPortVlanRequest>
	{
		ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
		{
			get
			{
				return ((ushort)(205));
			}
		}
		
		public GetOnuPortVlanRequest()
		{
		}
		
		public GetOnuPortVlanRequest(Ixnedex.Host.Messages.Version1.Structures.PortLabel onuPort) : 
				base(onuPort)
		{
		}
		
		/// <summary>
		/// Hands this request and a new, empty response object to the connection; error results are
		/// left for the caller to inspect, though SendResult's constructor can still throw on a
		/// port mismatch.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetOnuPortVlanResponse()));
		}
		
		/// <summary>
		/// Same send as TrySend, but the result goes through ThrowErrorExceptions before it is
		/// returned.
		/// </summary>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			SendResult result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOnuPortVlanResponse(), timeout));
		}
		
		public SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
		{
			SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOnuPortVlanResponse(), timeoutMs));
		}
		
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public bool Equals(GetOnuPortVlanRequest other)
		{
			if(other == null)
			{
				return false;
			}
			return base.Equals(other);
		}
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}
		
		public override int GetByteLength()
		{
			int i = base.GetByteLength();
			return i;
		}
		
		public new GetOnuPortVlanRequest Clone()
		{
			GetOnuPortVlanRequest result = new GetOnuPortVlanRequest();
			// Cloning OnuPort keeps the copy from sharing the original's PortLabel, so a later
			// change to one does not show in the other.
			result.OnuPort = this.OnuPort.Clone();
			return result;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
		
		/// <summary>
		/// Carries only the cloned port label into a SetOnuPortVlanResponse, since the request has
		/// no other field to copy.
		/// </summary>
		public SetOnuPortVlanResponse ToSetResponse()
		{
			SetOnuPortVlanResponse result = new SetOnuPortVlanResponse();
			result.OnuPort = this.OnuPort.Clone();
			return result;
		}

		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : 
					base(result)
			{
				// The reply's OnuPort is compared only on success; if a request for one port comes
				// back naming another, the constructor throws IDFieldMismatchException with both
				// values, so even TrySend can throw.
				if(this.IsSuccess && !Request.OnuPort.Equals(Response.OnuPort))
				{
					throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort));
				}
			}

			public new Ixnedex.Host.Messages.Version1.GetOnuPortVlanRequest Request
			{
				get
				{
					// The cast holds because each TrySend here pairs this request with a
					// GetOnuPortVlanResponse.
					return (Ixnedex.Host.Messages.Version1.GetOnuPortVlanRequest)(base.Request);
				}
			}

			public new Ixnedex.Host.Messages.Version1.GetOnuPortVlanResponse Response
			{
				get
				{
					return (Ixnedex.Host.Messages.Version1.GetOnuPortVlanResponse)(base.Response);
				}
			}
		}
	}
}
