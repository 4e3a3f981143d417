/*
 * Reply to the set-egress-shaping request, ID 202, carrying only the target through
 * GetOnuPortEgressShapingRequestBase, so its wire layout is that of a get request. Clone and
 * ToGetRequest both build a new object holding a clone of the target. ToGetRequest backs the
 * descriptor's converter to the get request with ID 201.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public class SetOnuPortEgressShapingResponse : GetOnuPortEgressShapingRequestBase, IMessageResponse, ICloneable, IEquatable<SetOnuPortEgressShapingResponse>
	{
		public SetOnuPortEgressShapingResponse()
			: base()
		{
		}
		
		UInt16 IMessagePart.MessageID
		{
			get { return 202; }
		}
		
		public new bool Equals(SetOnuPortEgressShapingResponse other)
		{
			if( other == null ) return false;
			// Equality rests only on the target.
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
		
		public SetOnuPortEgressShapingResponse Clone()
		{
			var rt = new SetOnuPortEgressShapingResponse();
			rt.Target = (TaggedLabelBase)this.Target.Clone();
			return rt;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		public GetOnuPortEgressShapingRequest ToGetRequest()
		{
			var rt = new GetOnuPortEgressShapingRequest();
			rt.Target = (TaggedLabelBase)this.Target.Clone();
			return rt;
		}
	}
}
