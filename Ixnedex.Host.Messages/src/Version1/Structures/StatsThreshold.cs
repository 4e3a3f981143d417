/*
 * Holds a pair of 32-bit unsigned thresholds, rising and falling, that raise property-change
 * notifications when they change and serialize to a fixed 8-byte form. Pack writes Rising then
 * Falling, and Unpack reads them back in that same order, so both must stay in step with
 * GetByteLength. Clone and Equals work on the two values alone.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	/// <summary>
	/// A 32 or 64-bit threshold value
	/// </summary>
	public class StatsThreshold : PackableNotifyBase, ICustomType, ICloneable, IEquatable<StatsThreshold>
	{
		/// <summary>
		/// Creates a threshold with Rising and Falling set to 0
		/// </summary>
		public StatsThreshold() : base()
		{
			rising = 0;
			falling = 0;
		}

		/// <summary>
		/// Creates a threshold with the given values
		/// </summary>
		/// <param name="rising">32-bit rising value</param>
		/// <param name="falling">32-bit falling value</param>
		public StatsThreshold(uint rising, uint falling) : this()
		{
			// Going through the properties rather than the fields means a non-zero argument raises
			// a change notification during construction, while 0 does not because it equals the
			// initial value.
			Rising = rising;
			Falling = falling;
		}

		#region Claimed Fields

		#region Rising
		uint rising;
		/// <summary>
		/// Rising threshold; 0 to disable
		/// </summary>
		public uint Rising
		{
			get { return rising; }
			set
			{
				// Setting the current value again is a no-op and raises no notification.
				if (value == Rising) return;
				rising = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Rising"));
			}
		}
		#endregion

		#region Falling
		uint falling;
		/// <summary>
		/// Falling threshold
		/// </summary>
		public uint Falling
		{
			get { return falling; }
			set
			{
				if (value == Falling) return;
				falling = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Falling"));
			}
		}
		#endregion
		#endregion

		#region IBytePackable Members

		public override void Pack(BinaryWriter writer)
		{
			// BinaryWriter writes each uint as 4 little-endian bytes, giving the 8 bytes
			// GetByteLength reports.
			writer.Write(Rising);
			writer.Write(Falling);
		}
		#endregion

		#region ICloneable<StatsThreshold> Members

		public StatsThreshold Clone()
		{
			var result = new StatsThreshold();
			result.Rising = Rising;
			result.Falling = Falling;
			return result;
		}
		#endregion

		#region IHasByteLength Members

		public int GetByteLength()
		{
			int result = 0;
			result += 4; // Rising
			result += 4; // Falling
			return result;
		}
		#endregion

		#region IBytePackable Members

		public override void Unpack(BinaryReader reader)
		{
			// Each read is wrapped so a short stream reports which field failed. Rising is
			// assigned before Falling is read, so a failure on Falling leaves Rising already
			// updated.
			try { Rising = reader.ReadUInt32(); }
			catch (Exception) { throw new MessageUnpackException("Rising"); }
			try { Falling = reader.ReadUInt32(); }
			catch (Exception) { throw new MessageUnpackException("Falling"); }
		}
		#endregion

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region IEquatable<StatsThreshold> Members

		public bool Equals(StatsThreshold other)
		{
			if (other == null) return false;
			// Equality depends only on the two values, so two separate instances with the same
			// Rising and Falling compare equal.
			return Rising.Equals(other.Rising)
				&& Falling.Equals(other.Falling);
		}
		#endregion
	}
#pragma warning restore 1591
}
