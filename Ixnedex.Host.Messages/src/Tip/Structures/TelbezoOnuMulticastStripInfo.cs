/*
 * Models the switch-VLAN-tag kind of ONU multicast strip info: a subclass whose classifier is
 * fixed at SwitchVlanTag and which adds a list of VLAN switch entries. Pack writes the base fields
 * through base.Pack, then a one-byte entry count, then each entry's own packed form.
 * UnpackClassifiedFields reads the count and entries back, and GetSpecificByteLength sizes only
 * this class's part. Equality and cloning work on the entries list, with the base class comparing
 * its own fields, and the descriptor classes give generic tools the count as read-only and the
 * list as editable.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class TelbezoOnuMulticastStripInfoSwitch : TelbezoOnuMulticastStripInfo, IEquatable<TelbezoOnuMulticastStripInfoSwitch>
	{
		#region Storage
		
		/// <summary>
		/// Never null, because it is made in the constructor and guarded by the Entries setter.
		/// </summary>
		private MessageFramework.BoundedList<TelbezoOnuMulticastVlanSwitchEntry> entries;
		
		#endregion

		#region Constructors
		
		public TelbezoOnuMulticastStripInfoSwitch() : base()
		{
			entries = new MessageFramework.BoundedList<TelbezoOnuMulticastVlanSwitchEntry>();
			// Set on base because this class's StripMode setter stores nothing; without this line
			// the inherited value would stay whatever the base constructor left.
			base.StripMode = TelbezoOnuMulticastStripMode.SwitchVlanTag;
		}

		public TelbezoOnuMulticastStripInfoSwitch(System.Collections.Generic.IEnumerable<TelbezoOnuMulticastVlanSwitchEntry> entries) : this()
		{
			this.Entries.AddRange(entries);
		}

		public TelbezoOnuMulticastStripInfoSwitch(params TelbezoOnuMulticastVlanSwitchEntry[] entries) : this()
		{
			this.Entries.AddRange(entries);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets value for field EntriesCount
		/// </summary>
		public byte EntriesCount
		{
			get
			{
				// Computed from the list; the byte cast matches the single count byte on the wire,
				// which can express 0 to 255 entries.
				return ((byte)Entries.Count);
			}
		}

		/// <summary>
		/// Gets/sets value for field Entries
		/// </summary>
		public MessageFramework.BoundedList<TelbezoOnuMulticastVlanSwitchEntry> Entries
		{
			get { return entries; }
			set
			{
				// Reassigning the same list does nothing and raises no event; a new list must
				// carry the same MinimumEntries and MaximumEntries as the current one.
				if (value == Entries)
					return;
				else if (value == null)
					throw new ArgumentNullException();
				else if (value.MinimumEntries != entries.MinimumEntries || value.MaximumEntries != entries.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				else
					entries = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
			}
		}

		public override TelbezoOnuMulticastStripMode StripMode
		{
			get
			{
				return base.StripMode;
			}
			set
			{
				// The value is never stored. SwitchVlanTag is accepted as a no-op and any other
				// mode throws, so the classifier of this type can't be changed.
				if (value != TelbezoOnuMulticastStripMode.SwitchVlanTag)
					throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from SwitchVlanTag");
			}
		}
		#endregion

		#region Methods
		
		public bool Equals(TelbezoOnuMulticastStripInfoSwitch other)
		{
			if (other == null)
				return false;
			// Base fields are compared first, then the entries element by element.
			return(base.Equals(other)
				&& Entries.EntriesEqual(other.Entries));
		}

		public override bool Equals(TelbezoOnuMulticastStripInfo other)
		{
			if (other == null)
				return false;
			// Any other strip-info kind is unequal; an instance of this type or a subclass goes on
			// to the typed comparison.
			if (typeof(TelbezoOnuMulticastStripInfoSwitch).IsAssignableFrom(other.GetType()))
				return this.Equals((TelbezoOnuMulticastStripInfoSwitch)other);
			return false;
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Base fields go first, so the entry data follows them on the wire. For two entries
			// this part is 0x02 and then each entry's packed bytes.
			base.Pack(writer);
			writer.Write(this.EntriesCount);
			for (int i = 0; i < Entries.Count; ++i)
			{
				Entries[i].Pack(writer);
			}
		}

		public TelbezoOnuMulticastStripInfoSwitch CloneSpecific()
		{
			TelbezoOnuMulticastStripInfoSwitch CloningResult = new TelbezoOnuMulticastStripInfoSwitch();
			// Only the entries are copied here, and the strip mode comes from the constructor. The
			// assignment goes through the Entries setter and its bounds check.
			CloningResult.Entries = Entries.Clone();
			return CloningResult;
		}

		protected override int GetSpecificByteLength()
		{
			// Counts one byte for the count and four per entry, so each entry must pack to four
			// bytes for this to match Pack; three entries give 1 + 12 = 13.
			int totalSize = 0;
			// Entries.Count
			totalSize += 1;
			// Entries.Count
			totalSize += 4 * Entries.Count;
			return totalSize;
		}

		protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
		{
			byte tempEntriesCount = 0;
			// A failed read of the count byte is reported as EntriesCount.
			try { tempEntriesCount = reader.ReadByte(); }
			catch (Exception) { throw new MessageFramework.MessageUnpackException("EntriesCount"); }
			try
			{
				// Cleared so the unpacked entries replace the current ones. Only
				// MessageUnpackException from an entry is caught and rethrown with Entries in
				// front of the entry's failure path; other exception types pass through unchanged.
				Entries.Clear();
				while (Entries.Count < tempEntriesCount)
				{
					TelbezoOnuMulticastVlanSwitchEntry tempItem = new TelbezoOnuMulticastVlanSwitchEntry();
					tempItem.Unpack(reader);
					Entries.Add(tempItem);
				}
			}
			catch (MessageFramework.MessageUnpackException e) { throw new MessageFramework.MessageUnpackException("Entries", e.FailurePath); }
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion
	}

	#region Class Descriptor
	class TelbezoOnuMulticastStripInfoSwitchDescriptor : MessageFramework.StructureDescriptor<TelbezoOnuMulticastStripInfoSwitch>
	{
		public TelbezoOnuMulticastStripInfoSwitchDescriptor()
			: base("TelbezoOnuMulticastStripInfoSwitch", "TELBEZO ONU Multicast Strip Info Switch", "", Categories.Telbezo , null)
		{ }

		public override System.Collections.Generic.IEnumerable<MessageFramework.IFieldDescriptor> GetFields()
		{
			return new MessageFramework.IFieldDescriptor[]
			{
				new TelbezoOnuMulticastStripInfoSwitch_EntriesCountFieldDescriptor(),
				new TelbezoOnuMulticastStripInfoSwitch_EntriesFieldDescriptor()
			};
		}
	}
	#endregion

	#region Field Descriptors
	#region EntriesCount FieldDescriptor
	class TelbezoOnuMulticastStripInfoSwitch_EntriesCountFieldDescriptor : MessageFramework.FieldDescriptor<byte, TelbezoOnuMulticastStripInfoSwitch>
	{
		public TelbezoOnuMulticastStripInfoSwitch_EntriesCountFieldDescriptor()
			: base("EntriesCount", "Entries Count", "Number of elements in Entries")
		{ }

		public override byte GetValue(TelbezoOnuMulticastStripInfoSwitch parent)
		{
			return parent.EntriesCount;
		}

		/// <summary>
		/// The count is derived from Entries, so tools can read it but not set it.
		/// </summary>
		public override bool CanSetValue { get { return false; } }
	}
	#endregion

	#region Entries FieldDescriptor
	class TelbezoOnuMulticastStripInfoSwitch_EntriesFieldDescriptor : MessageFramework.FieldDescriptor<MessageFramework.BoundedList<TelbezoOnuMulticastVlanSwitchEntry>, TelbezoOnuMulticastStripInfoSwitch>
	{
		public TelbezoOnuMulticastStripInfoSwitch_EntriesFieldDescriptor()
			: base("Entries", "Entries", "VLAN Switching Entries")
		{ }

		public override MessageFramework.IListFieldInfo GetListInfo()
		{
			// Marks EntriesCount as the length field of the Entries list.
			return new MessageFramework.ListFieldInfo<TelbezoOnuMulticastVlanSwitchEntry>(null, null, new TelbezoOnuMulticastStripInfoSwitch_EntriesCountFieldDescriptor());
		}

		public override MessageFramework.BoundedList<TelbezoOnuMulticastVlanSwitchEntry> GetValue(TelbezoOnuMulticastStripInfoSwitch parent)
		{
			return parent.Entries;
		}
		public override void SetValue(TelbezoOnuMulticastStripInfoSwitch parent, MessageFramework.BoundedList<TelbezoOnuMulticastVlanSwitchEntry> value)
		{
			parent.Entries = value;
		}
	}
	#endregion
	#endregion
}
