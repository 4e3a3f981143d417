namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using Utilities;
	using System.IO;
    using System.ComponentModel;
    using Ixnedex.Host.MessageFramework;

	using Ixnedex.Host.Messages.Tip.Structures;
	using Oui = Ixnedex.Host.Messages.Tip.Structures.Oui;

	/// <summary>
	/// Alarm notification, message ID 32805. There is a fixed header of 20 bytes, then a variable
	/// Info tail that fills the rest of the stream.
	/// </summary>
	public class TelbezoExtEventNotificationMessage : PackableNotifyBase, IMessageResponse, IEquatable<TelbezoExtEventNotificationMessage>
	{
		#region Fields

		// Message ID: 32805
		private  MacAddress mac;
		private  Oui ctcoui;
		private  TelbezoOnuObjectType objectType;
		private  uint instanceNum;
		private  TelbezoOnuAlarmID alarmId;
		private  ushort timeStamp;
		private  byte alarmState;
		private  BoundedList<byte> info;

		#endregion // Fields

		#region Constructors

		/// <summary>
		/// Initialize a new instance of TelbezoExtEventNotificationMessage.
		/// </summary>
		public TelbezoExtEventNotificationMessage()
		{
			mac = new  MacAddress();
			ctcoui = new  Oui();
			objectType = new  TelbezoOnuObjectType();
			// The value types start at zero, so a new message packs 20 zero-filled header bytes
			// whenever Mac and Ctcoui pack as zeros too.
			instanceNum = new  uint();
			alarmId = new  TelbezoOnuAlarmID();
			timeStamp = new  ushort();
			alarmState = new  byte();
			// Info has no explicit bounds here, and the Info setter requires a new list to match
			// whatever bounds this list has.
			info = new BoundedList<byte>();

		}

		#endregion // Constructors

		#region Properties

		public MacAddress Mac
		{
			get
			{
				return mac;
			}
			set
			{
				// Setting the same reference again raises no event. Null is rejected after that
				// check.
				if (value == this.Mac)
				    return;

				if (value == null)
					throw new ArgumentNullException();


				mac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Mac"));
			}
		}
		public Oui Ctcoui
		{
			get
			{
				return ctcoui;
			}
			set
			{
				if (value == this.Ctcoui)
				    return;

				if (value == null)
					throw new ArgumentNullException();


				ctcoui = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ctcoui"));
			}
		}
		public TelbezoOnuObjectType ObjectType
		{
			get
			{
				return objectType;
			}
			set
			{
				if (value == this.ObjectType)
				    return;


				objectType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ObjectType"));
			}
		}
		public uint InstanceNum
		{
			get
			{
				return instanceNum;
			}
			set
			{
				if (value == this.InstanceNum)
				    return;


				instanceNum = value;
				OnPropertyChanged(new PropertyChangedEventArgs("InstanceNum"));
			}
		}
		public TelbezoOnuAlarmID AlarmId
		{
			get
			{
				return alarmId;
			}
			set
			{
				if (value == this.AlarmId)
				    return;


				alarmId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AlarmId"));
			}
		}
		public ushort TimeStamp
		{
			get
			{
				return timeStamp;
			}
			set
			{
				if (value == this.TimeStamp)
				    return;


				timeStamp = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TimeStamp"));
			}
		}
		public byte AlarmState
		{
			get
			{
				return alarmState;
			}
			set
			{
				if (value == this.AlarmState)
				    return;


				alarmState = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AlarmState"));
			}
		}
		public  BoundedList<byte> Info
		{
			get
			{
				return info;
			}
			set
			{
				if (value == this.Info)
				    return;

				if (value == null)
					throw new ArgumentNullException();
				// A replacement list must carry the same bounds as the current one. Clones of Info
				// pass this check.
				if (value.MinimumEntries != info.MinimumEntries || value.MaximumEntries != info.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");


				info = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Info"));
			}
		}
		#endregion // Properties

		#region IMessagePart Implementation

		/// <summary>
		/// Implemented explicitly, so the ID is only visible through IMessagePart. It must match
		/// the 32805 in the descriptor.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get
			{
				return 32805;
			}
		}
		#endregion

		#region IEquatable<TelbezoExtEventNotificationMessage> Implementation

		/// <summary>
		/// Performs the <see cref="TelbezoExtEventNotificationMessage"/> equality comparison.
		/// </summary>
		/// <param name="other">The TelbezoExtEventNotificationMessage</param>
		/// <returns>True if the other message is equal to this one</returns>
		public bool Equals(TelbezoExtEventNotificationMessage other)
		{
			if (ReferenceEquals(other, null))
				return false;

			// Base state is not compared here. Info is compared by its entries, so a clone is
			// equal to its source.
			return 
				mac.Equals(other.mac) &&
				ctcoui.Equals(other.ctcoui) &&
				objectType.Equals(other.objectType) &&
				instanceNum.Equals(other.instanceNum) &&
				alarmId.Equals(other.alarmId) &&
				timeStamp.Equals(other.timeStamp) &&
				alarmState.Equals(other.alarmState) &&
				info.EntriesEqual(other.info);
		}
		#endregion

		#region IBytePackable Implementation

		/// <summary>
		/// Packs the current values of the object into its byte form.
		/// </summary>
		/// <param name="writer">An IO.BinaryWriter object containing the output stream</param>
		public override void Pack(BinaryWriter writer)
		{
			// Mac: MacAddress
			Mac.Pack(writer);
			// Ctcoui: Oui
			Ctcoui.Pack(writer);
			// ObjectType: TelbezoOnuObjectType
			writer.Write((UInt16)ObjectType);
			// InstanceNum: uint
			writer.Write((UInt32)InstanceNum);
			// AlarmId: TelbezoOnuAlarmID
			writer.Write((UInt16)AlarmId);
			// TimeStamp: ushort
			writer.Write((UInt16)TimeStamp);
			// AlarmState: byte
			writer.Write((Byte)AlarmState);
			// Info: BoundedList<byte>
			for (int arrayIdx = 0; arrayIdx < Info.Count; arrayIdx++)
				writer.Write(Info[arrayIdx]);
		}

		#endregion


		#region IBytePackable Implementation

		/// <summary>
		/// Unpacks the bytes from the input object into the current structure.
		/// </summary>
		/// <param name="reader">A IO.BinaryReader object containing the input stream</param>
		public override void Unpack(BinaryReader reader)
		{
			// Mac: MacAddress
			try
			{
				// Fields are read in the same order Pack writes them. Any error is rethrown under
				// the name of that field.
				Mac.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Mac");
			}
			// Ctcoui: Oui
			try
			{
				// Only MessageUnpackException is caught here, and its inner failure path is kept.
				// Other exception types pass through unwrapped.
				Ctcoui.Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Ctcoui", e.FailurePath);
			}
			// ObjectType: TelbezoOnuObjectType
			try
			{
				// The cast does not check whether the value is defined, so unknown object types
				// are kept as raw numbers.
				ObjectType = (TelbezoOnuObjectType)reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ObjectType");
			}
			// InstanceNum: uint
			try
			{
				InstanceNum = (UInt32)reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("InstanceNum");
			}
			// AlarmId: TelbezoOnuAlarmID
			try
			{
				AlarmId = (TelbezoOnuAlarmID)reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("AlarmId");
			}
			// TimeStamp: ushort
			try
			{
				TimeStamp = (UInt16)reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TimeStamp");
			}
			// AlarmState: byte
			try
			{
				AlarmState = (Byte)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("AlarmState");
			}
			// Info: BoundedList<byte>
			try
			{
				// Info is cleared first, so unpacking into a reused message does not append to old
				// bytes.
				Info.Clear();
				// Info takes every byte that is left, so this message must be the last data in the
				// stream. The loop needs a stream that can seek, because it reads Length.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
				    byte tempelement = (byte)reader.ReadByte();
				    Info.Add(tempelement);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Info");
			}
		}
		#endregion

		/// <summary>
		/// Fixed header 6+3+2+4+2+2+1 = 20 bytes, plus Info. For example, 4 info bytes give 24.
		/// </summary>
		public virtual int GetByteLength()
		{
			int retValue = 0;

			retValue += 6; // Size of Mac
			retValue += 3; // Size of Ctcoui
			retValue += 2; // Size of ObjectType
			retValue += 4; // Size of InstanceNum
			retValue += 2; // Size of AlarmId
			retValue += 2; // Size of TimeStamp
			retValue += 1; // Size of AlarmState
			retValue += info.Count; // size of Info
			return retValue;
		}

		#region ICloneable Implementation

		/// <summary>
		/// A method to create a deep copy of this message.  The copied message contains no one-time data but is completely independent of the original.
		/// </summary>
		/// <returns>A deep copy of this TelbezoExtEventNotificationMessage</returns>
		public TelbezoExtEventNotificationMessage Clone()
		{
			 // Every reference field is cloned, so the copy is independent of the original. Value
			 // fields are copied directly.
			 TelbezoExtEventNotificationMessage retValue = new  TelbezoExtEventNotificationMessage();

			retValue.Mac = this.Mac.Clone();
			retValue.Ctcoui = this.Ctcoui.Clone();
			retValue.ObjectType = this.ObjectType;
			retValue.InstanceNum = this.InstanceNum;
			retValue.AlarmId = this.AlarmId;
			retValue.TimeStamp = this.TimeStamp;
			retValue.AlarmState = this.AlarmState;
			// Info.Clone keeps the bounds, so the Info setter accepts it.
			retValue.Info = this.Info.Clone();

			return retValue;
		}

		#endregion // ICloneable Implementation

		#region ICloneable Members

		/// <summary>
		/// The explicit ICloneable returns the typed Clone result as object.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}
}
