/*
 * Carries one tagged-label target and moves it to and from a binary stream. It raises a
 * property-change notification whenever the target is replaced. Pack, Unpack and GetByteLength all
 * defer to the label, so the encoded form is just the label's own bytes.
 */
using System;
using System.Collections.Generic;
using Utilities;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetOnuPortEgressShapingRequestBase : PackableNotifyBase, IEquatable<GetOnuPortEgressShapingRequestBase>
	{
		private TaggedLabelBase target;
		
		public GetOnuPortEgressShapingRequestBase()
			: base()
		{
			// Starts as a TaggedLabelUnknown so Target is never null, even before a value is
			// assigned.
			this.target = new TaggedLabelUnknown();
		}
		
		public GetOnuPortEgressShapingRequestBase(TaggedLabelBase target)
			: this()
		{
			this.Target = target;
		}
		
		public TaggedLabelBase Target
		{
			get { return this.target; }
			set
			{
				if( value == this.Target ) return;
				if( value == null ) throw new ArgumentNullException();
				this.target = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Target") );
			}
		}
		
		public bool Equals(GetOnuPortEgressShapingRequestBase other)
		{
			if( other == null ) return false;
			return this.Target.Equals( other.Target );
		}
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			this.Target.Pack( writer );
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// StaticUnpack yields a new label object that replaces the old one through the setter.
			// A failure is rethrown as a MessageUnpackException tagged with "Target" and carrying
			// the inner failure path.
			try { this.Target = TaggedLabelBase.StaticUnpack( reader ); }
			catch( MessageUnpackException ex ) { throw new MessageUnpackException( "Target", (IEnumerable<string>)ex.FailurePath ); }
		}
		
		public virtual Int32 GetByteLength()
		{
			int length = 0;
			
			length += this.Target.GetByteLength();
			
			return length;
		}
	}
}
