/*
 * Holds a single port label and serializes it by delegating to the label, raising a notification
 * when the port object is swapped.
 */
using System;
using Utilities;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetShaperDropDownWeightsRequestBase : PackableNotifyBase, IEquatable<GetShaperDropDownWeightsRequestBase>
	{
		private PortLabel port;
		
		public GetShaperDropDownWeightsRequestBase()
			: base()
		{
			this.port = new PortLabel();
		}
		
		public GetShaperDropDownWeightsRequestBase(PortLabel port)
			: this()
		{
			this.Port = port;
		}
		
		public PortLabel Port
		{
			get { return this.port; }
			set
			{
				if( value == this.Port ) return;
				if( value == null ) throw new ArgumentNullException();
				this.port = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Port") );
			}
		}
		
		public bool Equals(GetShaperDropDownWeightsRequestBase other)
		{
			if( other == null ) return false;
			return this.Port.Equals( other.Port );
		}
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			this.Port.Pack( writer );
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Any exception from the label, of any type, is turned into a MessageUnpackException
			// naming "Port". Unlike the tagged-label classes, it passes on no inner failure path.
			try { this.Port.Unpack( reader ); }
			catch( Exception ) { throw new MessageUnpackException("Port"); }
		}
		
		public virtual Int32 GetByteLength()
		{
			int length = 0;
			
			// The port is counted as a fixed 8 bytes instead of asking the label for its length.
			length += 8;
			
			return length;
		}
	}
}
