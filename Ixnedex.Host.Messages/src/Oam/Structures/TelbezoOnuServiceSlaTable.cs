using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using System.IO;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// TELBEZO 2.1 ONU Service SLA Table
	/// </summary>
	public class TelbezoOnuServiceSlaTable : PackableNotifyBase, ICustomType, System.ICloneable, IEquatable<TelbezoOnuServiceSlaTable>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TelbezoOnuServiceSlaTable"/> .
		/// </summary>
		public TelbezoOnuServiceSlaTable()
		{
			// All fields start at zero so a bare instance packs to ten zero bytes.
			queueNumber = 0;
			fixedPacketSize = 0;
			fixedBandwidth = 0;
			guaranteedBandwidth = 0;
			bestEffortBandwidth = 0;
			wrrWeight = 0;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TelbezoOnuServiceSlaTable"/> class.
		/// </summary>
		/// <param name="queueNumber">Queue number of service.</param>
		/// <param name="fixedPacketSize">Fixed Packet size of service.</param>
		/// <param name="fixedBandwidth">Fixed bandwidth of service.</param>
		/// <param name="guaranteedBandwidth">Guaranteed bandwidth of service.</param>
		/// <param name="bestEffortBandwidth">Best effort bandwidth of service.</param>
		/// <param name="wrrWeight">WRR weight of service.</param>
		public TelbezoOnuServiceSlaTable(byte queueNumber, ushort fixedPacketSize, ushort fixedBandwidth, ushort guaranteedBandwidth, ushort bestEffortBandwidth, byte wrrWeight) : this()
		{
			// Setting through the properties raises a change notice for each field that differs
			// from zero.
			QueueNumber = queueNumber;
			FixedPacketSize = fixedPacketSize;
			FixedBandwidth = fixedBandwidth;
			GuaranteedBandwidth = guaranteedBandwidth;
			BestEffortBandwidth = bestEffortBandwidth;
			WrrWeight = wrrWeight;
		}

		#region Public Properties

		private byte queueNumber;
		/// <summary>
		/// Queue number of service
		/// </summary>
		public byte QueueNumber
		{
			get { return queueNumber; }
			set
			{
				// An unchanged value returns early, so no change notice fires.
				if (value == QueueNumber)
					return;

				queueNumber = value;
				OnPropertyChanged(new PropertyChangedEventArgs("QueueNumber"));
			}
		}


		private ushort fixedPacketSize;
		/// <summary>
		/// Fixed Packet size of service
		/// </summary>
		public ushort FixedPacketSize
		{
			get { return fixedPacketSize; }
			set
			{
				if (value == FixedPacketSize)
					return;

				fixedPacketSize = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FixedPacketSize"));
			}
		}


		private ushort fixedBandwidth;
		/// <summary>
		/// Fixed bandwidth of service
		/// </summary>
		public ushort FixedBandwidth
		{
			get { return fixedBandwidth; }
			set
			{
				if (value == FixedBandwidth)
					return;

				fixedBandwidth = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FixedBandwidth"));
			}
		}


		private ushort guaranteedBandwidth;
		/// <summary>
		/// Guaranteed bandwidth of service
		/// </summary>
		public ushort GuaranteedBandwidth
		{
			get { return guaranteedBandwidth; }
			set
			{
				if (value == GuaranteedBandwidth)
					return;

				guaranteedBandwidth = value;
				OnPropertyChanged(new PropertyChangedEventArgs("GuaranteedBandwidth"));
			}
		}


		private ushort bestEffortBandwidth;
		/// <summary>
		/// Best effort bandwidth of service
		/// </summary>
		public ushort BestEffortBandwidth
		{
			get { return bestEffortBandwidth; }
			set
			{
				if (value == BestEffortBandwidth)
					return;

				bestEffortBandwidth = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BestEffortBandwidth"));
			}
		}


		private byte wrrWeight;
		/// <summary>
		/// WRR weight of service
		/// </summary>
		public byte WrrWeight
		{
			get { return wrrWeight; }
			set
			{
				if (value == WrrWeight)
					return;

				wrrWeight = value;
				OnPropertyChanged(new PropertyChangedEventArgs("WrrWeight"));
			}
		}

		#endregion

		#region IEquatable<TelbezoOnuServiceSlaTable> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		public bool Equals(TelbezoOnuServiceSlaTable other)
		{
			// A null other is never equal, and every field must match.
			if (other == null)
				return false;

			return QueueNumber.Equals(other.QueueNumber) &&
				FixedPacketSize.Equals(other.FixedPacketSize) &&
				FixedBandwidth.Equals(other.FixedBandwidth) &&
				GuaranteedBandwidth.Equals(other.GuaranteedBandwidth) &&
				BestEffortBandwidth.Equals(other.BestEffortBandwidth) &&
				WrrWeight.Equals(other.WrrWeight);

		}

		#endregion

		/// <summary>
		/// Writes the packed object to a binary writer
		/// </summary>
		/// <param name="writer">The writer</param>
		public override void Pack(BinaryWriter writer)
		{
			// Wire order is fixed and must match Unpack and GetByteLength: queue, packet size,
			// three bandwidths, weight.
			writer.Write(QueueNumber);
			// BinaryWriter writes a ushort as two bytes, least significant first.
			writer.Write(FixedPacketSize);
			writer.Write(FixedBandwidth);
			writer.Write(GuaranteedBandwidth);
			writer.Write(BestEffortBandwidth);
			writer.Write(WrrWeight);
		}

		#region ICloneable Members

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public TelbezoOnuServiceSlaTable Clone()
		{
			// The clone is built from a fresh instance, so its change notices fire only for
			// non-zero fields.
			TelbezoOnuServiceSlaTable ret = new TelbezoOnuServiceSlaTable();
			ret.QueueNumber = QueueNumber;
			ret.FixedPacketSize = FixedPacketSize;
			ret.FixedBandwidth = FixedBandwidth;
			ret.GuaranteedBandwidth = GuaranteedBandwidth;
			ret.BestEffortBandwidth = BestEffortBandwidth;
			ret.WrrWeight = WrrWeight;
			return ret;
		}

		#endregion

		/// <summary>
		/// Gets the byte length of the item
		/// </summary>
		/// <returns>The byte length of item</returns>
		public int GetByteLength()
		{
			// Always 10 bytes: 1 + 2 + 2 + 2 + 2 + 1.
			int len = 0;

			len += 1; //QueueNumber
			len += 2; //FixedPacketSize
			len += 2; //FixedBandwidth
			len += 2; //GuaranteedBandwidth
			len += 2; //BestEffortBandwidth
			len += 1; //WrrWeight

			return len;
		}

		/// <summary>
		/// Reads an object from a binary reader
		/// </summary>
		/// <param name="reader">The reader</param>
		public override void Unpack(BinaryReader reader)
		{
			// Each read is wrapped so a short stream reports the field that failed; fields read
			// before the failure keep their new values.
			try { QueueNumber = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("QueueNumber"); }
			// BinaryReader reads the ushort least significant byte first, matching Pack.
			try { FixedPacketSize = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("FixedPacketSize"); }
			try { FixedBandwidth = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("FixedBandwidth"); }
			try { GuaranteedBandwidth = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("GuaranteedBandwidth"); }
			try { BestEffortBandwidth = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("BestEffortBandwidth"); }
			try { WrrWeight = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("WrrWeight"); }
		}

		#region ICloneable Members
		/// <summary>
		/// The untyped clone forwards to the typed clone.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion
	}
}
