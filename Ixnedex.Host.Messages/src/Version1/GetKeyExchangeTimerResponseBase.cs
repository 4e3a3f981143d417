/*
 * Holds a LogLink and a 16-bit ExchangeFrequency and serializes them in that order. Pack writes
 * the link and then the UInt16, and Unpack reads them back in the same sequence, so the two
 * methods must stay in step. The setters skip unchanged values and otherwise raise
 * PropertyChanged, including when Unpack assigns the frequency. Equality compares both fields, and
 * GetByteLength reports their fixed total.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetKeyExchangeTimerResponseBase : PackableNotifyBase, IEquatable<GetKeyExchangeTimerResponseBase>
	{
		/// <summary>
		/// Never null: it is created in the constructor, and the Link setter throws on null.
		/// </summary>
		LogLink link;
		UInt16 exchangeFrequency;

		public GetKeyExchangeTimerResponseBase()
		{
			link = new LogLink();
			exchangeFrequency = 0;
		}

		public GetKeyExchangeTimerResponseBase( LogLink link, UInt16 exchangeFrequency) : this()
		{
			this.Link = link;
			this.ExchangeFrequency = exchangeFrequency;
		}

		public LogLink Link
		{
			get
			{
				return link;
			}

			set
			{
				if( value == this.Link)
					return;
				if(value == null)
					throw new ArgumentNullException();

				link = value;
				OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "Link"));
			}
		}

		public UInt16 ExchangeFrequency
		{
			get
			{
				return exchangeFrequency;
			}

			set
			{
				// An unchanged frequency returns early, so Unpack raises PropertyChanged only when
				// the value read differs.
				if( value == this.ExchangeFrequency)
					return;

				exchangeFrequency = value;
				OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "ExchangeFrequency"));
			}
		}

		#region IEquatable<SetKeyExchangeTimerResponse> Members

		public bool Equals( GetKeyExchangeTimerResponseBase other)
		{
			if( other == null)
				return false;
			return( this.Link.Equals( other.Link)						&&
						this.ExchangeFrequency.Equals( other.ExchangeFrequency)			);
		}

		#endregion

		#region PackableNotifyBase Members
		public override void Pack( BinaryWriter writer)
		{
			this.Link.Pack( writer);
			// BinaryWriter writes the UInt16 as 2 little-endian bytes, which is the 2 counted in
			// GetByteLength.
			writer.Write( this.ExchangeFrequency);

		}

		public override void Unpack( BinaryReader reader)
		{
			try
			{
				// The link unpacks in place, and its error is rethrown tagged with "Link" and the
				// inner failure path.
				this.Link.Unpack( reader);
			}
			catch ( MessageUnpackException ex)
			{
				throw new MessageUnpackException( "Link", ex.FailurePath);
			}

			try
			{
				// Any failure here, such as the stream ending before 2 bytes, becomes a
				// MessageUnpackException naming ExchangeFrequency.
				this.ExchangeFrequency = reader.ReadUInt16();
			}
			catch ( Exception)
			{
				throw new MessageUnpackException( "ExchangeFrequency");
			}

		}
		

		#endregion
		
		#region IHasByteLength Members
		public virtual int GetByteLength()
		{
			int byteLength = 0;
			// Example: 10 for the link plus 2 for the frequency gives 12.
			byteLength += 10;
			byteLength += 2;
			return byteLength;
		}

		#endregion



	}
}
