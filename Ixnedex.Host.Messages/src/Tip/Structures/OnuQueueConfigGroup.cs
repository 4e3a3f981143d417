using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Queue sizes per link or port
	/// </summary>
	public class OnuQueueConfigGroup : PackableNotifyBase, ICustomType, IEquatable<OnuQueueConfigGroup>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Tip.Structures.OnuQueueConfigGroup"/>
		/// class with default member values.
		/// </summary>
		public OnuQueueConfigGroup()
		{
			// The list holds at most 17 entries; the -1 passed for the minimum is used as the list
			// gives it, and any list assigned later must carry the same bounds.
			this.queueSizes = new BoundedList<Byte>(-1, 17);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OnuQueueConfigGroup"/>
		/// class with the values specified.
		/// </summary>
		///
		/// <param name="queueSizes">Contains the elements to initialize the collection with.</param>
		public OnuQueueConfigGroup(IEnumerable<Byte> queueSizes) : this()
		{
			// Adding more than the list's bound of 17 entries is left to BoundedList to handle.
			this.QueueSizes.AddRange(queueSizes);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OnuQueueConfigGroup"/>
		/// class with the value specified.
		/// </summary>
		///
		/// <param name="queueSizes">Contains the elements to initialize the collection with.</param>
		public OnuQueueConfigGroup(params Byte[] queueSizes) : this()
		{
			this.QueueSizes.AddRange(queueSizes);
		}
		
		#region Length Field Properties
		
		/// <summary>
		/// Gets the number of elements in the QueueSizes collection.
		/// </summary>
		///
		/// <value>
		/// Number of elements in Queue Sizes.
		/// </value>
		public Byte QueueSizesCount
		{
			get
			{
				// The cast to one byte is exact because the list never exceeds 17 entries.
				return (Byte)this.QueueSizes.Count;
			}
		}
		
		#endregion
		
		private BoundedList<Byte> queueSizes;
		
		/// <summary>
		/// Gets or sets the value of QueueSizes.
		/// </summary>
		///
		/// <value>
		/// The size of each queue.
		/// </value>
		public BoundedList<Byte> QueueSizes
		{
			get
			{
				return queueSizes;
			}
			set
			{
				if (value == QueueSizes) return;
				if (null == value) throw new ArgumentNullException();
				// Swapping in a list with other bounds is rejected, so the limit of 17 cannot be
				// widened by assigning a new list.
				if (value.MinimumEntries != queueSizes.MinimumEntries || value.MaximumEntries != queueSizes.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				queueSizes = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("QueueSizes"));
			}
		}
		
		#region Equals
		
		/// <summary>
		/// Determines whether this instance of <see cref="Ixnedex.Host.Messages.Tip.Structures.OnuQueueConfigGroup"/> is equal
		/// to another.
		/// </summary>
		///
		/// <param name="other">The other <see cref="Ixnedex.Host.Messages.Tip.Structures.OnuQueueConfigGroup"/>
		/// to compare against.</param>
		///
		/// <returns>True if the objects are equivalent, false if they are
		/// not.</returns>
		public bool Equals(OnuQueueConfigGroup other)
		{
			if (null == other) return false;
			// Compares entries in order by value; the list instances may differ.
			if (false == this.QueueSizes.EntriesEqual(other.QueueSizes)) return false;
			
			return true;
		}
		#endregion Equals

		#region Message Packing and Unpacking
		/// <summary>
		/// Packs the current instance to be sent to the host processor.
		/// </summary>
		/// <param name="writer">The binary writer to pack the data into.</param>
		public override void Pack(BinaryWriter writer)
		{
			// One count byte comes before the entries. For example three queues of 4, 8 and 8 pack
			// as the bytes 3, 4, 8, 8.
			writer.Write(this.QueueSizesCount);
			for (int i = 0; i < this.QueueSizes.Count; i++)
				writer.Write(this.QueueSizes[i]); 
		}
		#endregion Message Packing and Unpacking
		
		#region Cloning
		
		/// <summary>
		/// Provides a clone of the current instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.OnuQueueConfigGroup"/>.
		/// </summary>
		///
		/// <returns>Returns a new instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.OnuQueueConfigGroup"/> that is a copy
		/// of the current instance.</returns>
		public OnuQueueConfigGroup Clone()
		{
			OnuQueueConfigGroup copy = new OnuQueueConfigGroup();
			
			// The cloned list keeps the same bounds, so the setter's bound check passes.
			copy.QueueSizes = (BoundedList<Byte>)this.QueueSizes.Clone();
			
			return copy;
		}
		/// <summary>
		/// Provides a clone of the current instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.OnuQueueConfigGroup"/>.
		/// </summary>
		///
		/// <returns>Returns a new instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.OnuQueueConfigGroup"/> that is a copy
		/// of the current instance.</returns>
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion Cloning
		
		#region Size

		/// <summary>
		/// Gets the length of the data in bytes for the serialized instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.OnuQueueConfigGroup"/>.
		/// </summary>
		///
		/// <returns>Returns the length of the data in bytes.</returns>
		public int GetByteLength()
		{
			// The length is one byte per entry plus one count byte; three entries give 4 bytes,
			// and an empty list gives 1.
			int length = 0;
			
			//Number of bytes for QueueSizes
			//Byte: number of bytes per element
			length += sizeof(System.Byte) * this.QueueSizes.Count;
			//Byte: number of elements
			length += sizeof(Byte);
			
			return length;
		}
		#endregion Size

		#region Message Unpacking
		/// <summary>
		/// Unpacks the current instance to write the received data into.
		/// </summary>
		/// <remarks>
		/// When exceptions are encountered calling the reader,
		/// <see cref="Ixnedex.Host.MessageFramework.MessageUnpackException"/>
		/// is thrown to indicate the failure. Callers may want to catch these
		/// instead of generic exceptions so they can identify which item
		/// had issues in unpacking. The intent here is for integration into
		/// multi-message communications that a parent may need to know more
		/// than just a failed read. If the read operation is fully contained,
		/// it is recommended to only have a single catch delta designed for
		/// any general error.
		/// </remarks>
		/// <param name="reader">The reader to load received data from.</param>
		public override void Unpack(BinaryReader reader)
		{
			Byte queueSizesCount = 0;
			try
			{
				// The count is read on its own, so a read failure here is reported as
				// QueueSizesCount rather than QueueSizes.
				queueSizesCount = reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("QueueSizesCount");
			}
			try
			{
			// The existing list is cleared and refilled in place, so QueueSizes raises no
			// PropertyChanged during Unpack.
			this.QueueSizes.Clear();
			// A count above 17, or a stream that ends early, fails inside this loop and is
			// reported as QueueSizes, leaving a partly filled list.
			while (this.QueueSizes.Count < queueSizesCount)
			{
				Byte entry = reader.ReadByte();
				this.QueueSizes.Add(entry);
			}
			}
			catch(Exception)
			{
				throw new MessageUnpackException("QueueSizes");
			}
		}
		#endregion Message Unpacking
	}
	
	#region Metadata
	/// <summary>
	/// Describes the layout of the <see cref="OnuQueueConfigGroup"/>.
	/// </summary>
	internal class OnuQueueConfigGroupDescriptor : StructureDescriptor<OnuQueueConfigGroup>
	{
		/// <summary>
		/// Initializes a new instance of
		/// <see cref="OnuQueueConfigGroupDescriptor"/>.
		/// </summary>
		public OnuQueueConfigGroupDescriptor()
			: base("OnuQueueConfigGroup", "ONU Queue Config Group", @"Queue sizes per link or port",
				Categories.OnuManagement, null)
		{
		}

		/// <summary>
		/// Retrieves the collection of field descriptors belonging to the message.
		/// </summary>
		///
		/// <returns>The collection of message descriptors.</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new OnuQueueConfigGroup_QueueSizesCountFieldDescriptor(),
				new OnuQueueConfigGroup_QueueSizesFieldDescriptor()
			};
		}
	}

    internal class OnuQueueConfigGroup_QueueSizesCountFieldDescriptor : FieldDescriptor<Byte, OnuQueueConfigGroup>
		{
		/// <summary>
		/// Initializes a new instance of
		/// <see cref="OnuQueueConfigGroup_QueueSizesCountFieldDescriptor"/>.
		/// </summary>
		public OnuQueueConfigGroup_QueueSizesCountFieldDescriptor()
			: base("QueueSizesCount", @"Queue Sizes Count", @"Number of elements in Queue Sizes")
		{
		}

		/// <summary>
		/// Gets a value indicating whether a value can be assigned through the <see cref="IFieldDescriptor"/>.
		/// </summary>
		///
		/// <value>
		/// Always false; the count is derived from the number of queue sizes.
		/// </value>
		public override bool CanSetValue
		{
			get
			{
				// The count always comes from the list length and cannot be set.
				return false;
			}
		}

		/// <summary>
		/// Retrieves the value of the field from the provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of OnuQueueConfigGroup to retrieve the value from.</param>
		///
		/// <returns>The value of the field.</returns>
		public override Byte GetValue(OnuQueueConfigGroup parent)
		{
			return parent.QueueSizesCount;
		}
		}

	internal class OnuQueueConfigGroup_QueueSizesFieldDescriptor : FieldDescriptor<BoundedList<Byte>, OnuQueueConfigGroup>
	{
		/// <summary>
		/// Initializes a new instance of
		/// <see cref="OnuQueueConfigGroup_QueueSizesFieldDescriptor"/>.
		/// </summary>
		public OnuQueueConfigGroup_QueueSizesFieldDescriptor()
			: base("QueueSizes", @"Queue Sizes", @"The size of each queue")
		{
		}

		/// <summary>
		/// Constructs and returns the list metadata information for the field.
		/// </summary>
		///
		/// <returns>A list metadata information instance if the field is a list, otherwise NULL.</returns>
		public override IListFieldInfo GetListInfo()
		{
			// This repeats the maximum of 17 used in the constructor and ties the list to its
			// count field; keep both limits in step.
			return new ListFieldInfo<Byte>(null, 17, new OnuQueueConfigGroup_QueueSizesCountFieldDescriptor(), null);
		}

		/// <summary>
		/// Retrieves the value of the field from the provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of OnuQueueConfigGroup to retrieve the value from.</param>
		///
		/// <returns>The value of the field.</returns>
		public override BoundedList<Byte> GetValue(OnuQueueConfigGroup parent)
		{
			return parent.QueueSizes;
		}

		/// <summary>
		/// Assigns a value to the field provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of OnuQueueConfigGroup to assign the value onto.</param>
		///
		/// <param name="value">The value to assign the field.</param>
		public override void SetValue(OnuQueueConfigGroup parent, BoundedList<Byte> value)
		{
			parent.QueueSizes = value;
		}
	}
	#endregion
}
