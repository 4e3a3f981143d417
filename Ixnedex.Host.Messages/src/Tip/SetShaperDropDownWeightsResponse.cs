/*
 * Reply to the set-drop-down-weights request, ID 351, carrying only the port through
 * GetShaperDropDownWeightsRequestBase, so on the wire it is a single port label. Clone and
 * ToGetRequest each build a new object with a clone of the port. ToGetRequest backs the
 * descriptor's converter to the get request with ID 350.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public class SetShaperDropDownWeightsResponse : GetShaperDropDownWeightsRequestBase, IMessageResponse, ICloneable, IEquatable<SetShaperDropDownWeightsResponse>
	{
		public SetShaperDropDownWeightsResponse()
			: base()
		{
		}
		
		UInt16 IMessagePart.MessageID
		{
			get { return 351; }
		}
		
		public new bool Equals(SetShaperDropDownWeightsResponse other)
		{
			if( other == null ) return false;
			// Equality rests only on the port.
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
		
		public SetShaperDropDownWeightsResponse Clone()
		{
			var rt = new SetShaperDropDownWeightsResponse();
			rt.Port = this.Port.Clone();
			return rt;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		public GetShaperDropDownWeightsRequest ToGetRequest()
		{
			var rt = new GetShaperDropDownWeightsRequest();
			rt.Port = this.Port.Clone();
			return rt;
		}
	}
}
