/*
 * The request that sets ONU port egress shaping, ID 202, reuses the get response's layout of
 * target and parameters. Each TrySend overload passes this request and a fresh empty
 * SetOnuPortEgressShapingResponse to the OLT connection, with no timeout, a TimeSpan or
 * milliseconds, and wraps the outcome in a SendResult. Each Send overload calls the matching
 * TrySend and then throws any error the result holds. Pack, Unpack and GetByteLength add nothing
 * to the base layout.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public class SetOnuPortEgressShapingRequest : GetOnuPortEgressShapingResponseBase, IMessageRequest, ICloneable, IEquatable<SetOnuPortEgressShapingRequest>
	{
		public SetOnuPortEgressShapingRequest()
			: base()
		{
		}
		
		public SetOnuPortEgressShapingRequest(TaggedLabelBase target, OnuEgressShapingParams param)
			: this()
		{
			this.Target = target;
			this.Param = param;
		}
		
		UInt16 IMessagePart.MessageID
		{
			get { return 202; }
		}
		
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult( olt.Send(this, new SetOnuPortEgressShapingResponse()) );
		}
		
		public SendResult Send(OltCommunication olt)
		{
			var rt = this.TrySend( olt );
			rt.ThrowErrorExceptions();
			return rt;
		}
		
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult( olt.Send(this, new SetOnuPortEgressShapingResponse(), timeout) );
		}
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var rt = this.TrySend( olt, timeout );
			rt.ThrowErrorExceptions();
			return rt;
		}
		
		public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult( olt.Send(this, new SetOnuPortEgressShapingResponse(), timeoutMs) );
		}
		
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			var rt = this.TrySend( olt, timeoutMs );
			rt.ThrowErrorExceptions();
			return rt;
		}
		
		public new bool Equals(SetOnuPortEgressShapingRequest other)
		{
			if( other == null ) return false;
			return base.Equals(other);
		}
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack( writer );
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack( reader );
		}
		
		public override Int32 GetByteLength()
		{
			var length = base.GetByteLength();
			return length;
		}
		
		public SetOnuPortEgressShapingRequest Clone()
		{
			var rt = new SetOnuPortEgressShapingRequest();
			// Target and Param are each copied through their own Clone methods instead of
			// assigning the same instances.
			rt.Target = (TaggedLabelBase)this.Target.Clone();
			rt.Param = this.Param.Clone();
			return rt;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		public GetOnuPortEgressShapingResponse ToGetResponse()
		{
			var rt = new GetOnuPortEgressShapingResponse();
			rt.Target = (TaggedLabelBase)this.Target.Clone();
			rt.Param = this.Param.Clone();
			return rt;
		}
		
		public new class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// This check runs for TrySend too. On a successful reply whose target differs from
				// the one sent, the constructor throws IDFieldMismatchException, so even the
				// non-throwing overloads can throw.
				if( this.IsSuccess )
				{
					if( !this.Request.Target.Equals( this.Response.Target ) )
					{
						throw new IDFieldMismatchException( string.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target) );
					}
				}
			}
			/// <summary>
			/// Casts the base request to this message type so callers get typed access to Target
			/// and Param.
			/// </summary>
			new public SetOnuPortEgressShapingRequest Request
			{
				get { return (SetOnuPortEgressShapingRequest)base.Request; }
			}
			new public SetOnuPortEgressShapingResponse Response
			{
				get { return (SetOnuPortEgressShapingResponse)base.Response; }
			}
		}
	}
}
