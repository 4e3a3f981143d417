/*
 * Carries one fixed-size record of counts, two 64-bit port maps and a services value, and converts
 * it to and from a binary stream. Pack, Unpack and GetByteLength follow the same field order and
 * widths, 26 bytes in total, so a field that is added or moved must be changed in all three. Every
 * property setter raises PropertyChanged only when the value actually changes. The full
 * constructor, Clone and Unpack all assign through those setters. Equality compares all twelve
 * fields one by one.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class TelbezoOnuCapsTlv : PackableNotifyBase, ICustomType, ICloneable, IEquatable<TelbezoOnuCapsTlv>
	{
		#region Fields

		/// <summary>
		/// Stored as the enum but packed and unpacked as a single byte.
		/// </summary>
		private TelbezoOnuServicesSupported services;

		private byte numGePorts;
		/// <summary>
		/// Packed as 8 bytes, one of the two widest fields of the record.
		/// </summary>
		private ulong gePortMap;

		private byte numFePorts;
		private ulong fePortMap;

		private byte numPotsPorts;
		private byte numE1Ports;

		private byte numUpstreamQueues;
		private byte numQueuesPerPortUpMax;

		private byte numDownstreamQueues;
		private byte numQueuesPerPortDnMax;

		private byte batteryBackup;

		#endregion

		#region Constructor
		/// <summary>
		/// Gives the all-zero record that Clone and the full constructor start from. Its fields are
		/// written directly, so no PropertyChanged fires here.
		/// </summary>
		public TelbezoOnuCapsTlv()
		{
			this.services = TelbezoOnuServicesSupported.None;

			this.numGePorts = 0;
			this.gePortMap = 0;

			this.numFePorts = 0;
			this.fePortMap = 0;

			this.numPotsPorts = 0;
			this.numE1Ports = 0;

			this.numUpstreamQueues = 0;
			this.numQueuesPerPortUpMax = 0;

			this.numDownstreamQueues = 0;
			this.numQueuesPerPortDnMax = 0;

			this.batteryBackup = 0;
		}
		#endregion

		/// <summary>
		/// Chains to the default constructor and then assigns through the properties. A setter
		/// raises an event only for arguments that differ from zero or None.
		/// </summary>
		public TelbezoOnuCapsTlv
			(
				TelbezoOnuServicesSupported services,

				byte numGePorts,
				ulong gePortMap,

				byte numFePorts,
				ulong fePortMap,

				byte numPotsPorts,
				byte numE1Ports,

				byte numUpstreamQueues,
				byte numQueuesPerPortUpMax,

				byte numDownstreamQueues,
				byte numQueuesPerPortDnMax,

				byte batteryBackup
			) : this()
		{
			this.Services = services;

			this.NumGePorts = numGePorts;
			this.GePortMap = gePortMap;

			this.NumFePorts = numFePorts;
			this.FePortMap = fePortMap;

			this.NumPotsPorts = numPotsPorts;
			this.NumE1Ports = numE1Ports;

			this.NumUpstreamQueues = numUpstreamQueues;
			this.NumQueuesPerPortUpMax = numQueuesPerPortUpMax;

			this.NumDownstreamQueues = numDownstreamQueues;
			this.NumQueuesPerPortDnMax = numQueuesPerPortDnMax;

			this.BatteryBackup = batteryBackup;
		}

		#region Properties

		/// <summary>
		/// The setters here and below share one rule: assigning the current value returns early
		/// with no event, and any other value is stored and then announced by its property name.
		/// </summary>
		public TelbezoOnuServicesSupported Services
		{
			get { return this.services; }
			set
			{
				if ( value == this.Services ) { return; }

				this.services = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "Services" ) );
			}
		}

		public Byte NumGePorts
		{
			get { return this.numGePorts; }
			set
			{
				if ( value == this.NumGePorts ) { return; }

				this.numGePorts = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "NumGePorts" ) );
			}
		}

		public UInt64 GePortMap
		{
			get { return this.gePortMap; }
			set
			{
				if ( value == this.GePortMap ) { return; }

				this.gePortMap = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "GePortMap" ) );
			}
		}

		public Byte NumFePorts
		{
			get { return this.numFePorts; }
			set
			{
				if ( value == this.NumFePorts ) { return; }

				this.numFePorts = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "NumFePorts" ) );
			}
		}

		public UInt64 FePortMap
		{
			get { return this.fePortMap; }
			set
			{
				if ( value == this.FePortMap ) { return; }

				this.fePortMap = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "FePortMap" ) );
			}
		}

		public Byte NumPotsPorts
		{
			get { return this.numPotsPorts; }
			set
			{
				if ( value == this.NumPotsPorts ) { return; }

				this.numPotsPorts = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "NumPotsPorts" ) );
			}
		}

		public Byte NumE1Ports
		{
			get { return this.numE1Ports; }
			set
			{
				if ( value == this.NumE1Ports ) { return; }

				this.numE1Ports = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "NumE1Ports" ) );
			}
		}

		public Byte NumUpstreamQueues
		{
			get { return this.numUpstreamQueues; }
			set
			{
				if ( value == this.NumUpstreamQueues ) { return; }

				this.numUpstreamQueues = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "NumUpstreamQueues" ) );
			}
		}

		public Byte NumQueuesPerPortUpMax
		{
			get { return this.numQueuesPerPortUpMax; }
			set
			{
				if ( value == this.NumQueuesPerPortUpMax ) { return; }

				this.numQueuesPerPortUpMax = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "NumQueuesPerPortUpMax" ) );
			}
		}

		public Byte NumDownstreamQueues
		{
			get { return this.numDownstreamQueues; }
			set
			{
				if ( value == this.NumDownstreamQueues ) { return; }

				this.numDownstreamQueues = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "NumDownstreamQueues" ) );
			}
		}

		public Byte NumQueuesPerPortDnMax
		{
			get { return this.numQueuesPerPortDnMax; }
			set
			{
				if ( value == this.NumQueuesPerPortDnMax ) { return; }

				this.numQueuesPerPortDnMax = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "NumQueuesPerPortDnMax" ) );
			}
		}

		public Byte BatteryBackup
		{
			get { return this.batteryBackup; }
			set
			{
				if ( value == this.BatteryBackup ) { return; }

				this.batteryBackup = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "BatteryBackup" ) );
			}
		}

		#endregion

		#region IEquatable<TelbezoOnuCapsTlv> Members

		/// <summary>
		/// Compares the twelve fields in packing order and stops at the first difference; a null
		/// other returns false. There is no runtime type check, so a subclass instance with the
		/// same field values compares equal.
		/// </summary>
		public bool Equals( TelbezoOnuCapsTlv other )
		{
			if ( (object)other == null ) { return false; }

			return
				   this.Services.Equals( other.Services )

				&& this.NumGePorts.Equals( other.NumGePorts )
				&& this.GePortMap.Equals( other.GePortMap )

				&& this.NumFePorts.Equals( other.NumFePorts )
				&& this.FePortMap.Equals( other.FePortMap )

				&& this.NumPotsPorts.Equals( other.NumPotsPorts )
				&& this.NumE1Ports.Equals( other.NumE1Ports )

				&& this.NumUpstreamQueues.Equals( other.NumUpstreamQueues )
				&& this.NumQueuesPerPortUpMax.Equals( other.NumQueuesPerPortUpMax )

				&& this.NumDownstreamQueues.Equals( other.NumDownstreamQueues )
				&& this.NumQueuesPerPortDnMax.Equals( other.NumQueuesPerPortDnMax )

				&& this.BatteryBackup.Equals( other.BatteryBackup )
			 ;
		}

		#endregion

		#region IPackable Members
		/// <summary>
		/// Writes the fields in the order Unpack reads them. BinaryWriter writes each of the two
		/// port maps as 8 little-endian bytes and every other field as one byte.
		/// </summary>
		public override void Pack( BinaryWriter writer )
		{
			// The cast keeps only the low 8 bits of the enum value, which matches the single byte
			// that Unpack reads back.
			writer.Write( (Byte)this.Services );
			writer.Write( this.NumGePorts );
			writer.Write( this.GePortMap );
			writer.Write( this.NumFePorts );
			writer.Write( this.FePortMap );
			writer.Write( this.NumPotsPorts );
			writer.Write( this.NumE1Ports );
			writer.Write( this.NumUpstreamQueues );
			writer.Write( this.NumQueuesPerPortUpMax );
			writer.Write( this.NumDownstreamQueues );
			writer.Write( this.NumQueuesPerPortDnMax );
			writer.Write( this.BatteryBackup );
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Builds an independent copy by starting from the all-zero record and copying each field
		/// through its setter. Every field is a value type, so nothing is shared with the original.
		/// </summary>
		public TelbezoOnuCapsTlv Clone()
		{
			TelbezoOnuCapsTlv clone = new TelbezoOnuCapsTlv();
			clone.Services = this.Services;
			clone.NumGePorts = this.NumGePorts;
			clone.GePortMap = this.GePortMap;
			clone.NumFePorts = this.NumFePorts;
			clone.FePortMap = this.FePortMap;
			clone.NumPotsPorts = this.NumPotsPorts;
			clone.NumE1Ports = this.NumE1Ports;
			clone.NumUpstreamQueues = this.NumUpstreamQueues;
			clone.NumQueuesPerPortUpMax = this.NumQueuesPerPortUpMax;
			clone.NumDownstreamQueues = this.NumDownstreamQueues;
			clone.NumQueuesPerPortDnMax = this.NumQueuesPerPortDnMax;
			clone.BatteryBackup = this.BatteryBackup;
			return clone;
		}

		/// <summary>
		/// An explicit ICloneable implementation lets the public Clone return the typed record.
		/// </summary>
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Sums fixed widths that do not depend on field values: ten one-byte fields plus two
		/// 8-byte port maps, so 10 + 16 = 26.
		/// </summary>
		public int GetByteLength()
		{
			unchecked { int length = 0;
				length += 1; // services
				length += 1; // NumGePorts
				length += 8; // GePortMap
				length += 1; // NumFePorts
				length += 8; // FePortMap
				length += 1; // NumPotsPorts
				length += 1; // NumE1Ports
				length += 1; // NumUpstreamQueues
				length += 1; // NumQueuesPerPortUpMax
				length += 1; // NumDownstreamQueues
				length += 1; // NumQueuesPerPortDnMax
				length += 1; // BatteryBackup
				return length; }
		}

		#endregion

		#region IUnpackable Members
		/// <summary>
		/// Reads the fields in the order Pack writes them. Each read has its own try block, so a
		/// short or failing read reports the name of the field where it stopped. Fields read before
		/// the failure keep their new values, which can leave the record partly updated.
		/// </summary>
		public override void Unpack( BinaryReader reader )
		{
			// Any byte value is cast to the enum with no range check.
			try { this.Services = (TelbezoOnuServicesSupported)reader.ReadByte(); }
			catch ( Exception ) { throw new MessageUnpackException( "Services" ); }

			try { this.NumGePorts = reader.ReadByte(); }
			catch ( Exception ) { throw new MessageUnpackException( "NumGePorts" ); }

			// Reads 8 bytes as a little-endian unsigned value, mirroring Pack.
			try { this.GePortMap = reader.ReadUInt64(); }
			catch ( Exception ) { throw new MessageUnpackException( "GePortMap" ); }

			try { this.NumFePorts = reader.ReadByte(); }
			catch ( Exception ) { throw new MessageUnpackException( "NumFePorts" ); }

			try { this.FePortMap = reader.ReadUInt64(); }
			catch ( Exception ) { throw new MessageUnpackException( "FePortMap" ); }

			try { this.NumPotsPorts = reader.ReadByte(); }
			catch ( Exception ) { throw new MessageUnpackException( "NumPotsPorts" ); }

			try { this.NumE1Ports = reader.ReadByte(); }
			catch ( Exception ) { throw new MessageUnpackException( "NumE1Ports" ); }

			try { this.NumUpstreamQueues = reader.ReadByte(); }
			catch ( Exception ) { throw new MessageUnpackException( "NumUpstreamQueues" ); }

			try { this.NumQueuesPerPortUpMax = reader.ReadByte(); }
			catch ( Exception ) { throw new MessageUnpackException( "NumQueuesPerPortUpMax" ); }

			try { this.NumDownstreamQueues = reader.ReadByte(); }
			catch ( Exception ) { throw new MessageUnpackException( "NumDownstreamQueues" ); }

			try { this.NumQueuesPerPortDnMax = reader.ReadByte(); }
			catch ( Exception ) { throw new MessageUnpackException( "NumQueuesPerPortDnMax" ); }

			// Last of the 26 bytes; the reader is left just past this record.
			try { this.BatteryBackup = reader.ReadByte(); }
			catch ( Exception ) { throw new MessageUnpackException( "BatteryBackup" ); }
		}

		#endregion
	}
}
