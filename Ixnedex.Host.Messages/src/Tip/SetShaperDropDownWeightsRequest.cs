/*
 * The request that sets shaper drop-down weights, ID 351, is laid out like the get response: a
 * port followed by the bounded list of 16-bit weights. Each TrySend overload hands the OLT
 * connection this request with a fresh empty SetShaperDropDownWeightsResponse, with no timeout, a
 * TimeSpan or milliseconds, and wraps the outcome in a SendResult. Each Send overload does the
 * same and then throws any error the result holds. Pack, Unpack and GetByteLength defer to the
 * base unchanged.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public class SetShaperDropDownWeightsRequest : GetShaperDropDownWeightsResponseBase, IMessageRequest, ICloneable, IEquatable<SetShaperDropDownWeightsRequest>
	{
		public SetShaperDropDownWeightsRequest()
			: base()
		{
		}
		
		public SetShaperDropDownWeightsRequest(PortLabel port, IList<UInt16> weights)
			: this()
		{
			this.Port = port;
			// Weights are loaded into the list the base constructor created, keeping its bounds of
			// seven, rather than assigned through the setter.
			this.Weights.SetEntries( weights );
		}
		
		UInt16 IMessagePart.MessageID
		{
			get { return 351; }
		}
		
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult( olt.Send(this, new SetShaperDropDownWeightsResponse()) );
		}
		
		public SendResult Send(OltCommunication olt)
		{
			var rt = this.TrySend( olt );
			rt.ThrowErrorExceptions();
			return rt;
		}
		
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult( olt.Send(this, new SetShaperDropDownWeightsResponse(), timeout) );
		}
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var rt = this.TrySend( olt, timeout );
			rt.ThrowErrorExceptions();
			return rt;
		}
		
		public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult( olt.Send(this, new SetShaperDropDownWeightsResponse(), timeoutMs) );
		}
		
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			var rt = this.TrySend( olt, timeoutMs );
			rt.ThrowErrorExceptions();
			return rt;
		}
		
		public new bool Equals(SetShaperDropDownWeightsRequest other)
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
		
		public SetShaperDropDownWeightsRequest Clone()
		{
			var rt = new SetShaperDropDownWeightsRequest();
			rt.Port = this.Port.Clone();
			// The cloned list must keep the same entry bounds, or the Weights setter throws
			// ArgumentException.
			rt.Weights = this.Weights.Clone();
			return rt;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		public GetShaperDropDownWeightsResponse ToGetResponse()
		{
			var rt = new GetShaperDropDownWeightsResponse();
			rt.Port = this.Port.Clone();
			rt.Weights = this.Weights.Clone();
			return rt;
		}
		
		public new class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Only a successful reply is checked. If its port differs from the one sent, the
				// constructor throws IDFieldMismatchException, which happens in TrySend as well as
				// in Send.
				if( this.IsSuccess )
				{
					if( !this.Request.Port.Equals( this.Response.Port ) )
					{
						throw new IDFieldMismatchException( string.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port) );
					}
				}
			}
			new public SetShaperDropDownWeightsRequest Request
			{
				get { return (SetShaperDropDownWeightsRequest)base.Request; }
			}
			new public SetShaperDropDownWeightsResponse Response
			{
				get { return (SetShaperDropDownWeightsResponse)base.Response; }
			}
		}
	}
}
