/*
 * Carries one LogLink and serializes only that link. Pack and Unpack work on the held LogLink
 * instance itself, so the wire layout is just the link's own bytes. The Link setter raises
 * PropertyChanged when the link is replaced. Derived message types reuse this layout and the fixed
 * size from GetByteLength.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetKeyExchangeTimerRequestBase : PackableNotifyBase, IEquatable<GetKeyExchangeTimerRequestBase>
	{
		/// <summary>
		/// Never null: the constructor creates a LogLink, and the Link setter rejects null.
		/// </summary>
		LogLink link;

		public GetKeyExchangeTimerRequestBase()
		{
			link = new LogLink();
		}

		public GetKeyExchangeTimerRequestBase( LogLink link) : this()
		{
			this.Link = link;
		}

		public LogLink Link
		{
			get
			{
				return link;
			}

			set
			{
				// A value equal by == to the current link returns before the null check, so no
				// event fires. A null value falls through to the throw.
				if( value == this.Link)
					return;
				if(value == null)
					throw new ArgumentNullException();

				link = value;
				OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "Link"));
			}
		}

		#region IEquatable<GetKeyExchangeTimerRequest> Members

		public bool Equals( GetKeyExchangeTimerRequestBase other)
		{
			if( other == null)
				return false;
			return( this.Link.Equals( other.Link)						);
		}

		#endregion

		#region PackableNotifyBase Members
		public override void Pack( BinaryWriter writer)
		{
			this.Link.Pack( writer);

		}

		public override void Unpack( BinaryReader reader)
		{
			try
			{
				// Fills the existing Link object in place. Its MessageUnpackException is rethrown
				// tagged with "Link" and the inner failure path, so the error names this field.
				this.Link.Unpack( reader);
			}
			catch ( MessageUnpackException ex)
			{
				throw new MessageUnpackException( "Link", ex.FailurePath);
			}

		}
		

		#endregion
		
		#region IHasByteLength Members
		public virtual int GetByteLength()
		{
			int byteLength = 0;
			// A fixed size, independent of the link's contents. It is virtual so derived types can
			// add their own field sizes.
			byteLength += 10;
			return byteLength;
		}

		#endregion



	}
}
