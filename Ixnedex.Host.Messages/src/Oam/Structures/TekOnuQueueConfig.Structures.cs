/*
 * Holds a count-prefixed list of queue size bytes. Pack writes the count as one byte followed by
 * each entry, and Unpack reads the count and then that many bytes. GetByteLength reports 1 plus
 * the entry count. The list is a BoundedList, and any replacement must keep the entry bounds of
 * the list created in the constructor. Equality compares entries, and the Design descriptors
 * expose the count as a read-only field that also acts as the list's count field.
 */
#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Oam.Structures
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using Utilities;
	using Ixnedex.Host.MessageFramework;

	/// <summary>
	/// A byte array where each byte describes the size of a queue (queue X - 1).
	/// </summary>
	public class TekOnuQueueConfig : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TekOnuQueueConfig>
	{
		#region Fields/Constructors

		private BoundedList<byte> queueSizes;

		public TekOnuQueueConfig()
		{
			this.queueSizes = new BoundedList<byte>();
		}

		public TekOnuQueueConfig(IEnumerable<byte> queueSizes) : this()
		{
			this.QueueSizes.AddRange(queueSizes);
		}

		public TekOnuQueueConfig(params byte[] queueSizes) : this()
		{
			this.QueueSizes.AddRange(queueSizes);
		}

		#endregion

		#region Properties

		public byte QueueSizesCount
		{
			get
			{
				// The cast to byte wraps above 255; for example, 256 entries report 0.
				return (byte)this.QueueSizes.Count;
			}
		}

		public BoundedList<byte> QueueSizes
		{
			get
			{
				return this.queueSizes;
			}

			set
			{
				if (value != this.QueueSizes)
				{
					// A replacement must be non-null and have the same MinimumEntries and
					// MaximumEntries as the current list; otherwise it throws and nothing changes.
					if (value == null)
						throw new ArgumentNullException();

					if (value.MinimumEntries != this.queueSizes.MinimumEntries ||
						value.MaximumEntries != this.queueSizes.MaximumEntries)
						throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

					this.queueSizes = value;
					// The event fires only when a different list is assigned.
					this.OnPropertyChanged(new PropertyChangedEventArgs("QueueSizes"));
				}
			}
		}

		#endregion

		#region Methods

		public bool Equals(TekOnuQueueConfig other)
		{
			if (other == null) return false;
			// Lists are compared entry by entry through EntriesEqual, not by reference.
			return this.QueueSizes.EntriesEqual(other.QueueSizes);
		}

		public override void Pack(BinaryWriter writer)
		{
			// The count byte goes first so Unpack knows how many entries follow.
			writer.Write(this.QueueSizesCount);

			for (var i = 0; i < this.QueueSizes.Count; i++)
				writer.Write(this.QueueSizes[i]);
		}

		public TekOnuQueueConfig Clone()
		{
			var cloneValue = new TekOnuQueueConfig();

			// The copy goes through the QueueSizes setter, so the cloned list must keep the
			// original's entry bounds.
			cloneValue.QueueSizes = this.QueueSizes.Clone();


			return cloneValue;
		}

		public int GetByteLength()
		{
			var length = 0;

			length += 1; //QueueSizesCount
			// One byte per entry, so three sizes give 1 + 3 = 4 bytes.
			length += this.QueueSizes.Count;

			return length;
		}

		public override void Unpack(BinaryReader reader)
		{
			#region QueueSizesCount

			byte queueSizesCount = 0;

			try
			{
				queueSizesCount = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("QueueSizesCount");
			}

			#endregion
			#region QueueSizes

			try
			{
				// Clearing first means parsing replaces earlier entries instead of appending to
				// them; a count of 0 leaves the list empty.
				this.QueueSizes.Clear();

				while (this.QueueSizes.Count < queueSizesCount)
				{
					var value = reader.ReadByte();

					this.QueueSizes.Add(value);
				}
			}
			catch (Exception)
			{
				// Any failure while reading or adding an entry, such as running out of bytes,
				// becomes a MessageUnpackException naming QueueSizes.
				throw new MessageUnpackException("QueueSizes");
			}

			#endregion

		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
	}

	namespace Design
	{
		using System;
		using System.Collections.Generic;
		using MessageFramework;

		internal class TekOnuQueueConfigDescriptor : StructureDescriptor<TekOnuQueueConfig>
		{
			public TekOnuQueueConfigDescriptor() : base(shortName: "TekOnuQueueConfig", longName: "Tek ONU Queue Config",
				description: "", category: Categories.Misc)
			{
			}

			public override IEnumerable<IFieldDescriptor> GetFields()
			{
				return new IFieldDescriptor[]
				{
					new TekOnuQueueConfig_QueueSizesCountFieldDescriptor(),
					new TekOnuQueueConfig_QueueSizesFieldDescriptor(),
				};
			}
		}
	}
	
	namespace Design
	{
		using System;
		using System.Collections.Generic;
		using MessageFramework;

		internal class TekOnuQueueConfig_QueueSizesCountFieldDescriptor : FieldDescriptor<byte, TekOnuQueueConfig>
		{
			public TekOnuQueueConfig_QueueSizesCountFieldDescriptor() : base(shortName: "QueueSizesCount", longName: "Queue Sizes Count")
			{ }

			/// <summary>
			/// The count is derived from the list length, so it cannot be set on its own.
			/// </summary>
			public override bool CanSetValue
			{
				get
				{
					return false;
				}
			}

			public override byte GetValue(TekOnuQueueConfig parent)
			{
				return parent.QueueSizesCount;
			}
		}
	}
	
	namespace Design
	{
		using System;
		using System.Collections.Generic;
		using MessageFramework;

		internal class TekOnuQueueConfig_QueueSizesFieldDescriptor : FieldDescriptor<BoundedList<byte>, TekOnuQueueConfig>
		{
			public TekOnuQueueConfig_QueueSizesFieldDescriptor() : base(shortName: "QueueSizes", longName: "Queue Sizes")
			{ }

			public override IListFieldInfo GetListInfo()
			{
				// The count descriptor is given as the list's count field; the other three
				// arguments are null.
				return new ListFieldInfo<byte>(null, null,
					new TekOnuQueueConfig_QueueSizesCountFieldDescriptor(), null);
			}

			public override BoundedList<byte> GetValue(TekOnuQueueConfig parent)
			{
				return parent.QueueSizes;
			}

			public override void SetValue(TekOnuQueueConfig parent, BoundedList<byte> value)
			{
				parent.QueueSizes = value;
			}
		}
	}
}
