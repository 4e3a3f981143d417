using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	///  TELBEZO 2.1 ONU LLID/Queue
	/// </summary>
	public class Telbezo21OnuLlidQueue : PackableNotifyBase, ICustomType, IEquatable<Telbezo21OnuLlidQueue>
	{
		/// <summary>
		///  Default Constructor.  Initializes object to a default state.
		/// </summary>
		public Telbezo21OnuLlidQueue()
		{
			//Init object types and default object values
			queueID = 0;
			// Both fields start at 0 without raising change events.
			wrrWeight = 0;
		}
		
		/// <summary>
		///  Initializes object with optional field values
		/// </summary>
		/// <param name="queueID">Queue ID</param>
		/// <param name="wrrWeight">WRR Weight</param>
		public Telbezo21OnuLlidQueue(UInt16 queueID,
			UInt16 wrrWeight) :
			this()
		{
			QueueID = queueID;
			WrrWeight = wrrWeight;
		}
		
		private UInt16 queueID;
		/// <summary>
		///  ID of queue number for the LLID
		/// </summary>
		public UInt16 QueueID
		{
			get { return queueID; }
			set 
			{ 
				// Unchanged values raise no change notification.
				if (value == QueueID) return;

				queueID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("QueueID"));
			}
		}
		
		private UInt16 wrrWeight;
		/// <summary>
		///  WRR Weight of queue number
		/// </summary>
		public UInt16 WrrWeight
		{
			get { return wrrWeight; }
			set 
			{ 
				if (value == WrrWeight) return;

				wrrWeight = value;
				OnPropertyChanged(new PropertyChangedEventArgs("WrrWeight"));
			}
		}
		
		
		/// <summary>
		///  Determines whether the specified object is equal to this instance.
		/// </summary>
		/// <param name="other">The object to compare with this instance.</param>
		/// <returns>
		/// True if the specified object is equal to this instance; otherwise, false.
		/// </returns>
		public bool Equals(Telbezo21OnuLlidQueue other)
		{
			if(other == null) return false;
			
			return QueueID.Equals(other.QueueID) && WrrWeight.Equals(other.WrrWeight);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			// Writes the queue ID and then the weight, 2 bytes each, in BinaryWriter's
			// little-endian order.
			writer.Write(QueueID);
			writer.Write(WrrWeight);
		}
		
		
		public Telbezo21OnuLlidQueue Clone()
		{
			Telbezo21OnuLlidQueue ret = new Telbezo21OnuLlidQueue();
			ret.QueueID = QueueID;
			ret.WrrWeight = WrrWeight;
			return ret;
		}
		
		public int GetByteLength()
		{
			int ret = 0;
			// Two 16-bit fields give a fixed 4 bytes.
			ret += 2;
			ret += 2;
			return ret;
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// A stream with fewer than 2 bytes left is reported as a "QueueID" failure.
				QueueID = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("QueueID");
			}
	
			try
			{
				// Runs only after QueueID was read, so a failure here means 2 to 3 bytes remained.
				WrrWeight = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("WrrWeight");
			}
				
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
}
}
