using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Queue set for use in the GET/SET Link TELBEZO DBA Parameters messages.
	/// </summary>
	public class TelbezoDbaQueueSet : PackableNotifyBase, ICustomType, IEquatable<TelbezoDbaQueueSet>
	{
		#region data members
		private byte reported;
		private BoundedList<ushort> thresholds;
		#endregion

		#region constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public TelbezoDbaQueueSet()
		{
			this.reported = (byte)0;
			// Exactly 8 thresholds, so the packed size is always 1 + 8 × 2 = 17 bytes.
			this.thresholds = new BoundedList<ushort>(8, 8);
		}

		/// <summary>
		/// Partial-data constructor.
		/// </summary>
		public TelbezoDbaQueueSet(byte reported, IList<ushort> thresholds)
			: this()
		{
			Reported = reported;
			// SetEntries copies into the fixed 8-entry list.
			Thresholds.SetEntries(thresholds);
		}
		#endregion

		#region properties
		/// <summary>
		/// Bitmap of which of the following thresholds are to be used.
		/// </summary>
		public byte Reported
		{
			get { return reported; }
			set
			{
				if (value == Reported)
					return;

				reported = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Reported"));
			}
		}

		/// <summary>
		/// Reporting thresholds 0-7.
		/// </summary>
		public BoundedList<ushort> Thresholds
		{
			get { return thresholds; }
			set
			{
				if (value == Thresholds)
					return;
				if (value == null)
					throw new ArgumentNullException();

				// A replacement list must keep the 8/8 bounds so that the packed size stays at 17
				// bytes.
				if (value.MinimumEntries != thresholds.MinimumEntries ||
					value.MaximumEntries != thresholds.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				thresholds = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Thresholds"));
			}
		}

		#endregion

		#region equality overloads and methods
		public bool Equals(TelbezoDbaQueueSet other)
		{
			if (other == null) return false;
			// The thresholds are compared entry by entry, not by list reference.
			return (Reported.Equals(other.Reported) && 
				Thresholds.EntriesEqual(other.Thresholds));
		}
		#endregion

		#region IPackable Members

		/// <summary>
		/// Writes Reported first, then the 8 thresholds in index order.
		/// </summary>
		public override void Pack(BinaryWriter writer) // IPackable
		{
			// Reported, UInt8
			writer.Write(Reported);
			// Thresholds, UInt16, Repeated
			for (int i = 0; i < Thresholds.Count; i++)
				writer.Write(Thresholds[i]);
		}

		#endregion



		#region ICloneable Members

		public TelbezoDbaQueueSet Clone() // ICloneable
		{
			TelbezoDbaQueueSet result = new TelbezoDbaQueueSet();
			// Reported, UInt8
			result.Reported = this.Reported;
			// Thresholds, UInt16, Repeated
			result.Thresholds = this.Thresholds.Clone();
			return result;
		}
		#endregion

		#region IByteMeasured Members

		public int GetByteLength() // IByteMeasured
		{
			int count = 0;
			// Reported, UInt8
			count += 1;
			// Thresholds, UInt16, Repeated
			count += 16;
			return count;
		}
		#endregion


		public override void Unpack(BinaryReader reader) // IPackable
		{
			// Reported, UInt8
			try {
				Reported = reader.ReadByte();
			} catch (Exception) {
				throw new MessageUnpackException("Reported");
			}
			// Thresholds, UInt16, Repeated
			try {
				// Reads into the existing list. A short stream reports Thresholds as the field
				// that failed.
				for (int i = 0; i < Thresholds.Count; i++)
					Thresholds[i] = reader.ReadUInt16();
			} catch (Exception) {
				throw new MessageUnpackException("Thresholds");
			}
		}
		object ICloneable.Clone() // required ICloneable
		{
			return this.Clone();
		}
	}
}
