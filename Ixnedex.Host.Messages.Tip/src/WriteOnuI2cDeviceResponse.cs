/*
 * Carries the response half of the write-ONU-I2C exchange, which holds only the Onu; packing,
 * equality, cloning and the 6-byte length all deal with that single value.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class WriteOnuI2cDeviceResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<WriteOnuI2cDeviceResponse>
	{
		private MacAddress onu;

		public MacAddress Onu
		{
			get
			{
				return onu;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				onu = value;
			}
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 103;
			}
		}

		public WriteOnuI2cDeviceResponse()
		{
			// Starts with a new MacAddress because Unpack calls Onu.Unpack on the existing object
			// rather than assigning a new one.
			onu = new MacAddress();
		}

		public bool Equals(WriteOnuI2cDeviceResponse other)
		{
			if (other == null)
			{
				return false;
			}
			return Onu.Equals(other.Onu);
		}

		public override void Pack(BinaryWriter writer)
		{
			Onu.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			Onu.Unpack(reader);
		}

		public int GetByteLength()
		{
			int num = 0;
			return num + 6;
		}

		public WriteOnuI2cDeviceResponse Clone()
		{
			WriteOnuI2cDeviceResponse writeOnuI2cDeviceResponse = new WriteOnuI2cDeviceResponse();
			writeOnuI2cDeviceResponse.Onu = Onu.Clone();
			return writeOnuI2cDeviceResponse;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
