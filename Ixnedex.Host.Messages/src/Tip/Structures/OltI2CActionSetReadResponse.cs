using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Read command execution response
	/// </summary>
	public class OltI2CActionSetReadResponse : OltI2CActionSetBaseResponse, IEquatable<OltI2CActionSetReadResponse>
	{

		/// <summary>
		/// The wire form puts a 16-bit count before these bytes, so more than 65535 entries would
		/// not round-trip.
		/// </summary>
		private BoundedList<byte> bytesRead;

		/// <summary>
		/// Constructs a message object with default values.
		/// </summary>
		public OltI2CActionSetReadResponse()
		{
			bytesRead = new BoundedList<byte>();

			// The classifier is written straight to the base because the overriding Action setter
			// only rejects values and never stores them.
			base.Action = OltI2CActionType.Read;
		}

		/// <summary>
		/// Constructs a message object with the supplied values.
		/// </summary>
		public OltI2CActionSetReadResponse(byte deviceAddress, byte regAddress, IEnumerable<byte> bytesRead)
			: this()
		{
			DeviceAddress = deviceAddress;
			RegAddress = regAddress;
			BytesRead.AddRange(bytesRead);
		}

		/// <summary>
		/// Constructs a message object with the supplied values.
		/// </summary>
		public OltI2CActionSetReadResponse(byte deviceAddress, byte regAddress, params byte[] bytesRead)
			: this()
		{
			DeviceAddress = deviceAddress;
			RegAddress = regAddress;
			BytesRead.AddRange(bytesRead);
		}

		/// <summary>
		/// Number of elements in Bytes Read
		/// </summary>
		public ushort BytesReadCount 
		{
			// The cast truncates silently, so a list longer than 65535 would report and pack a
			// wrapped count that no longer matches the bytes written after it.
			get { return (ushort)BytesRead.Count; }
		}

		/// <summary>
		/// A list of bytes read from the device (read response only)
		/// </summary>
		public BoundedList<byte> BytesRead
		{
			get { return bytesRead; }
			set
			{
				// A same-reference assignment returns early, so no change notification is raised
				// for it.
				if (ReferenceEquals(value, BytesRead)) return;
				if (value == null) throw new ArgumentNullException();
				// A replacement list must keep the current entry bounds, so a swapped list cannot
				// loosen limits set by the constructor.
				if (value.MinimumEntries != bytesRead.MinimumEntries || value.MaximumEntries != bytesRead.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				bytesRead = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BytesRead"));
			}
		}

		#region OltI2CActionSetBaseResponse implementation

		/// <summary>
		/// Value of field Action
		/// </summary>
		/// <remarks>
		/// This is a message classifier field. If valid, it will always contain <see cref="OltI2CActionType.Read" />
		/// </remarks>
		public override OltI2CActionType Action
		{
			get
			{
				return base.Action;
			}
			set
			{
				// Assigning Read is accepted and ignored; any other value throws, which keeps the
				// classifier fixed for this subtype.
				if (value != OltI2CActionType.Read) throw new MessageFrameworkOperationException("Classifier value cannot be changed from Read");
			}
		}

		#endregion

		#region IEquatable implementation

		/// <summary>
		/// Determines whether the specified <see cref="Ixnedex.Host.Messages.Tip.Structures.OltI2CActionSetReadResponse" /> is equal to the current <see cref="Ixnedex.Host.Messages.Tip.Structures.OltI2CActionSetReadResponse"/>.
		/// </summary>
		/// <param name="other">
		/// The <see cref="Ixnedex.Host.Messages.Tip.Structures.OltI2CActionSetReadResponse" /> to compare with the current <see cref="Ixnedex.Host.Messages.Tip.Structures.OltI2CActionSetReadResponse"/>.
		/// </param>
		/// <returns>
		/// <c>true</c> if the specified <see cref="Ixnedex.Host.Messages.Tip.Structures.OltI2CActionSetReadResponse" /> is equal to the current
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.OltI2CActionSetReadResponse"/>; otherwise, <c>false</c>.
		/// </returns>
		public bool Equals(OltI2CActionSetReadResponse other)
		{
			if (ReferenceEquals(other, null)) return false;
			return base.Equals(other) 
				&& BytesRead.EntriesEqual(other.BytesRead); 
		}

		/// <summary>
		/// Determines whether the specified <see cref="object"/> is equal to the current <see cref="object"/>.
		/// </summary>
		/// <param name="other">
		/// The <see cref="object"/> to compare with the current <see cref="object"/>.
		/// </param>
		/// <returns>
		/// <c>true</c> if the specified <see cref="object"/> is equal to the current
		/// <see cref="object"/>; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(OltI2CActionSetBaseResponse other)
		{
			// Only instances of this type or a subclass can compare equal; a base response or a
			// sibling action type is never equal, even with the same address fields.
			return !ReferenceEquals(other, null) && typeof(OltI2CActionSetReadResponse).IsAssignableFrom(other.GetType()) && Equals((OltI2CActionSetReadResponse)other);
		}

		#endregion

		#region IPackable implementation

		/// <summary>
		/// Writes the current state of the object to a byte stream.
		/// </summary>
		/// <param name="writer">
		/// A <see cref="System.IO.BinaryWriter"/> used to write the byte
		/// representation of the object to a stream.
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			// The base fields come first and the count comes before the bytes, matching the order
			// UnpackClassifiedFields expects after the base has been read.
			base.Pack(writer);
			writer.Write(BytesReadCount);
			for (int i0 = 0; i0 < BytesRead.Count; i0++)
			{
				writer.Write(BytesRead[i0]);
			}
		}

		#endregion

		#region ICloneable implementation

		/// <summary>
		/// Creates a clone (deep copy) of the current object.
		/// </summary>
		/// <returns>A clone of the current object.</returns>
		public OltI2CActionSetReadResponse CloneSpecific()
		{
			var other = new OltI2CActionSetReadResponse();
			other.DeviceAddress = DeviceAddress;
			other.RegAddress = RegAddress;
			// The list is cloned rather than shared, so editing the copy's bytes leaves this
			// object unchanged.
			other.BytesRead = BytesRead.Clone();
			return other;
		}

		#endregion

		#region MessageFrameworkPackableBase implementation

		/// <summary>
		/// Returns the number of bytes used by the specific fields of the message
		/// (excluding any base or other types' fields)
		/// </summary>
		/// <returns>
		/// The byte length of the specific fields
		/// </returns>
		protected override int GetSpecificByteLength()
		{
			int length = 0;
			// For example, three bytes read give 2 + 3 = 5 specific bytes.
			length += 2; // BytesReadCount
			length += BytesRead.Count;
			return length;
		}
		#endregion

		#region MessageFrameworkPackableBase partial

		/// <summary>
		/// Reads the byte stream and populates the fields of the object with the retrieved bytes. Do not unpack inherited fields.
		/// </summary>
		/// <param name="reader">
		/// A <see cref="System.IO.BinaryReader"/> used to access the byte stream.
		/// </param>
		protected override  void UnpackClassifiedFields(BinaryReader reader)
		{
			ushort count = 0;
			try
			{
				count = reader.ReadUInt16();
			}
			catch (Exception)
			{
				// A stream that ends before the count is reported as a failure on BytesReadCount,
				// and the list is left as it was.
				throw new MessageUnpackException("BytesReadCount");
			}
			try
			{
				// The list is cleared before reading, so a failure partway leaves only the bytes
				// read so far, not the earlier contents.
				BytesRead.Clear();
				// A count of zero leaves the list empty and reads nothing more.
				while (BytesRead.Count < count)
				{
					// read next entry
					byte newEntry = reader.ReadByte();
					BytesRead.Add(newEntry);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("BytesRead");
			}
		}

		#endregion

		#region System.ICloneable implementation
		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion

	}
}
