using System;
using System.ComponentModel;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	///  Structure for the ONU's required data about an IGMP group
	/// </summary>
	public class OnuIgmpGroup
		: PackableNotifyBase,
		  ICustomType,
		  IEquatable<OnuIgmpGroup>
	{
		/// <summary>
		///  Constructs an empty instance of the OnuIgmpGroup structure
		/// </summary>
		public OnuIgmpGroup()
		{
			// Starts from a fresh address so Ip is never null; Pack and Equals call straight into
			// it.
			ip = new IpAddress();
			ports = OnuIgmpPortBitmap.None;
			vid = 0;
		}
		
		private IpAddress ip;
		/// <summary>
		///  IP address of the group
		/// </summary>
		public IpAddress Ip
		{
			get { return ip; }
			set
			{
				// Equal values return early so no change event fires; a null is only rejected once
				// it differs from the current address.
				if( value == Ip ) return;
				if( value == null ) throw new ArgumentNullException();
				ip = value;
				OnPropertyChanged( new PropertyChangedEventArgs("Ip") );
			}
		}

		/// <summary>
		///  Constructs a new instance of the OnuIgmpGroup structure
		/// </summary>
		/// <param name="ip">Initial value for property IP</param>
		/// <param name="ports">Initial value for property Ports</param>
		/// <param name="vid">Initial value for property VID</param>
		public OnuIgmpGroup( IpAddress ip,
							 OnuIgmpPortBitmap ports,
							 System.UInt16 vid )
			: this()
		{
			// Goes through the setters so a null address is still rejected and change events fire.
			Ip = ip;
			Ports = ports;
			Vid = vid;
		}

		private OnuIgmpPortBitmap ports;
		/// <summary>
		///  Ports to which the group applies
		/// </summary>
		public OnuIgmpPortBitmap Ports
		{
			get { return ports; }
			set
			{
				if( value == Ports ) return;
				ports = value;
				OnPropertyChanged( new PropertyChangedEventArgs("Ports") );
			}
		}

		private System.UInt16 vid;
		/// <summary>
		///  VID associated with the group
		/// </summary>
		public System.UInt16 Vid
		{
			get { return vid; }
			set
			{
				if( value == Vid ) return;
				vid = value;
				OnPropertyChanged( new PropertyChangedEventArgs("Vid") );
			}
		}

		/// <summary>
		///  Indicates whether this instance and a specified object are equal
		/// </summary>
		/// <param name="other">Another object to compare to.</param>
		/// <returns>true if obj and this instance are the same type and represent the same value; otherwise, false</returns>
		public bool Equals( OnuIgmpGroup other )
		{
			if( other == null )
				return false;

			// All three fields must match; Ip is dereferenced, so it relies on Ip never being
			// null.
			return Ip.Equals(other.Ip) &&
				   Ports.Equals(other.Ports) &&
				   Vid.Equals(other.Vid);
		}

		/// <summary>
		///  Packs this instance into a byte array using the supplied writer
		/// </summary>
		/// <param name="writer">The BinaryWriter to which to write the packed data</param>
		public override void Pack( System.IO.BinaryWriter writer )
		{
			// Wire order is Ip, then the port bitmap as one byte, then the VID; Unpack reads in
			// the same order.
			Ip.Pack(writer);
			// The bitmap is cut to a single byte, so only its low eight bits reach the wire.
			writer.Write((System.Byte)Ports);
			writer.Write(Vid);
		}

		/// <summary>
		///  Creates a new instance of the OnuIgmpGroup structure that is a copy of this instance.
		/// </summary>
		/// <returns>A new instance of the OnuIgmpGroup structure that is an exact copy of this instance.</returns>
		public OnuIgmpGroup Clone()
		{
			OnuIgmpGroup copy = new OnuIgmpGroup();
			// The address is cloned so the copy does not share a mutable IpAddress with this
			// instance.
			copy.Ip = Ip.Clone();
			copy.Ports = Ports;
			copy.Vid = Vid;
			return copy;
		}

		/// <summary>
		///  Gets the number of bytes this instance will occupy when serialized.
		/// </summary>
		public int GetByteLength()
		{
			// Fixed size: 4 for the address, 1 for ports, 2 for the VID, giving 7 bytes in all.
			int length = 0;
			length += 4; // ip
			length += 1; // ports
			length += 2; // vid
			return length;
		}

		/// <summary>
		///  Unpacks this instance from a byte array using the supplied reader
		/// </summary>
		/// <param name="reader">The BinaryReader from which to read the packed data</param>
		public override void Unpack( System.IO.BinaryReader reader )
		{
			// Each field is wrapped separately so a short read names the field that failed; fields
			// read before it stay updated.
			try { Ip.Unpack(reader); }
			catch( Exception ) { throw new MessageUnpackException("Ip"); }

			// Any byte value is cast into the bitmap unchecked, including bits no port uses.
			try { Ports = (OnuIgmpPortBitmap)reader.ReadByte(); }
			catch( Exception ) { throw new MessageUnpackException("Ports"); }

			try { Vid = reader.ReadUInt16(); }
			catch( Exception ) { throw new MessageUnpackException("Vid"); }
		}

		/// <summary>
		/// Explicit ICloneable implementation forwarding to the typed Clone.
		/// </summary>
		object System.ICloneable.Clone()
		{ return Clone(); }
	}
}
