#region Imported Types
using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.Messages.Common;
using Ixnedex.Host.MessageFramework;

using Utilities;
using Utilities.IPv6;
using Utilities.MD5;
#endregion

namespace Ixnedex.Host.Messages.Tip.Structures
{
	#region Declaration
	/// <summary>
	/// Egress shaper settings
	/// </summary>
	public sealed class OnuEgressShaper
		 : PackableBase, ICustomType, IEquatable<OnuEgressShaper>
	{
		#region Fields
		/// <summary>
		/// Queue bitmap. Set the bit for each queue this shaper applies to.
		/// </summary>
		private byte queueBmp;
		/// <summary>
		/// Maximum Rate (bps)
		/// </summary>
		private uint maxRate;
		/// <summary>
		/// Burst size (bytes)
		/// </summary>
		private ushort burstSize;
		/// <summary>
		/// Scheduler algorithm
		/// </summary>
		private OnuSchedAlgorithm schedAlgorithm;
		/// <summary>
		/// exactly 5 entries
		/// </summary>
		private BoundedList<byte> weights;

		#endregion
		#region Construction

		/// <summary>
		/// Zero parameter constructor.
		/// </summary>
		public OnuEgressShaper()
		{
			this.queueBmp = (byte)(0);
			this.maxRate = (uint)(0);
			this.burstSize = (ushort)(0);
			this.schedAlgorithm = OnuSchedAlgorithm.None;
			// The list is created with a maximum of 5 entries; the Weights setter requires any
			// replacement to have the same bounds.
			this.weights = new BoundedList<byte>(-1, 5);
		}

		#endregion
		#region Accessors

		/// <summary>
		/// Gets or sets the QueueBmp.
		///    <para>Required; no Default</para>
		/// </summary>
		public byte QueueBmp
		{
			get 
			{
				return this.queueBmp;
			}
			set 
			{
				this.queueBmp = value;
			}
		}

		/// <summary>
		/// Gets or sets the MaxRate.
		///    <para>Required; no Default</para>
		/// </summary>
		public uint MaxRate
		{
			get 
			{
				return this.maxRate;
			}
			set 
			{
				this.maxRate = value;
			}
		}

		/// <summary>
		/// Gets or sets the BurstSize.
		///    <para>Required; no Default</para>
		/// </summary>
		public ushort BurstSize
		{
			get 
			{
				return this.burstSize;
			}
			set 
			{
				this.burstSize = value;
			}
		}

		/// <summary>
		/// Gets or sets the SchedAlgorithm.
		///    <para>Required; no Default</para>
		/// </summary>
		public OnuSchedAlgorithm SchedAlgorithm
		{
			get 
			{
				return this.schedAlgorithm;
			}
			set 
			{
				this.schedAlgorithm = value;
			}
		}

		/// <summary>
		/// The number of the Weights sub-elements.
		/// </summary>
		public byte WeightsCount
		{
			// Cast to byte because the count is written as one byte; the maximum of 5 keeps it in
			// range.
			get { return (byte)Weights.Count; }
		}

		/// <summary>
		/// Gets or sets the Weights.
		///    <para>Minimum Entries : 5</para>
		///    <para>Maximum Entries : 5</para>
		/// </summary>
		public BoundedList<byte> Weights
		{
			get 
			{
				return this.weights;
			}
			set 
			{
				if( value == null ) throw new ArgumentNullException();
				// A replacement list must have the same minimum and maximum as the current one, so
				// the bounds never change.
				if( value.MinimumEntries != weights.MinimumEntries ||
					 value.MaximumEntries != weights.MaximumEntries )
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				this.weights = value;
			}
		}

		#endregion
		#region IEquatable<OnuEgressShaper> Members

		/// <inheritdoc />
		public bool Equals( OnuEgressShaper other ) 
		{
			// Step 1: Check null and type.
			if( other == null ) return false;

			// Step 2: Check fields.
			if( QueueBmp.Equals( other.QueueBmp ) &&
				 MaxRate.Equals( other.MaxRate ) &&
				 BurstSize.Equals( other.BurstSize ) &&
				 SchedAlgorithm.Equals( other.SchedAlgorithm ) &&
				 Weights.EntriesEqual( other.Weights ) )
			{
				return true;
			}

			// Step 3: It's not equal!
			return false;
		}
		#endregion
		#region Virtual Overrides

		/// <summary>
		/// Packs the structure into the binary writer.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write( this.queueBmp );
			// The rate is written as 4 bytes and the burst size as 2, using BinaryWriter's
			// little-endian order.
			writer.Write( this.maxRate );
			writer.Write( this.burstSize );
			writer.Write( (byte)( this.schedAlgorithm ) );
			// A one-byte count comes before the weights, so the packed size depends on the count.
			// For example, 5 weights gives 1+4+2+1+1+5 = 14 bytes.
			writer.Write( (byte)WeightsCount );
			for( int i = 0; i < Weights.Count; i++ )
			{
				writer.Write( this.weights[i] );
			}
		}

		/// <summary>
		/// Creates a deep copy of this object.
		/// </summary>
		/// <returns>A new instance of OnuEgressShaper that is equal to the
		/// current instance.</returns>
		public OnuEgressShaper Clone()
		{
			OnuEgressShaper ret = new OnuEgressShaper();
			ret.QueueBmp = QueueBmp;
			ret.MaxRate = MaxRate;
			ret.BurstSize = BurstSize;
			ret.SchedAlgorithm = SchedAlgorithm;
			ret.Weights = (BoundedList<byte>)Weights.Clone();
			return ret;
		}

		/// <summary>
		/// Returns the length of the packed representation.
		/// </summary>
		public int GetByteLength()
		{
			int len = 0;
			len += 1;
			len += 4;
			len += 2;
			len += 1;
			len += 1;
			// The variable part of the length is one byte per weight, matching the loop in Pack.
			len += Weights.Count;
			return len;
		}

		/// <summary>
		/// Unpacks data from binary reader into the current object.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			QueueBmp = reader.ReadByte();
			MaxRate = reader.ReadUInt32();
			BurstSize = reader.ReadUInt16();
			this.schedAlgorithm = ( (OnuSchedAlgorithm)( reader.ReadByte() ) );
			byte weights_count = reader.ReadByte();
			// The list is cleared before reading, so the old weights never mix with the ones just
			// read.
			this.weights.Clear();
			// Reads exactly the number of bytes given by the count; a stream that ends early
			// throws EndOfStreamException from ReadByte.
			while( Weights.Count < weights_count )
			{
				byte val = reader.ReadByte();
				Weights.Add( val );
			}
		}
		#endregion
		#region ICloneable Members

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}
	#endregion
}
