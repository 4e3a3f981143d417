/*
 * Holds and serializes the response half of message 102: the ONU that answered and the bytes read
 * from its I2C device. The wire layout is the Onu, a two-byte count, then that many data bytes,
 * and Pack, Unpack and GetByteLength all follow it. Setters raise PropertyChanged only on a real
 * change, and the ReturnedData setter keeps the list's entry bounds fixed.
 */
#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.IO;
	using Ixnedex.Host;
	using Ixnedex.Host.MessageFramework;
	using Utilities;

	public class ReadOnuI2cDeviceResponse : PackableNotifyBase, IMessageResponse, IEquatable<ReadOnuI2cDeviceResponse>
	{
		private MacAddress onu;
		private BoundedList<byte> returnedData;

		public ReadOnuI2cDeviceResponse()
			: base()
		{
			onu = new MacAddress();
			returnedData = new BoundedList<byte>();
		}

		public MacAddress Onu
		{
			get
			{
				return onu;
			}
			set
			{
				if (value == this.Onu)
					return;

				if (value == null)
					throw new ArgumentNullException();

				this.onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}

		/// <summary>
		/// The count is cast to ushort to match the two-byte count field that Pack writes.
		/// </summary>
		public ushort ReturnedDataCount
		{
			get
			{
				return (ushort)ReturnedData.Count;
			}
		}

		public BoundedList<byte> ReturnedData
		{
			get
			{
				return returnedData;
			}
			set
			{
				if (value == this.ReturnedData)
					return;

				if (value == null)
					throw new ArgumentNullException();

				// A replacement list must carry the same bounds as the one created in the
				// constructor.
				if (value.MinimumEntries != this.returnedData.MinimumEntries ||
					value.MaximumEntries != this.returnedData.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				this.returnedData = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ReturnedData"));
			}
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 102;
			}
		}

		public bool Equals(ReadOnuI2cDeviceResponse other)
		{
			if ((object)other == null)
				return false;

			if (!Onu.Equals(other.Onu))
				return false;
			if (!ReturnedData.EntriesEqual(other.ReturnedData))
				return false;

			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			Onu.Pack(writer);
			writer.Write(ReturnedDataCount);
			for (int i = 0; i < this.ReturnedData.Count; i++)
			{
				writer.Write(ReturnedData[i]);
			}
		}

		/// <summary>
		/// Any read failure becomes a MessageUnpackException naming the field; for a count of 4
		/// followed by only two bytes, the error names ReturnedData.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Onu.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Onu");
			}
			ushort ReturnedDataCount = 0;
			try
			{
				ReturnedDataCount = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ReturnedDataCount");
			}
			try
			{
				// Cleared first, so unpacking into a reused response keeps none of its old bytes.
				ReturnedData.Clear();
				while (ReturnedData.Count < ReturnedDataCount)
				{
					byte v = (byte)0;
					v = reader.ReadByte();
					ReturnedData.Add(v);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ReturnedData");
			}
		}

		/// <summary>
		/// Counts 6 for Onu, 2 for the count and one per data byte, so 4 data bytes give 12.
		/// </summary>
		public virtual int GetByteLength()
		{
			int size = 0;
			size += 6;	// Onu
			size += 2;	// ReturnedDataCount
			size += ReturnedData.Count;
			return size;
		}

		public ReadOnuI2cDeviceResponse Clone()
		{
			ReadOnuI2cDeviceResponse other = new ReadOnuI2cDeviceResponse();
			other.Onu = this.Onu.Clone();
			other.ReturnedData = this.ReturnedData.Clone();
			return other;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

	}
}

#pragma warning restore 1591
