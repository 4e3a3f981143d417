/*
 * Models the set request for message 0x0220, which carries a PortLabel target and a 16-bit
 * SyncTime. It is sent through OltCommunication with an empty SetEponSyncTimeResponse to fill. The
 * wire form is the target's encoding followed by SyncTime, and GetByteLength must stay in step
 * with Pack and Unpack. ToGetResponse lets the descriptor's converter show this request as a get
 * response holding the same values.
 */
using System;
using Utilities;
using OltCommunicationLib;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetEponSyncTimeRequest : PackableBase, IMessageRequest, IEquatable<SetEponSyncTimeRequest>
	{
		PortLabel target;
		ushort syncTime;
	
		public SetEponSyncTimeRequest()
		{
			target = new PortLabel();
			syncTime = 0;
		}
		
		/// <summary>
		/// Runs the default constructor first so both fields hold defaults, then assigns through
		/// the properties, where a null target throws.
		/// </summary>
		public SetEponSyncTimeRequest(PortLabel target, ushort syncTime)
			: this()
		{
			Target = target;
			SyncTime = syncTime;
		}
		
		public PortLabel Target { get { return target; } set { if (value == null) throw new ArgumentNullException(); target = value; } }
		public ushort SyncTime { get { return syncTime; } set { syncTime = value; } }
		
		ushort IMessagePart.MessageID { get { return 0x0220; } }
		
		public SendResult Send(OltCommunication olt)
		{ return new SendResult(olt.Send(this, new SetEponSyncTimeResponse())); }
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{ return new SendResult(olt.Send(this, new SetEponSyncTimeResponse(), timeout)); }
		
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{ return new SendResult(olt.Send(this, new SetEponSyncTimeResponse(), timeoutMs)); }

		public bool Equals(SetEponSyncTimeRequest other)
		{
			if (other == null) return false;
			return Target.Equals(other.Target) && SyncTime.Equals(other.SyncTime);
		}
		
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// A successful reply whose Target differs from the one sent throws
				// IDFieldMismatchException. SyncTime is not compared because the reply does not
				// carry it.
				if(IsSuccess && !Request.Target.Equals(Response.Target))
					throw new IDFieldMismatchException( String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target) );
			}
		
			public new SetEponSyncTimeRequest Request { get { return (SetEponSyncTimeRequest)base.Request; } }
			public new SetEponSyncTimeResponse Response { get { return (SetEponSyncTimeResponse)base.Response; } }
		}

		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			// BinaryWriter writes the ushort as two little-endian bytes after the target, and
			// Unpack reads them back in the same order.
			writer.Write(SyncTime);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			Target.Unpack(reader);
			SyncTime = reader.ReadUInt16();
		}
		
		public int GetByteLength()
		{
			int result = 0;
			result += Target.GetByteLength();
			// Adds two bytes for SyncTime; with a 4-byte target encoding, for example, the total
			// is 6.
			result += 2;
			return result;
		}
		
		public SetEponSyncTimeRequest Clone()
		{
			SetEponSyncTimeRequest result = new SetEponSyncTimeRequest();
			result.Target = Target.Clone();
			result.SyncTime = SyncTime;
			return result;
		}
		
		object ICloneable.Clone() { return Clone(); }
		
		public GetEponSyncTimeResponse ToGetResponse()
		{
			GetEponSyncTimeResponse result = new GetEponSyncTimeResponse();
			result.Target = Target.Clone();
			result.SyncTime = SyncTime;
			return result;
		}
	}
}
