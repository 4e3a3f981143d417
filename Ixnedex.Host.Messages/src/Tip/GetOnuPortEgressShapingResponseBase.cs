/*
 * Pairs a tagged-label target with a set of egress shaping parameters and serializes them in a
 * fixed order: target first, then parameters. Both fields start non-null and the setters reject
 * null, so the pack, compare and length methods call into them without checks. Each setter skips
 * the change event when handed the current value.
 */
using System;
using System.Collections.Generic;
using Utilities;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetOnuPortEgressShapingResponseBase : PackableNotifyBase, IEquatable<GetOnuPortEgressShapingResponseBase>
	{
		private TaggedLabelBase target;
		private OnuEgressShapingParams param;
		
		public GetOnuPortEgressShapingResponseBase()
			: base()
		{
			this.target = new TaggedLabelUnknown();
			this.param = new OnuEgressShapingParams();
		}
		
		public GetOnuPortEgressShapingResponseBase(TaggedLabelBase target, OnuEgressShapingParams param)
			: this()
		{
			this.Target = target;
			this.Param = param;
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
		
		public OnuEgressShapingParams Param
		{
			get { return this.param; }
			set
			{
				if( value == this.Param ) return;
				if( value == null ) throw new ArgumentNullException();
				this.param = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Param") );
			}
		}
		
		public bool Equals(GetOnuPortEgressShapingResponseBase other)
		{
			if( other == null ) return false;
			// Equal only when both the target and the parameters compare equal; a null argument
			// gives false.
			return this.Target.Equals( other.Target ) && this.Param.Equals( other.Param );
		}
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			this.Target.Pack( writer );
			this.Param.Pack( writer );
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// The read order must match Pack. The target is replaced by a freshly read label,
			// while the parameters object is filled in place, so it keeps its identity and this
			// class raises no Param change event.
			try { this.Target = TaggedLabelBase.StaticUnpack( reader ); }
			catch( MessageUnpackException ex ) { throw new MessageUnpackException( "Target", (IEnumerable<string>)ex.FailurePath ); }
			try { this.Param.Unpack( reader ); }
			catch( MessageUnpackException ex ) { throw new MessageUnpackException( "Param", (IEnumerable<string>)ex.FailurePath ); }
		}
		
		public virtual Int32 GetByteLength()
		{
			int length = 0;
			
			length += this.Target.GetByteLength();
			length += this.Param.GetByteLength();
			
			return length;
		}
	}
}
