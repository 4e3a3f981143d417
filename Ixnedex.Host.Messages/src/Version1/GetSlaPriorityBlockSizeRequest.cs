/*
 * Builds message 104, a request that declares no fields of its own, and sends it over an OLT
 * connection paired with a fresh GetSlaPriorityBlockSizeResponse that receives the reply. The
 * TrySend overloads return the wrapped reply as it is; the Send overloads also call
 * ThrowErrorExceptions on it. SendResult only retypes the request and response and does no
 * ID-field check.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetSlaPriorityBlockSizeRequest : GetSlaPriorityBlockSizeRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetSlaPriorityBlockSizeRequest>
	{
		/// <summary>
		/// Same ID 104 as GetSlaPriorityBlockSizeResponse and the descriptor, which registers the
		/// two as a pair.
		/// </summary>
		ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
		{
			get
			{
				return ((ushort)(104));
			}
		}
		
		public GetSlaPriorityBlockSizeRequest()
		{
		}
		
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetSlaPriorityBlockSizeResponse()));
		}
		
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			SendResult result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// The timeout overloads differ only in passing the limit, as a TimeSpan or in
		/// milliseconds, on to the connection.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetSlaPriorityBlockSizeResponse(), timeout));
		}
		
		public SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
		{
			SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetSlaPriorityBlockSizeResponse(), timeoutMs));
		}
		
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public bool Equals(GetSlaPriorityBlockSizeRequest other)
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
		
		/// <summary>
		/// Nothing is copied because this class declares no state, so a fresh instance serves as
		/// the clone.
		/// </summary>
		public new GetSlaPriorityBlockSizeRequest Clone()
		{
			GetSlaPriorityBlockSizeRequest result = new GetSlaPriorityBlockSizeRequest();
			return result;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
		
		/// <summary>
		/// Returns an empty SetSlaPriorityBlockSizeResponse; the descriptor's request converter
		/// calls this for its ID 105 mapping.
		/// </summary>
		public SetSlaPriorityBlockSizeResponse ToSetResponse()
		{
			SetSlaPriorityBlockSizeResponse result = new SetSlaPriorityBlockSizeResponse();
			return result;
		}

		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// No check runs here, so a successful reply is accepted as it arrives.
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : 
					base(result)
			{
			}

			public new Ixnedex.Host.Messages.Version1.GetSlaPriorityBlockSizeRequest Request
			{
				get
				{
					return (Ixnedex.Host.Messages.Version1.GetSlaPriorityBlockSizeRequest)(base.Request);
				}
			}

			public new Ixnedex.Host.Messages.Version1.GetSlaPriorityBlockSizeResponse Response
			{
				get
				{
					return (Ixnedex.Host.Messages.Version1.GetSlaPriorityBlockSizeResponse)(base.Response);
				}
			}
		}
	}
}
