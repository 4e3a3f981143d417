/*
 * Carries a target port label plus a bounded table of LLID queue entries, and converts both to and
 * from a byte stream. Pack writes the port, then a one-byte entry count, then each entry in order.
 * Unpack reads the same sequence back and replaces the table contents, and GetByteLength adds up
 * the same parts. The constructors always create a port label and an empty table first, so both
 * properties are non-null before any setter or AddRange runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
	public class GetTelbezo21LlidQueueConfigurationResponseBase : PackableNotifyBase, IEquatable<GetTelbezo21LlidQueueConfigurationResponseBase>
	{
		private Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort;
		public Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase TargetPort
		{
			get { return this.targetPort; }
			set
			{
				if (value == this.TargetPort)
					return;
				if (value == null)
					throw new ArgumentNullException();
				this.targetPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
			}
		}

		/// <summary>
		/// Derived from the table on every read rather than stored. The count is cast to a byte,
		/// which is the size Pack writes for it.
		/// </summary>
		public byte LlidQueueTableCount
		{
			get { return (byte)this.LlidQueueTable.Count; }
		}

		private BoundedList<Ixnedex.Host.Messages.Tip.Structures.Telbezo21OnuLlidQueue> llidQueueTable;
		public BoundedList<Ixnedex.Host.Messages.Tip.Structures.Telbezo21OnuLlidQueue> LlidQueueTable
		{
			get { return this.llidQueueTable; }
			set
			{
				if (value == this.LlidQueueTable)
					return;
				if (value == null)
					throw new ArgumentNullException();
				// A replacement list must carry the same entry bounds as the one the constructor
				// created, so the bounds set at construction stay in force across assignments.
				if ((value.MinimumEntries != this.llidQueueTable.MinimumEntries) ||
				    (value.MaximumEntries != this.llidQueueTable.MaximumEntries))
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				this.llidQueueTable = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LlidQueueTable"));
			}
		}

		public GetTelbezo21LlidQueueConfigurationResponseBase()
		{
			this.targetPort = new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel21();
			this.llidQueueTable = new BoundedList<Ixnedex.Host.Messages.Tip.Structures.Telbezo21OnuLlidQueue>();
		}

		public GetTelbezo21LlidQueueConfigurationResponseBase(
			Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort,
			IEnumerable<Ixnedex.Host.Messages.Tip.Structures.Telbezo21OnuLlidQueue> llidQueueTable) :
			this()
		{
			this.TargetPort = targetPort;
			// Entries are appended to the empty table created by this(), so the list keeps its
			// default bounds.
			this.LlidQueueTable.AddRange(llidQueueTable);
		}

		public GetTelbezo21LlidQueueConfigurationResponseBase(
			Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort,
			params Ixnedex.Host.Messages.Tip.Structures.Telbezo21OnuLlidQueue[] llidQueueTable) :
			this()
		{
			this.TargetPort = targetPort;
			this.LlidQueueTable.AddRange(llidQueueTable);
		}

		public bool Equals(GetTelbezo21LlidQueueConfigurationResponseBase other)
		{
			if (other == null)
				return false;

			if (!this.TargetPort.Equals(other.TargetPort))
				return false;
			if (!this.LlidQueueTable.EntriesEqual(other.LlidQueueTable))
				return false;
			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			this.TargetPort.Pack(writer);
			writer.Write(this.LlidQueueTableCount);
			for (int indexLlidQueueTable = 0; indexLlidQueueTable < this.LlidQueueTable.Count; indexLlidQueueTable++)
			{
				this.LlidQueueTable[indexLlidQueueTable].Pack(writer);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.TargetPort = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("TargetPort", ex.FailurePath);
			}
			// The count is read as one byte. Any read error, such as running out of stream, is
			// reported as a LlidQueueTableCount failure with no inner path.
			byte llidQueueTableCount = 0;
			try
			{
				llidQueueTableCount = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LlidQueueTableCount");
			}
			try
			{
				// Existing entries are dropped first, so the loop reads exactly the number of
				// entries the count byte gives. For a count of 3, three fresh entries are unpacked
				// and appended; a count of 0 leaves the table empty.
				this.LlidQueueTable.Clear();
				while (this.LlidQueueTable.Count < llidQueueTableCount)
				{
					Ixnedex.Host.Messages.Tip.Structures.Telbezo21OnuLlidQueue newEntry = new Ixnedex.Host.Messages.Tip.Structures.Telbezo21OnuLlidQueue();
					newEntry.Unpack(reader);
					this.LlidQueueTable.Add(newEntry);
				}
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("LlidQueueTable", ex.FailurePath);
			}
		}

		public virtual int GetByteLength()
		{
			int length = 0;
			length += this.TargetPort.GetByteLength();
			length += 1;
			// Each entry is counted as 4 bytes, so a port of P bytes with two entries gives P + 1
			// + 8.
			length += 4 * this.LlidQueueTable.Count;
			return length;
		}
	}
}
