/*
 * Holds, serializes and sends the request for message 102: an Onu MacAddress, a device address
 * byte, a read length and a bounded list of internal address bytes. The caller fills the
 * properties, then calls Send or TrySend. These hand the request to OltCommunication.Send together
 * with a fresh ReadOnuI2cDeviceResponse and wrap the outcome in SendResult, which checks that the
 * response's Onu matches the request's. Pack, Unpack and GetByteLength share one field order: Onu,
 * I2cDeviceAddr, NumBytesToRead, a one-byte count, then the InternalDevAddr bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;


namespace Ixnedex.Host.Messages.Version1
{
	#region Request

	public class ReadOnuI2cDeviceRequest : PackableNotifyBase, Ixnedex.Host.MessageFramework.IMessageRequest, ICloneable, IEquatable<ReadOnuI2cDeviceRequest>
	{
		#region Members

		private MacAddress onu;
		private byte i2cDeviceAddr;
		private ushort numBytesToRead;
		/// <summary>
		/// The constructor fixes this list's bounds, and the InternalDevAddr setter accepts only a
		/// replacement with the same MinimumEntries and MaximumEntries.
		/// </summary>
		private BoundedList<byte> internalDevAddr;
		#endregion

		public ReadOnuI2cDeviceRequest()
		{
			this.onu = new MacAddress();
			this.i2cDeviceAddr = default(byte);
			this.numBytesToRead = default(ushort);
			this.internalDevAddr = new BoundedList<byte>(-1, 256);
		}

		public ReadOnuI2cDeviceRequest(
				MacAddress Onu,
				byte I2cDeviceAddr,
				ushort NumBytesToRead,
				IEnumerable<byte> InternalDevAddr
				)
				: this()
		{
				this.Onu = Onu;
				this.I2cDeviceAddr = I2cDeviceAddr;
				this.NumBytesToRead = NumBytesToRead;
				// AddRange appends to the empty list that the parameterless constructor made; the
				// params overload below does the same for a byte array.
				this.InternalDevAddr.AddRange(InternalDevAddr);
		}

		public ReadOnuI2cDeviceRequest(
				MacAddress Onu,
				byte I2cDeviceAddr,
				ushort NumBytesToRead,
				params byte[] InternalDevAddr
				)
				: this()
		{
				this.Onu = Onu;
				this.I2cDeviceAddr = I2cDeviceAddr;
				this.NumBytesToRead = NumBytesToRead;
				this.InternalDevAddr.AddRange(InternalDevAddr);
		}


		public MacAddress Onu
		{
			get
			{
				return this.onu;
			}
			set
			{
				// An equal value returns early, so PropertyChanged fires only on a real change. A
				// different value is checked for null before it replaces the field.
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
		public byte I2cDeviceAddr
		{
			get
			{
				return this.i2cDeviceAddr;
			}
			set
			{
				if (value == this.I2cDeviceAddr)
				{
					return;
				}
			
				this.i2cDeviceAddr = value;

				this.OnPropertyChanged(new PropertyChangedEventArgs("I2cDeviceAddr"));
			}
		}
		public ushort NumBytesToRead
		{
			get
			{
				return this.numBytesToRead;
			}
			set
			{
				if (value == this.NumBytesToRead)
				{
					return;
				}
			
				this.numBytesToRead = value;

				this.OnPropertyChanged(new PropertyChangedEventArgs("NumBytesToRead"));
			}
		}


		/// <summary>
		/// Not stored: it is derived from the list's Count on each read, and Pack writes it as the
		/// one-byte length prefix.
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
				return this.internalDevAddr;
			}
			set
			{
				if (value == this.InternalDevAddr)
				{
					return;
				}

			if (value == null)
			{
				throw new ArgumentNullException();
			}
				// Keeps the constructor's bounds. A replacement list with different MinimumEntries
				// or MaximumEntries throws ArgumentException, and the current list stays in place.
				if (value.MinimumEntries != this.internalDevAddr.MinimumEntries || value.MaximumEntries != this.internalDevAddr.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				this.internalDevAddr = value;

				this.OnPropertyChanged(new PropertyChangedEventArgs("InternalDevAddr"));
			}
		}

		#region Message-Specific
		/// <summary>
		/// Explicit interface member, so MessageID is reached only through IMessagePart; the
		/// response class returns the same 102.
		/// </summary>
		ushort MessageFramework.IMessagePart.MessageID
		{
			get
			{
				return 102;
			}
		}
		#endregion

		#region Send Synchronously
		/// <summary>
		/// TrySend skips ThrowErrorExceptions, though the SendResult constructor can still throw on
		/// an Onu mismatch. Send also calls ThrowErrorExceptions. The overloads differ only in the
		/// timeout passed on.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new ReadOnuI2cDeviceResponse()));
		}
		public SendResult Send(OltCommunication olt)
		{
			SendResult p = TrySend(olt);
			p.ThrowErrorExceptions();
			return p;
		}
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new ReadOnuI2cDeviceResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult p = TrySend(olt, timeout);
			p.ThrowErrorExceptions();
			return p;
		}
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new ReadOnuI2cDeviceResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult p = TrySend(olt, timeoutMs);
			p.ThrowErrorExceptions();
			return p;
		}
		
		#endregion
		public bool Equals(ReadOnuI2cDeviceRequest other)
		{
			if (other == null)
			{
				return false;
			}
					
			// Onu uses its own Equals, and the list is compared entry by entry with EntriesEqual
			// rather than by reference.
			return
				this.Onu.Equals(other.Onu)
				&& this.I2cDeviceAddr.Equals(other.I2cDeviceAddr)
				&& this.NumBytesToRead.Equals(other.NumBytesToRead)
				&& this.InternalDevAddr.EntriesEqual(other.InternalDevAddr)
			;
		}

		/// <summary>
		/// The field order must match Unpack and GetByteLength. Example: two internal address bytes
		/// give 6 + 1 + 2 + 1 + 2 = 12 bytes, with a count byte of 2 written before the entries.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			this.Onu.Pack(writer);
			
			writer.Write(this.I2cDeviceAddr);
			
			writer.Write(this.NumBytesToRead);
			
			writer.Write(this.InternalDevAddrCount);
			for (int element = 0; element < InternalDevAddr.Count; ++element)
			{
				writer.Write(this.InternalDevAddr[element]);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Unpack runs on the existing MacAddress, so Onu is refilled in place and raises
				// no PropertyChanged. Each field's failure is rethrown as a MessageUnpackException
				// naming that field, and the inner exception is dropped.
				this.Onu.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Onu");
			}
			try
			{
				this.I2cDeviceAddr = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("I2cDeviceAddr");
			}
			try
			{
				this.NumBytesToRead = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("NumBytesToRead");
			}
			// The count is kept local and only drives the loop; InternalDevAddrCount is always
			// recomputed from the list.
			byte internalDevAddrCount = 0;
			try
			{
				internalDevAddrCount = reader.ReadByte();
			}
			catch (Exception )
			{
				throw new MessageUnpackException("InternalDevAddrCount");
			}
			try
			{
				// The list is cleared before refilling. If the stream ends partway, the entries
				// already read stay in the list when MessageUnpackException is thrown.
				this.InternalDevAddr.Clear();
				while (this.InternalDevAddr.Count < internalDevAddrCount)
				{
					byte element = reader.ReadByte();
					this.InternalDevAddr.Add(element);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("InternalDevAddr");
			}
		}
		public virtual int GetByteLength()
		{
			int length = 0;
			// Onu is 48 bits
			length += 6;
			// I2cDeviceAddr is 8 bits
			++length;
			// NumBytesToRead is 16 bits
			length += 2;
			// InternalDevAddrCount is 8 bits
			++length;
			// entries of InternalDevAddr
			length += InternalDevAddr.Count;
			return length;
		}
		
		/// <summary>
		/// Builds a new request and sets each property through its setter. It uses the Clone
		/// methods of MacAddress and BoundedList instead of assigning the original references, and
		/// the list setter's bounds check applies to the cloned list.
		/// </summary>
		public ReadOnuI2cDeviceRequest Clone()
		{
			var result = new ReadOnuI2cDeviceRequest();
			result.Onu = this.Onu.Clone();
			result.I2cDeviceAddr = this.I2cDeviceAddr;
			result.NumBytesToRead = this.NumBytesToRead;
			result.InternalDevAddr = this.InternalDevAddr.Clone();
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Typed wrapper over SendMessageResponse. On success the constructor compares Request.Onu
		/// with Response.Onu and throws IDFieldMismatchException if they differ, so a reply
		/// carrying a different Onu is rejected.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				if (IsSuccess && !Request.Onu.Equals(Response.Onu))
				{
					throw new IDFieldMismatchException(String.Format(
						"ID field mismatch! Onu value was {0}, is now {1}",
						Request.Onu,
						Response.Onu));
				}
				
			}

			/// <summary>
			/// new hides the base Request and Response with casts to this message's request and
			/// response types.
			/// </summary>
			public new ReadOnuI2cDeviceRequest Request
			{
				get
				{
					return (ReadOnuI2cDeviceRequest)base.Request;
				}
			}
			public new ReadOnuI2cDeviceResponse Response
			{
				get
				{
					return (ReadOnuI2cDeviceResponse)base.Response;
				}
			}
		}
	}
	
	#endregion

}
