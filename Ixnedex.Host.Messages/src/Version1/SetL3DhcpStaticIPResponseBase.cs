/*
 * Holds the single Target link of the L3 static IP response and serializes just that link. Target
 * is never null: the constructor creates a LogLink, and the setter rejects null. The setter raises
 * PropertyChanged only when a different value is assigned.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	public class SetL3DhcpStaticIPResponseBase : PackableNotifyBase, IEquatable<SetL3DhcpStaticIPResponseBase>
	{
		LogLink target;

		public SetL3DhcpStaticIPResponseBase()
		{
			target = new LogLink();
		}

		public SetL3DhcpStaticIPResponseBase( LogLink target) : this()
		{
			this.Target = target;
		}

		public LogLink Target
		{
			get
			{
				return target;
			}

			set
			{
				// A value equal by == returns early without an event; null otherwise throws.
				if( value == this.Target)
					return;
				if(value == null)
					throw new ArgumentNullException();

				target = value;
				OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "Target"));
			}
		}

		#region IEquatable<SetL3DhcpStaticIPResponse> Members

		public bool Equals( SetL3DhcpStaticIPResponseBase other)
		{
			if( other == null)
				return false;
			return( this.Target.Equals( other.Target));
		}

		#endregion

		#region PackableNotifyBase Members
		public override void Pack( BinaryWriter writer)
		{
			this.Target.Pack( writer);

		}

		public override void Unpack( BinaryReader reader)
		{
			try
			{
				// Target unpacks into the existing LogLink. Errors are rethrown tagged with
				// "Target" and the inner failure path.
				this.Target.Unpack( reader);
			}
			catch ( MessageUnpackException ex)
			{
				throw new MessageUnpackException( "Target", ex.FailurePath);
			}

		}
		

		#endregion
		
		#region IHasByteLength Members
		public virtual int GetByteLength()
		{
			int byteLength = 0;
			// A fixed 10 regardless of content; SetL3DhcpStaticIPResponse reuses this total
			// unchanged.
			byteLength += 10;
			return byteLength;
		}

		#endregion



	}
}
