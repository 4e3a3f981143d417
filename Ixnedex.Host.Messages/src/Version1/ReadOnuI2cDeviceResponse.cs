/*
 * Holds and serializes the response for message 102: an Onu MacAddress, then a two-byte count and
 * that many data bytes. Unpack fills the fields in that order, and GetByteLength sums the same
 * sizes. ReadOnuI2cDeviceRequest.SendResult compares this Onu with the request's.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;


namespace Ixnedex.Host.Messages.Version1
{
	#region Response

	public class ReadOnuI2cDeviceResponse : PackableNotifyBase, Ixnedex.Host.MessageFramework.IMessageResponse, ICloneable, IEquatable<ReadOnuI2cDeviceResponse>
	{
		#region Members

		private MacAddress onu;
		private BoundedList<byte> returnedData;
		#endregion

		public ReadOnuI2cDeviceResponse()
		{
			this.onu = new MacAddress();
			// Uses BoundedList's parameterless bounds; the ReturnedData setter accepts only
			// replacements with the same MinimumEntries and MaximumEntries.
			this.returnedData = new BoundedList<byte>();
		}
		public MacAddress Onu
		{
			get
			{
				return this.onu;
			}
			set
			{
				if (value == this.Onu)
				{
					return;
				}

			if (value == null)
			{
				throw new ArgumentNullException();
			}

				this.onu = value;

				this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}


		/// <summary>
		/// Recomputed from Count on each read. Pack writes it as a two-byte prefix, unlike the
		/// one-byte count in the request.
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
				return this.returnedData;
			}
			set
			{
				if (value == this.ReturnedData)
				{
					return;
				}

			if (value == null)
			{
				throw new ArgumentNullException();
			}
				if (value.MinimumEntries != this.returnedData.MinimumEntries || value.MaximumEntries != this.returnedData.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				this.returnedData = value;

				this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnedData"));
			}
		}

		#region Message-Specific
		ushort MessageFramework.IMessagePart.MessageID
		{
			get
			{
				return 102;
			}
		}
		#endregion

		public bool Equals(ReadOnuI2cDeviceResponse other)
		{
			if (other == null)
			{
				return false;
			}
					
			return
				this.Onu.Equals(other.Onu)
				&& this.ReturnedData.EntriesEqual(other.ReturnedData)
			;
		}

		public override void Pack(BinaryWriter writer)
		{
			// Example: 5 returned bytes pack as 6 Onu bytes, the count 5 as a ushort, then the 5
			// data bytes, 13 bytes in all, matching GetByteLength.
			this.Onu.Pack(writer);
			
			writer.Write(this.ReturnedDataCount);
			for (int element = 0; element < ReturnedData.Count; ++element)
			{
				writer.Write(this.ReturnedData[element]);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Refills the existing MacAddress in place, so no PropertyChanged fires for Onu.
				this.Onu.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Onu");
			}
			ushort returnedDataCount = 0;
			try
			{
				returnedDataCount = reader.ReadUInt16();
			}
			catch (Exception )
			{
				throw new MessageUnpackException("ReturnedDataCount");
			}
			try
			{
				// Cleared first so a reused response does not keep old data. On a short stream the
				// bytes already read remain, and the MessageUnpackException names ReturnedData.
				this.ReturnedData.Clear();
				while (this.ReturnedData.Count < returnedDataCount)
				{
					byte element = reader.ReadByte();
					this.ReturnedData.Add(element);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ReturnedData");
			}
		}
		public virtual int GetByteLength()
		{
			int length = 0;
			// Onu is 48 bits
			length += 6;
			// ReturnedDataCount is 16 bits
			length += 2;
			// entries of ReturnedData
			length += ReturnedData.Count;
			return length;
		}
		
		/// <summary>
		/// Uses the Clone methods of MacAddress and BoundedList rather than assigning the original
		/// references; the setter's bounds check applies to the cloned list.
		/// </summary>
		public ReadOnuI2cDeviceResponse Clone()
		{
			var result = new ReadOnuI2cDeviceResponse();
			result.Onu = this.Onu.Clone();
			result.ReturnedData = this.ReturnedData.Clone();
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}
	
	#endregion

}
