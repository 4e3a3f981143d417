/*
 * Holds the request half of the write-ONU-I2C exchange: the target Onu, a device address byte and
 * a bounded list of bytes to write. Packing writes Onu, then the address, then a ushort count,
 * then each byte. Send passes the request and a new WriteOnuI2cDeviceResponse to an
 * OltCommunication and wraps the result in SendResult, which checks that the response echoes the
 * same Onu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class WriteOnuI2cDeviceRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<WriteOnuI2cDeviceRequest>
	{
		public sealed class SendResult : SendMessageResponse
		{
			public new WriteOnuI2cDeviceRequest Request
			{
				get
				{
					return (WriteOnuI2cDeviceRequest)base.Request;
				}
			}

			public new WriteOnuI2cDeviceResponse Response
			{
				get
				{
					return (WriteOnuI2cDeviceResponse)base.Response;
				}
			}

			/// <summary>
			/// When the send succeeded, compares the request and response Onu values and throws
			/// IDFieldMismatchException if they differ. Failed sends are wrapped without this
			/// check.
			/// </summary>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				if (base.IsSuccess && !Request.Onu.Equals(Response.Onu))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
				}
			}
		}

		private MacAddress onu;

		private byte i2cDeviceAddr;

		private BoundedList<byte> toWrite;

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

		public byte I2cDeviceAddr
		{
			get
			{
				return i2cDeviceAddr;
			}
			set
			{
				i2cDeviceAddr = value;
			}
		}

		public ushort ToWriteCount
		{
			get
			{
				return (ushort)ToWrite.Count;
			}
		}

		public BoundedList<byte> ToWrite
		{
			get
			{
				return toWrite;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// The constructor fixes the list's bounds when it creates the list. Any
				// replacement, including the one Clone assigns, must carry the same MinimumEntries
				// and MaximumEntries.
				if (value.MinimumEntries != toWrite.MinimumEntries || value.MaximumEntries != toWrite.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				toWrite = value;
			}
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 103;
			}
		}

		public WriteOnuI2cDeviceRequest()
		{
			onu = new MacAddress();
			i2cDeviceAddr = 0;
			toWrite = new BoundedList<byte>();
		}

		public WriteOnuI2cDeviceRequest(MacAddress onu, byte i2cDeviceAddr, IEnumerable<byte> toWrite)
			: this()
		{
			Onu = onu;
			I2cDeviceAddr = i2cDeviceAddr;
			ToWrite.AddRange(toWrite);
		}

		public SendResult Send(OltCommunication olt)
		{
			// Each overload supplies a fresh response object for the reply and differs only in the
			// timeout it passes along.
			return new SendResult(olt.Send(this, new WriteOnuI2cDeviceResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new WriteOnuI2cDeviceResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new WriteOnuI2cDeviceResponse(), timeoutMs));
		}

		public bool Equals(WriteOnuI2cDeviceRequest other)
		{
			if (other == null)
			{
				return false;
			}
			// ToWrite is compared with EntriesEqual rather than Equals.
			return Onu.Equals(other.Onu) && I2cDeviceAddr.Equals(other.I2cDeviceAddr) && ToWrite.EntriesEqual(other.ToWrite);
		}

		public override void Pack(BinaryWriter writer)
		{
			Onu.Pack(writer);
			writer.Write((byte)I2cDeviceAddr);
			// The count comes from ToWriteCount, so it equals the number of bytes the loop below
			// writes; Unpack reads this prefix to know how many bytes follow.
			writer.Write((ushort)ToWriteCount);
			for (int i = 0; i < ToWrite.Count; i++)
			{
				writer.Write((byte)ToWrite[i]);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			Onu.Unpack(reader);
			I2cDeviceAddr = reader.ReadByte();
			ushort num = reader.ReadUInt16();
			// Clearing first drops any earlier entries. The loop then reads exactly num bytes, so
			// a count of 0 leaves the list empty.
			ToWrite.Clear();
			while (ToWrite.Count < num)
			{
				byte item = reader.ReadByte();
				ToWrite.Add(item);
			}
		}

		public int GetByteLength()
		{
			int num = 0;
			// Mirrors the Pack order: 6 for Onu, 1 for the address byte, 2 for the count, then one
			// per data byte. For example, three bytes to write gives 6 + 1 + 2 + 3 = 12.
			num += 6;
			num++;
			num += 2;
			return num + ToWrite.Count;
		}

		public WriteOnuI2cDeviceRequest Clone()
		{
			WriteOnuI2cDeviceRequest writeOnuI2cDeviceRequest = new WriteOnuI2cDeviceRequest();
			writeOnuI2cDeviceRequest.Onu = Onu.Clone();
			writeOnuI2cDeviceRequest.I2cDeviceAddr = I2cDeviceAddr;
			writeOnuI2cDeviceRequest.ToWrite = ToWrite.Clone();
			return writeOnuI2cDeviceRequest;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
