namespace Ixnedex.Host.Messages
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Security.Cryptography;
	using Utilities;
	using Ixnedex.Host.Messages.Oam;
	using Ixnedex.Host.Messages.Oam.Structures;

#if NEVER_DEFINED_DUPLICATE
	/// <summary>
	/// The numeric values are the byte values used by the action descriptor below. Renumbering them
	/// changes what is encoded.
	/// </summary>
	public enum TelbezoMulticastControlAction
	{
		Delete = 0,
		Add = 1,
		Clear = 2,
		List = 3
	}
#endif

	/// <summary>
	/// Multicast control body whose entries are GDA MAC-only records. It carries an explicit count
	/// byte in addition to the entry list.
	/// </summary>
	public class TelbezoMulticastControlGdaMacOnly : TelbezoMulticastControlBase, IEquatable<TelbezoMulticastControlGdaMacOnly>
	{
		public TelbezoMulticastControlGdaMacOnly()
		{
			this.entriesCount = 0;
			this.entries = new MessageFramework.BoundedList<TelbezoMulticastControlEntryGdaMacOnly>();
			// The type is fixed at construction. The overriding Type setter then rejects any other
			// value.
			base.Type = TelbezoMulticastControlType.GdaMacOnly;
		}

		public TelbezoMulticastControlGdaMacOnly(TelbezoMulticastControlAction action, byte entriesCount,
			IEnumerable<TelbezoMulticastControlEntryGdaMacOnly> entries) : this()
		{
			this.Action = action;
			this.EntriesCount = entriesCount;
			this.Entries.AddRange(entries);
		}

		public TelbezoMulticastControlGdaMacOnly(TelbezoMulticastControlAction action, byte entriesCount,
			params TelbezoMulticastControlEntryGdaMacOnly[] entries) : this()
		{
			this.Action = action;
			this.EntriesCount = entriesCount;
			this.Entries.AddRange(entries);
		}

		private byte entriesCount;
		/// <summary>
		/// This count is stored and packed on its own and is never derived from Entries.Count, so
		/// the two can disagree.
		/// </summary>
		public byte EntriesCount
		{
			get { return this.entriesCount; }
			set
			{
				if (value == this.EntriesCount)
				{
					return;
				}
				this.entriesCount = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EntriesCount"));
			}
		}

		private MessageFramework.BoundedList< TelbezoMulticastControlEntryGdaMacOnly > entries;
		public MessageFramework.BoundedList<TelbezoMulticastControlEntryGdaMacOnly> Entries
		{
			get { return this.entries; }
			set
			{
				// Assigning the same list instance is a no-op and raises no change notification.
				if (ReferenceEquals(value, this.Entries))
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// A replacement list must have the same minimum and maximum bounds as the current
				// one. This keeps the declared list limits stable across replacement.
				if (value.MinimumEntries != this.entries.MinimumEntries ||
					value.MaximumEntries != this.entries.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				this.entries = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Entries"));
			}
		}

		public override TelbezoMulticastControlType Type
		{
			get
			{
				return base.Type;
			}
			// Setting GdaMacOnly again is accepted silently and leaves the value unchanged. Any
			// other value throws.
			set
			{
				if (value != TelbezoMulticastControlType.GdaMacOnly)
				{
					throw new MessageFramework.MessageFrameworkOperationException(
						"Classifier value cannot be changed from GdaMacOnly");
				}
			}
		}

		public bool Equals(TelbezoMulticastControlGdaMacOnly other)
		{
			if (other == null)
			{
				return false;
			}
			// Entries are compared element by element, not by list reference.
			return base.Equals(other) && this.EntriesCount.Equals(other.EntriesCount) && this.Entries.EntriesEqual(
				other.Entries);
		}

		public override bool Equals(TelbezoMulticastControlBase other)
		{
			// Subclasses of this type also pass the type check and are compared on the fields
			// known here.
			return other != null && typeof (TelbezoMulticastControlGdaMacOnly).IsAssignableFrom(other.GetType()) &&
				this.Equals((TelbezoMulticastControlGdaMacOnly) other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// The count byte is written as set, not as Entries.Count, so callers must keep it
			// consistent with the list.
			writer.Write(this.EntriesCount);
			for (int loop = 0; loop < this.Entries.Count; loop++)
			{
				this.Entries[loop].Pack(writer);
			}
		}

		public TelbezoMulticastControlGdaMacOnly CloneSpecific()
		{
			TelbezoMulticastControlGdaMacOnly newObject = new TelbezoMulticastControlGdaMacOnly();
			newObject.Action = this.Action;
			newObject.EntriesCount = this.EntriesCount;
			// The list is cloned, so the copy does not share its entry list with this object.
			newObject.Entries = this.Entries.Clone();
			return newObject;
		}

		protected override int GetSpecificByteLength()
		{
			int length = 0;
			length += sizeof(byte); // entriesCount
			// Each entry counts as 10 bytes. For example, 3 entries give 1 + 30 = 31 bytes.
			length += 10 * this.Entries.Count;

			return length;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// Any read failure here, such as end of stream, is reported under the EntriesCount
				// path.
				this.EntriesCount = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException("EntriesCount");
			}

			try
			{
				this.Entries.Clear();
				// Entries are read until the stream ends, not up to EntriesCount. Trailing bytes
				// after this body would be parsed as further entries.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					var obj = new TelbezoMulticastControlEntryGdaMacOnly();
					obj.Unpack(reader);
					this.Entries.Add(obj);
				}
			}
			catch (MessageFramework.MessageUnpackException exc)
			{
				throw new MessageFramework.MessageUnpackException("Entries", exc.FailurePath);
			}
		}
		
		public override object Clone()
		{
			return this.CloneSpecific();
		}
	}

	/// <summary>
	/// This descriptor represents the structure of the TelbezoMulticastControlGdaMacOnly class.
	/// </summary>
	internal class TelbezoMulticastControlGdaMacOnlyDescriptor :
		MessageFramework.StructureDescriptor<TelbezoMulticastControlGdaMacOnly>
	{
		public TelbezoMulticastControlGdaMacOnlyDescriptor() :
			base(@"TelbezoMulticastControlGdaMacOnly",
			@"TELBEZO Multicast Control GDA MAC Only",
			@"",
			Categories.Misc, null)
		{
		}

		public override IEnumerable<MessageFramework.IFieldDescriptor> GetFields()
		{
			MessageFramework.IFieldDescriptor[] fields = new MessageFramework.IFieldDescriptor[2];
			fields[0] = new TelbezoMulticastControlGdaMacOnly_EntriesCountFieldDescriptor();
			fields[1] = new TelbezoMulticastControlGdaMacOnly_EntriesFieldDescriptor();
			return fields;
		}
	}

	internal class TelbezoMulticastControlGdaMacOnly_EntriesCountFieldDescriptor :
		MessageFramework.FieldDescriptor<byte, TelbezoMulticastControlGdaMacOnly>
	{
		public TelbezoMulticastControlGdaMacOnly_EntriesCountFieldDescriptor() :
			base(@"EntriesCount",
			@"Entries Count",
			@"Number of remaining list elements in all remaining variable containers")
		{
		}

		public override byte GetValue(TelbezoMulticastControlGdaMacOnly parent)
		{
			return parent.EntriesCount;
		}

		public override void SetValue(TelbezoMulticastControlGdaMacOnly parent, byte value)
		{
			parent.EntriesCount = value;
		}
	}

	internal class TelbezoMulticastControlGdaMacOnly_EntriesFieldDescriptor :
		MessageFramework.FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<TelbezoMulticastControlEntryGdaMacOnly>,
			TelbezoMulticastControlGdaMacOnly>
	{
		public TelbezoMulticastControlGdaMacOnly_EntriesFieldDescriptor() :
			base(@"Entries",
			@"Entries",
			@"")
		{
		}

		public override MessageFramework.IListFieldInfo GetListInfo()
		{
			// No bounds are declared, so the entry list has no fixed size.
			return new MessageFramework.ListFieldInfo<TelbezoMulticastControlEntryGdaMacOnly>(null, null, null, null);
		}

		public override Ixnedex.Host.MessageFramework.BoundedList<TelbezoMulticastControlEntryGdaMacOnly> GetValue(TelbezoMulticastControlGdaMacOnly parent)
		{
			return parent.Entries;
		}

		public override void SetValue(TelbezoMulticastControlGdaMacOnly parent, Ixnedex.Host.MessageFramework.BoundedList<TelbezoMulticastControlEntryGdaMacOnly> value)
		{
			parent.Entries = value;
		}
	}

	/// <summary>
	/// This descriptor represents the structure of the TelbezoMulticastControlAction enumeration.
	/// </summary>
	internal class TelbezoMulticastControlActionDescriptor :
		MessageFramework.EnumDescriptor<TelbezoMulticastControlAction, byte>
	{
		public TelbezoMulticastControlActionDescriptor() :
			base(@"TelbezoMulticastControlAction",
			@"TELBEZO Multicast Control Action",
			@"",
			Categories.Misc, false)
		{
		}

		public override IEnumerable<MessageFramework.EnumEntryDescriptor<byte>> GetEntries()
		{
			// Entries are listed in enum order. Each maps its name to the byte value of the
			// matching action.
			MessageFramework.EnumEntryDescriptor<byte>[] entries = new MessageFramework.EnumEntryDescriptor<byte>[4];
			entries[0] = new MessageFramework.EnumEntryDescriptor<byte>("Delete", "Delete", "",
				(byte) TelbezoMulticastControlAction.Delete);
			entries[1] = new MessageFramework.EnumEntryDescriptor<byte>("Add", "Add", "",
				(byte) TelbezoMulticastControlAction.Add);
			entries[2] = new MessageFramework.EnumEntryDescriptor<byte>("Clear", "Clear", "",
				(byte) TelbezoMulticastControlAction.Clear);
			entries[3] = new MessageFramework.EnumEntryDescriptor<byte>("List", "List", "",
				(byte) TelbezoMulticastControlAction.List);
			return entries;
		}
	}
}
