using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Get ONU Queue Rate Control Response Base
	/// Base class containing message parameters not linked to the message ID or opcode.
	/// </summary>
	public class GetOnuQueueRateControlResponseBase : PackableNotifyBase, IEquatable<GetOnuQueueRateControlResponseBase>
	{
		private MacAddress onu;
		private BoundedList<OnuSingleQueueRate> queueRates;
		

        /// <summary>
        /// Create a new object initialized to default values.
        /// </summary>
		public GetOnuQueueRateControlResponseBase()
		{
			onu = new MacAddress();
			queueRates = new BoundedList<OnuSingleQueueRate>();
		}
		
        /// <summary>
        /// Create a new object and fill in the values.
        /// </summary>
		public GetOnuQueueRateControlResponseBase(MacAddress onu, System.Collections.Generic.IEnumerable<OnuSingleQueueRate> queueRates):this()
		{
			Onu = onu;
			// AddRange adds to the list made by this(); going past the list's bounds is left to
			// BoundedList.
			QueueRates.AddRange(queueRates);
		}
		
        /// <summary>
        /// Create a new object and fill in the values.
        /// </summary>
		public GetOnuQueueRateControlResponseBase(MacAddress onu, params OnuSingleQueueRate[] queueRates):this()
		{
			Onu = onu;
			QueueRates.AddRange(queueRates);
		}
		
		
		/// <summary>
		/// MAC address of this ONU
		/// Observable property - fires PropertyChanged("Onu") when changed.
		/// </summary>
		public MacAddress Onu
		{
			get{return onu;}
			set{
				if (value == Onu)
					return;
				if (value == null)
					throw new ArgumentNullException();
				
				onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}
		
		/// <summary>
		/// Number of elements in QueueRates
		/// </summary>
        public byte QueueRatesCount { get { return (byte)QueueRates.Count; } }
		/// <summary>
		/// Queue rates for this ONU
		/// Observable property - fires PropertyChanged("QueueRates") when changed.
		/// </summary>
		public BoundedList<OnuSingleQueueRate> QueueRates
		{
			get{return queueRates;}
			set{
				// Reference comparison, so a list with equal entries but a different instance
				// still raises the event.
				if (ReferenceEquals(value, QueueRates))
					return;
				if (value == null)
					throw new ArgumentNullException();
				
				// The replacement list must keep the current Minimum/MaximumEntries, so the size
				// rules stay fixed.
				if ((value.MinimumEntries != queueRates.MinimumEntries) || (value.MaximumEntries != queueRates.MaximumEntries))
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				
				queueRates = value;
				OnPropertyChanged(new PropertyChangedEventArgs("QueueRates"));
			}
		}
		
		/// <summary>
		/// Compare if all the values of this and other are equal. 
		/// List properties are compared element by element
		/// </summary>
		public bool Equals(GetOnuQueueRateControlResponseBase other)
		{
			if (other == null)
				return false;
				
			return Onu.Equals(other.Onu) &&
				QueueRates.EntriesEqual(other.QueueRates);
		}
		
		/// <summary>
		/// Convert this object's data to a byte array
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Onu.Pack(writer);

			// The count is packed as one byte, matching QueueRatesCount, so more than 255 entries
			// would wrap.
			writer.Write((byte)(QueueRates.Count));
			
			for (int i = 0; i < QueueRates.Count; i++)
				QueueRates[i].Pack(writer);
		}
		
		/// <summary>
		/// Convert a byte array to this object's data
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			// Field order is MAC, count, entries; it must match Pack.
			try{ Onu.Unpack(reader); }
			catch (Exception){
			    throw new MessageUnpackException("Onu");
			}
			byte queueRatesCount = 0;
			try{ queueRatesCount = (byte)(reader.ReadByte()); }
			catch (Exception){
			    throw new MessageUnpackException("QueueRatesCount");
			}
			try{
				// Cleared first, so a failure partway through leaves only the entries read so far.
				QueueRates.Clear();
				while (QueueRates.Count < queueRatesCount)
				{
					OnuSingleQueueRate nextQueueRates = new OnuSingleQueueRate();
					nextQueueRates.Unpack(reader);
					QueueRates.Add(nextQueueRates);
				}
			}
			catch (MessageUnpackException e){
			    throw new MessageUnpackException("QueueRates", e.FailurePath);
			}
		}
        /// <summary>
        /// Get the number of bytes expected to encode this object.
        /// </summary>
		public virtual int GetByteLength()
		{
			int bytes = 0;
			
			bytes += 6;
			
			bytes++;
			// Expects each OnuSingleQueueRate to take 16 bytes; for example 4 queues give 6 + 1 +
			// 64 = 71 bytes.
			bytes += 16*QueueRates.Count;
			
			return bytes;
		}
	}
}
