/*
 * Builds the request for message 0x0221. It carries only a PortLabel target and is sent through
 * OltCommunication together with a fresh ClearEponSyncTimeResponse that receives the reply. Each
 * Send overload wraps the library's result in the nested SendResult, whose constructor checks that
 * a successful reply names the same Target as the request. Pack, Unpack and GetByteLength all pass
 * straight to the PortLabel, so the message's wire form is exactly the target's encoding.
 */
using System;
using Utilities;
using OltCommunicationLib;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class ClearEponSyncTimeRequest : PackableBase, IMessageRequest, IEquatable<ClearEponSyncTimeRequest>
	{
		PortLabel target;
	
		public ClearEponSyncTimeRequest()
		{
			target = new PortLabel();
		}
		
		/// <summary>
		/// Runs the default constructor first, then assigns through the Target setter, so a null
		/// argument throws ArgumentNullException.
		/// </summary>
		public ClearEponSyncTimeRequest(PortLabel target)
			: this()
		{
			Target = target;
		}
		
		public PortLabel Target { get { return target; } set { if (value == null) throw new ArgumentNullException(); target = value; } }
		
		ushort IMessagePart.MessageID { get { return 0x0221; } }
		
		public SendResult Send(OltCommunication olt)
		{ return new SendResult(olt.Send(this, new ClearEponSyncTimeResponse())); }
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{ return new SendResult(olt.Send(this, new ClearEponSyncTimeResponse(), timeout)); }
		
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{ return new SendResult(olt.Send(this, new ClearEponSyncTimeResponse(), timeoutMs)); }

		public bool Equals(ClearEponSyncTimeRequest other)
		{
			if (other == null) return false;
			return Target.Equals(other.Target);
		}
		
		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>
			/// When the exchange succeeded but the response Target differs from the request Target,
			/// this throws IDFieldMismatchException instead of returning a result. A failed send
			/// skips the check.
			/// </summary>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				if(IsSuccess && !Request.Target.Equals(Response.Target))
					throw new IDFieldMismatchException( String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target) );
			}
		
			public new ClearEponSyncTimeRequest Request { get { return (ClearEponSyncTimeRequest)base.Request; } }
			public new ClearEponSyncTimeResponse Response { get { return (ClearEponSyncTimeResponse)base.Response; } }
		}

		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			Target.Unpack(reader);
		}
		
		public int GetByteLength()
		{
			int result = 0;
			result += Target.GetByteLength();
			return result;
		}
		
		public ClearEponSyncTimeRequest Clone()
		{
			// The copy's Target is set to what Target.Clone() returns, not to this instance's
			// PortLabel reference.
			ClearEponSyncTimeRequest result = new ClearEponSyncTimeRequest();
			result.Target = Target.Clone();
			return result;
		}
		
		object ICloneable.Clone() { return Clone(); }
	}
}
