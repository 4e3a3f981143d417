using System;
using System.ComponentModel;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	///  Configuration data for a single strobe
	/// </summary>
	public class OltStrobeSingle
		: PackableNotifyBase,
		  ICustomType,
		  IEquatable<OltStrobeSingle>
	{
		/// <summary>
		///  Constructs an empty instance of the OltStrobeSingle structure
		/// </summary>
		public OltStrobeSingle()
		{
			// Offset starts as a fresh zero UInt24, so Pack never meets a null value.
			offset = new UInt24();
			len = 0;
			mode = OltStrobeMode.NormalOperation;
			polarity = OltStrobePolarity.ActiveHigh;
		}

		private UInt24 offset;
		/// <summary>
		///  Strobe offset
		/// </summary>
		public UInt24 Offset
		{
			get { return offset; }
			set
			{
				// Equal values return early, so no change event fires; unlike Ip, a null is not
				// rejected here.
				if( value == Offset ) return;
				offset = value;
				OnPropertyChanged( new PropertyChangedEventArgs("Offset") );
			}
		}

		/// <summary>
		///  Constructs a new instance of the OltStrobeSingle structure
		/// </summary>
		/// <param name="offset">Initial value for property Offset</param>
		/// <param name="len">Initial value for property Len</param>
		/// <param name="mode">Initial value for property Mode</param>
		/// <param name="polarity">Initial value for property Polarity</param>
		public OltStrobeSingle( UInt24 offset,
								byte len,
								OltStrobeMode mode,
								OltStrobePolarity polarity )
			: this()
		{
			// Uses the setters so each assignment raises its change event.
			Offset = offset;
			Len = len;
			Mode = mode;
			Polarity = polarity;
		}

		private byte len;
		/// <summary>
		///  Strobe length
		/// </summary>
		public byte Len
		{
			get { return len; }
			set
			{
				if( value == Len ) return;
				len = value;
				OnPropertyChanged( new PropertyChangedEventArgs("Len") );
			}
		}

		private OltStrobeMode mode;
		/// <summary>
		///  Strobe mode
		/// </summary>
		public OltStrobeMode Mode
		{
			get { return mode; }
			set
			{
				if( value == Mode ) return;
				mode = value;
				OnPropertyChanged( new PropertyChangedEventArgs("Mode") );
			}
		}

		private OltStrobePolarity polarity;
		/// <summary>
		///  Strobe polarity
		/// </summary>
		public OltStrobePolarity Polarity
		{
			get { return polarity; }
			set
			{
				if( value == Polarity ) return;
				polarity = value;
				OnPropertyChanged( new PropertyChangedEventArgs("Polarity") );
			}
		}

		/// <summary>
		///  Indicates whether this instance and a specified object are equal
		/// </summary>
		/// <param name="other">Another object to compare to.</param>
		/// <returns>true if obj and this instance are the same type and represent the same value; otherwise, false</returns>
		public bool Equals( OltStrobeSingle other )
		{
			if( other == null )
				return false;

			// All four fields must match for equality.
			return Offset.Equals(other.Offset) &&
				   Len.Equals(other.Len) &&
				   Mode.Equals(other.Mode) &&
				   Polarity.Equals(other.Polarity);
		}

		/// <summary>
		///  Packs this instance into a byte array using the supplied writer
		/// </summary>
		/// <param name="writer">The BinaryWriter to which to write the packed data</param>
		public override void Pack( System.IO.BinaryWriter writer )
		{
			// Wire order is a 3-byte offset, then length, mode and polarity at one byte each;
			// Unpack mirrors it.
			Offset.Pack(writer);
			writer.Write(Len);
			// Mode and polarity are narrowed to a byte, so only values that fit in a byte survive
			// the trip.
			writer.Write((System.Byte)Mode);
			writer.Write((System.Byte)Polarity);
		}

		/// <summary>
		///  Creates a new instance of the OltStrobeSingle structure that is a copy of this instance.
		/// </summary>
		/// <returns>A new instance of the OltStrobeSingle structure that is an exact copy of this instance.</returns>
		public OltStrobeSingle Clone()
		{
			OltStrobeSingle copy = new OltStrobeSingle();
			// The offset is cloned so the copy does not share it with this instance.
			copy.Offset = Offset.Clone();
			copy.Len = Len;
			copy.Mode = Mode;
			copy.Polarity = Polarity;
			return copy;
		}

		/// <summary>
		///  Gets the number of bytes this instance will occupy when serialized.
		/// </summary>
		public int GetByteLength()
		{
			// Fixed size: 3 + 1 + 1 + 1 gives 6 bytes.
			int length = 0;
			length += 3; // offset
			length += 1; // len
			length += 1; // mode
			length += 1; // polarity
			return length;
		}

		/// <summary>
		///  Unpacks this instance from a byte array using the supplied reader
		/// </summary>
		/// <param name="reader">The BinaryReader from which to read the packed data</param>
		public override void Unpack( System.IO.BinaryReader reader )
		{
			// Offset is replaced with a newly unpacked value rather than filled in place.
			try { Offset = UInt24.StaticUnpack(reader); }
			catch( Exception ) { throw new MessageUnpackException("Offset"); }

			try { Len = reader.ReadByte(); }
			catch( Exception ) { throw new MessageUnpackException("Len"); }

			// Mode and polarity bytes are cast without range checks, so undefined enum values can
			// come through.
			try { Mode = (OltStrobeMode)reader.ReadByte(); }
			catch( Exception ) { throw new MessageUnpackException("Mode"); }

			try { Polarity = (OltStrobePolarity)reader.ReadByte(); }
			catch( Exception ) { throw new MessageUnpackException("Polarity"); }
		}

		object System.ICloneable.Clone()
		{ return Clone(); }
	}
}
