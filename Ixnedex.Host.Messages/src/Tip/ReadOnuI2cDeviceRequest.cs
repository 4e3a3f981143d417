/*
 * Holds and serializes the request half of message 102: an ONU, the I2C device address on it, how
 * many bytes to read and a list of internal device address bytes. Setters raise PropertyChanged
 * only when a value actually changes, and Unpack assigns through those same setters. Pack, Unpack
 * and GetByteLength share one layout: Onu, counted as six bytes, then a one-byte device address, a
 * two-byte read length, a one-byte list count and the list bytes. The TrySend and Send overloads
 * pass the request to an OltCommunication and wrap the reply in SendResult, which checks that the
 * reply names the same ONU.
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

	public class ReadOnuI2cDeviceRequest : PackableNotifyBase, IMessageRequest, IEquatable<ReadOnuI2cDeviceRequest>
	{
		private MacAddress onu;
		private byte i2cDeviceAddr;
		private ushort numBytesToRead;
		/// <summary>
		/// Any list assigned later through the InternalDevAddr setter must keep the MinimumEntries
		/// and MaximumEntries of the list created in the constructor.
		/// </summary>
		private BoundedList<byte> internalDevAddr;

		public ReadOnuI2cDeviceRequest()
			: base()
		{
			onu = new MacAddress();
			i2cDeviceAddr = (byte)0;
			numBytesToRead = (ushort)0;
			internalDevAddr = new BoundedList<byte>(-1,256);
		}

		/// <summary>
		/// Both value constructors chain to the parameterless one first, so the fields and the
		/// bounded list exist before the setters and AddRange run.
		/// </summary>
		public ReadOnuI2cDeviceRequest(MacAddress onu, byte i2cDeviceAddr, ushort numBytesToRead, System.Collections.Generic.IEnumerable<byte> internalDevAddr)
			: this()
		{
			Onu = onu;
			I2cDeviceAddr = i2cDeviceAddr;
			NumBytesToRead = numBytesToRead;
			InternalDevAddr.AddRange(internalDevAddr);
		}

		public ReadOnuI2cDeviceRequest(MacAddress onu, byte i2cDeviceAddr, ushort numBytesToRead, params byte[] internalDevAddr)
			: this()
		{
			Onu = onu;
			I2cDeviceAddr = i2cDeviceAddr;
			NumBytesToRead = numBytesToRead;
			InternalDevAddr.AddRange(internalDevAddr);
		}


		public MacAddress Onu
		{
			get
			{
				return onu;
			}
			set
			{
				// The equality test runs before the null check, so assigning an equal value
				// returns early and raises no PropertyChanged event.
				if (value == this.Onu)
					return;

				if (value == null)
					throw new ArgumentNullException();

				this.onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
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
				if (value == this.I2cDeviceAddr)
					return;

				this.i2cDeviceAddr = value;
				OnPropertyChanged(new PropertyChangedEventArgs("I2cDeviceAddr"));
			}
		}

		public ushort NumBytesToRead
		{
			get
			{
				return numBytesToRead;
			}
			set
			{
				if (value == this.NumBytesToRead)
					return;

				this.numBytesToRead = value;
				OnPropertyChanged(new PropertyChangedEventArgs("NumBytesToRead"));
			}
		}

		/// <summary>
		/// Derived from the list length and cast to a byte, the width the count takes on the wire;
		/// three entries, for example, give 3.
		/// </summary>
		public byte InternalDevAddrCount
		{
			get
			{
				return (byte)InternalDevAddr.Count;
			}
		}

		public BoundedList<byte> InternalDevAddr
		{
			get
			{
				return internalDevAddr;
			}
			set
			{
				if (value == this.InternalDevAddr)
					return;

				if (value == null)
					throw new ArgumentNullException();

				// Only a list with matching bounds is accepted, so a replacement cannot change the
				// limits set in the constructor.
				if (value.MinimumEntries != this.internalDevAddr.MinimumEntries ||
					value.MaximumEntries != this.internalDevAddr.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				this.internalDevAddr = value;
				OnPropertyChanged(new PropertyChangedEventArgs("InternalDevAddr"));
			}
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 102;
			}
		}

		/// <summary>
		/// TrySend returns the wrapped reply without raising error exceptions, while each Send
		/// overload calls ThrowErrorExceptions on the same result. A new ReadOnuI2cDeviceResponse
		/// is passed on every call to receive the reply.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new ReadOnuI2cDeviceResponse()));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new ReadOnuI2cDeviceResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new ReadOnuI2cDeviceResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		public bool Equals(ReadOnuI2cDeviceRequest other)
		{
			if ((object)other == null)
				return false;

			if (!Onu.Equals(other.Onu))
				return false;
			if (!I2cDeviceAddr.Equals(other.I2cDeviceAddr))
				return false;
			if (!NumBytesToRead.Equals(other.NumBytesToRead))
				return false;
			// The lists are compared entry by entry through EntriesEqual, not by reference.
			if (!InternalDevAddr.EntriesEqual(other.InternalDevAddr))
				return false;

			return true;
		}

		/// <summary>
		/// BinaryWriter writes the ushort as two little-endian bytes. With one internal address
		/// byte, the output is the Onu, the device address, two length bytes, the count 1 and then
		/// that byte.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Onu.Pack(writer);
			writer.Write(I2cDeviceAddr);
			writer.Write(NumBytesToRead);
			writer.Write(InternalDevAddrCount);
			for (int i = 0; i < this.InternalDevAddr.Count; i++)
			{
				writer.Write(InternalDevAddr[i]);
			}
		}

		/// <summary>
		/// Each field is read in its own try block, so a short or broken stream surfaces as a
		/// MessageUnpackException naming the field that failed. For example, a count of 3 followed
		/// by only one byte names InternalDevAddr.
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
			try
			{
				I2cDeviceAddr = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("I2cDeviceAddr");
			}
			try
			{
				NumBytesToRead = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("NumBytesToRead");
			}
			// This local holds the count read from the stream and hides the property of the same
			// name for the rest of the method.
			byte InternalDevAddrCount = 0;
			try
			{
				InternalDevAddrCount = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("InternalDevAddrCount");
			}
			try
			{
				// Clearing the list first makes a repeated Unpack replace its contents instead of
				// appending to them.
				InternalDevAddr.Clear();
				while (InternalDevAddr.Count < InternalDevAddrCount)
				{
					byte v = (byte)0;
					v = reader.ReadByte();
					InternalDevAddr.Add(v);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("InternalDevAddr");
			}
		}

		/// <summary>
		/// Mirrors Pack: 6 + 1 + 2 + 1 plus one byte per list entry, so two internal address bytes
		/// give 12.
		/// </summary>
		public virtual int GetByteLength()
		{
			int size = 0;
			size += 6;	// Onu
			size += 1;	// I2cDeviceAddr
			size += 2;	// NumBytesToRead
			size += 1;	// InternalDevAddrCount
			size += InternalDevAddr.Count;
			return size;
		}

		/// <summary>
		/// Assigns through the setters, taking Onu and the list from their own Clone methods rather
		/// than assigning this request's instances.
		/// </summary>
		public ReadOnuI2cDeviceRequest Clone()
		{
			ReadOnuI2cDeviceRequest other = new ReadOnuI2cDeviceRequest();
			other.Onu = this.Onu.Clone();
			other.I2cDeviceAddr = this.I2cDeviceAddr;
			other.NumBytesToRead = this.NumBytesToRead;
			other.InternalDevAddr = this.InternalDevAddr.Clone();
			return other;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				// The Onu values are compared only on success; a reply for a different ONU throws
				// IDFieldMismatchException while the result is built, so even TrySend throws in
				// that case.
				if (this.IsSuccess && !Request.Onu.Equals(Response.Onu))
				{
					throw new IDFieldMismatchException(
						String.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
				}
			}

			/// <summary>
			/// Get the request object
			/// </summary>
			public new ReadOnuI2cDeviceRequest Request
			{
				get
				{
					return (ReadOnuI2cDeviceRequest)base.Request;
				}
			}

			/// <summary>
			/// Get the response object
			/// </summary>
			public new ReadOnuI2cDeviceResponse Response
			{
				get
				{
					return (ReadOnuI2cDeviceResponse)base.Response;
				}
			}
		}
	}
}

#pragma warning restore 1591
