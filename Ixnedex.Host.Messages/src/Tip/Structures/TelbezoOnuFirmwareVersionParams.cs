/*
 * Holds the parameters of the TELBEZO get-ONU-firmware-version TLV as a byte list. It converts
 * them to and from a wire form of one count byte followed by that many bytes. Pack and
 * GetByteLength derive the count from the list, and Unpack rebuilds the list from a reader, so the
 * count is never stored separately. The descriptor classes at the end give generic tools the count
 * as a read-only field and the list as an editable field linked to that count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Parameters for TELBEZO "get ONU firmware version" TLV
	/// </summary>
	public class TelbezoOnuFirmwareVersionParams : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoOnuFirmwareVersionParams>
	{
		#region Storage
		
		/// <summary>
		/// Never null, because it is created in the constructor and the Version setter refuses
		/// null.
		/// </summary>
		private BoundedList<byte> version;
		
		#endregion

		#region Constructors
		
		public TelbezoOnuFirmwareVersionParams() : base()
		{
			version = new BoundedList<byte>();
		}

		/// <summary>
		/// Both value constructors start from the empty list made by the default constructor and
		/// append the given bytes to it.
		/// </summary>
		public TelbezoOnuFirmwareVersionParams(IEnumerable<byte> version) : this()
		{
			this.Version.AddRange(version);
		}

		public TelbezoOnuFirmwareVersionParams(params byte[] version) : this()
		{
			this.Version.AddRange(version);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets value for field VersionCount
		/// </summary>
		public byte VersionCount
		{
			get
			{
				// Derived from the list on each read; the cast keeps one byte, matching the single
				// count byte on the wire, which can express 0 to 255 entries.
				return ((byte)Version.Count);
			}
		}

		/// <summary>
		/// Gets/sets value for field Version
		/// </summary>
		public BoundedList<byte> Version
		{
			get { return version; }
			set
			{
				// Assigning the current list returns before the change event. A replacement must
				// have the same MinimumEntries and MaximumEntries as the list it replaces, so the
				// bounds set at construction carry over.
				if (value == Version)
					return;
				else if (value == null)
					throw new ArgumentNullException();
				else if (value.MinimumEntries != version.MinimumEntries || value.MaximumEntries != version.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				else
					version = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Version"));
			}
		}
		#endregion

		#region Methods
		
		public bool Equals(TelbezoOnuFirmwareVersionParams other)
		{
			if (other == null)
				return false;
			// Only the list contents are compared; the count is derived from them, so it needs no
			// check of its own.
			return(Version.EntriesEqual(other.Version));
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Writes the count first, then the bytes in list order, which is the order Unpack
			// reads them back. Five version bytes give 0x05 followed by those five bytes.
			writer.Write(this.VersionCount);
			for (int i = 0; i < Version.Count; ++i)
			{
				writer.Write(Version[i]);
			}
		}

		public TelbezoOnuFirmwareVersionParams Clone()
		{
			TelbezoOnuFirmwareVersionParams CloningResult = new TelbezoOnuFirmwareVersionParams();
			// Goes through the Version setter, so the cloned list must keep the bounds of the new
			// instance's list or the setter throws.
			CloningResult.Version = Version.Clone();
			return CloningResult;
		}

		public int GetByteLength()
		{
			// One count byte plus one byte per entry; five version bytes give 6, the same number
			// Pack writes.
			int totalSize = 0;
			// Version.Count
			totalSize += 1;
			// Version.Count
			totalSize += Version.Count;
			return totalSize;
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			byte tempVersionCount = 0;
			// A failed count read, for instance at end of stream, is reported as VersionCount.
			try { tempVersionCount = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("VersionCount"); }
			try
			{
				// Cleared first so earlier contents are replaced rather than appended to; a count
				// of zero leaves the list empty. Any failure while reading or adding bytes is
				// reported as Version.
				Version.Clear();
				while (Version.Count < tempVersionCount)
				{
					byte tempItem = reader.ReadByte();
					Version.Add(tempItem);
				}
			}
			catch (Exception) { throw new MessageUnpackException("Version"); }
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}

	#region Class Descriptor
	class TelbezoOnuFirmwareVersionParamsDescriptor : MessageFramework.StructureDescriptor<TelbezoOnuFirmwareVersionParams>
	{
		public TelbezoOnuFirmwareVersionParamsDescriptor()
			: base("TelbezoOnuFirmwareVersionParams", "Telbezo ONU Firmware Version Params", "Parameters for TELBEZO \"get ONU firmware version\" TLV", Categories.Telbezo , null)
		{ }

		public override System.Collections.Generic.IEnumerable<MessageFramework.IFieldDescriptor> GetFields()
		{
			return new MessageFramework.IFieldDescriptor[]
			{
				new TelbezoOnuFirmwareVersionParams_VersionCountFieldDescriptor(),
				new TelbezoOnuFirmwareVersionParams_VersionFieldDescriptor()
			};
		}
	}
	#endregion

	#region Field Descriptors
	#region VersionCount FieldDescriptor
	class TelbezoOnuFirmwareVersionParams_VersionCountFieldDescriptor : MessageFramework.FieldDescriptor<byte, TelbezoOnuFirmwareVersionParams>
	{
		public TelbezoOnuFirmwareVersionParams_VersionCountFieldDescriptor()
			: base("VersionCount", "Version Count", "Number of elements in Version")
		{ }

		public override byte GetValue(TelbezoOnuFirmwareVersionParams parent)
		{
			return parent.VersionCount;
		}

		/// <summary>
		/// The count follows the list, so tools can read it but not set it.
		/// </summary>
		public override bool CanSetValue { get { return false; } }
	}
	#endregion

	#region Version FieldDescriptor
	class TelbezoOnuFirmwareVersionParams_VersionFieldDescriptor : MessageFramework.FieldDescriptor<BoundedList<byte>, TelbezoOnuFirmwareVersionParams>
	{
		public TelbezoOnuFirmwareVersionParams_VersionFieldDescriptor()
			: base("Version", "Version", "Firmware version (ASCII)")
		{ }

		public override MessageFramework.IListFieldInfo GetListInfo()
		{
			// Links the list to the count descriptor, marking VersionCount as the field that
			// carries this list's length.
			return new MessageFramework.ListFieldInfo<byte>(null, null, new TelbezoOnuFirmwareVersionParams_VersionCountFieldDescriptor());
		}

		public override BoundedList<byte> GetValue(TelbezoOnuFirmwareVersionParams parent)
		{
			return parent.Version;
		}
		public override void SetValue(TelbezoOnuFirmwareVersionParams parent, BoundedList<byte> value)
		{
			parent.Version = value;
		}
	}
	#endregion
	#endregion
}
