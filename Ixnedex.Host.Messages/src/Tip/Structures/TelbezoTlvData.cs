/*
 * Carries the Telbezo21 device-info payload as a subclass of TelbezoTlvDataBase with its
 * classifier locked to Telbezo21. Pack writes the base fields and then this class's fields, and
 * UnpackClassifiedFields reads them back in the same order, wrapping each failure with the field
 * it happened in. GetSpecificByteLength adds up the same pieces, using fixed sizes for the chipset
 * id and serial number and asking the capabilities for theirs. The four members are kept non-null
 * for Equals, Pack and CloneSpecific, and the descriptor classes expose them, with the info length
 * read-only.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Device-info payload for the Telbezo21 extension version. The wire order after the base fields is
	/// an info length byte, that many firmware bytes, the chipset id, the serial number and then
	/// the capabilities.
	/// </summary>
	public class TelbezoTlvData21 : TelbezoTlvDataBase, IEquatable<TelbezoTlvData21>
	{
		#region Storage
		
		/// <summary>
		/// InfoLen on the wire is derived from this list's count, not stored on its own.
		/// </summary>
		private MessageFramework.BoundedList<byte> fwVer;
		private TelbezoChipsetIdTlv chipId;
		private TelbezoSerialNumberTlv sn;
		private TelbezoOnuCapabilities21 caps;
		
		#endregion

		#region Constructors
		
		public TelbezoTlvData21() : base()
		{
			fwVer = new MessageFramework.BoundedList<byte>();
			// Each member gets an empty instance here so later calls can use it without null
			// checks; the setters keep it that way.
			chipId = new TelbezoChipsetIdTlv();
			sn = new TelbezoSerialNumberTlv();
			caps = new TelbezoOnuCapabilities21();
			// Sets the classifier through base, because the override below ignores every
			// assignment and only rejects values other than Telbezo21.
			base.TelbezoExtVer = TelbezoVersion.Telbezo21;
		}

		/// <summary>
		/// Starts from the default instance, appends the firmware bytes and assigns the other three
		/// through their setters, which reject null.
		/// </summary>
		public TelbezoTlvData21(System.Collections.Generic.IEnumerable<byte> fwVer, TelbezoChipsetIdTlv chipId, TelbezoSerialNumberTlv sn, TelbezoOnuCapabilities21 caps) : this()
		{
			this.FwVer.AddRange(fwVer);
			ChipId = chipId;
			Sn = sn;
			Caps = caps;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets value for field InfoLen
		/// </summary>
		public byte InfoLen
		{
			get
			{
				// Cast to a byte to fill the one-byte length field, which can express 0 to 255
				// firmware bytes.
				return ((byte)FwVer.Count);
			}
		}

		/// <summary>
		/// Gets/sets value for field FwVer
		/// </summary>
		public MessageFramework.BoundedList<byte> FwVer
		{
			get { return fwVer; }
			set
			{
				// Assigning the same list changes nothing and raises no event; a replacement must
				// match the current list's MinimumEntries and MaximumEntries.
				if (value == FwVer)
					return;
				else if (value == null)
					throw new ArgumentNullException();
				else if (value.MinimumEntries != fwVer.MinimumEntries || value.MaximumEntries != fwVer.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				else
					fwVer = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FwVer"));
			}
		}

		/// <summary>
		/// Gets/sets value for field ChipId
		/// </summary>
		public TelbezoChipsetIdTlv ChipId
		{
			get { return chipId; }
			set
			{
				// Reassigning the current object is ignored and null is rejected, so ChipId stays
				// usable by Pack and Equals.
				if (value == ChipId)
					return;
				else if (value == null)
					throw new ArgumentNullException();
				else
					chipId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ChipId"));
			}
		}

		/// <summary>
		/// Gets/sets value for field Sn
		/// </summary>
		public TelbezoSerialNumberTlv Sn
		{
			get { return sn; }
			set
			{
				// Same rules as ChipId: the same object is ignored, null is rejected, and any
				// other value is stored and announced.
				if (value == Sn)
					return;
				else if (value == null)
					throw new ArgumentNullException();
				else
					sn = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Sn"));
			}
		}

		/// <summary>
		/// Gets/sets value for field Caps
		/// </summary>
		public TelbezoOnuCapabilities21 Caps
		{
			get { return caps; }
			set
			{
				// Same rules as ChipId, keeping Caps non-null for Pack and GetSpecificByteLength.
				if (value == Caps)
					return;
				else if (value == null)
					throw new ArgumentNullException();
				else
					caps = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Caps"));
			}
		}

		public override TelbezoVersion TelbezoExtVer
		{
			get
			{
				return base.TelbezoExtVer;
			}
			set
			{
				// The setter stores nothing. Assigning Telbezo21 is accepted as a no-op, which lets
				// generic tools write the classifier back unchanged.
				if (value != TelbezoVersion.Telbezo21)
					throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from Telbezo21");
			}
		}
		#endregion

		#region Methods
		public bool Equals(TelbezoTlvData21 other)
		{
			if (other == null)
				return false;
			// Compares the base fields, then the firmware bytes element by element, then each
			// nested structure through its own Equals.
			return(base.Equals(other)
				&& FwVer.EntriesEqual(other.FwVer)
				&& ChipId.Equals(other.ChipId)
				&& Sn.Equals(other.Sn)
				&& Caps.Equals(other.Caps));
		}

		public override bool Equals(TelbezoTlvDataBase other)
		{
			if (other == null)
				return false;
			// Only this type or a subclass can be equal; any other payload version returns false.
			if (typeof(TelbezoTlvData21).IsAssignableFrom(other.GetType()))
				return this.Equals((TelbezoTlvData21)other);
			return false;
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Writes the base fields first, then InfoLen and the firmware bytes, then the three
			// nested structures, each packing itself. With three firmware bytes this part starts
			// 0x03 followed by those bytes.
			base.Pack(writer);
			writer.Write(this.InfoLen);
			for (int i = 0; i < FwVer.Count; ++i)
			{
				writer.Write(FwVer[i]);
			}
			ChipId.Pack(writer);
			Sn.Pack(writer);
			Caps.Pack(writer);
		}

		public TelbezoTlvData21 CloneSpecific()
		{
			// The new instance supplies the classifier. Each member is replaced with its Clone()
			// through the setters, so the FwVer clone must keep the list bounds.
			TelbezoTlvData21 CloningResult = new TelbezoTlvData21();
			CloningResult.FwVer = FwVer.Clone();
			CloningResult.ChipId = ChipId.Clone();
			CloningResult.Sn = Sn.Clone();
			CloningResult.Caps = Caps.Clone();
			return CloningResult;
		}
		protected override int GetSpecificByteLength()
		{
			// Adds the length byte, one byte per firmware entry, fixed sizes of 8 and 38 for
			// ChipId and Sn, and whatever Caps reports. With 10 firmware bytes the sum is 57 plus
			// Caps.GetByteLength(). The fixed sizes must agree with what ChipId.Pack and Sn.Pack
			// write.
			int totalSize = 0;
			// FwVer.Count
			totalSize += 1;
			// FwVer.Count
			totalSize += FwVer.Count;
			// ChipId.Count
			totalSize += (int)(8);
			// Sn.Count
			totalSize += (int)(38);
			// Caps.Count
			totalSize += Caps.GetByteLength();
			return totalSize;
		}

		protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
		{
			byte tempInfoLen = 0;
			// Read failures on the length byte are reported as InfoLen.
			try { tempInfoLen = reader.ReadByte(); }
			catch (Exception) { throw new MessageFramework.MessageUnpackException("InfoLen"); }
			try
			{
				// Cleared so earlier bytes are replaced; any exception while reading or adding
				// firmware bytes becomes a FwVer failure.
				FwVer.Clear();
				while (FwVer.Count < tempInfoLen)
				{
					byte tempItem = reader.ReadByte();
					FwVer.Add(tempItem);
				}
			}
			catch (Exception) { throw new MessageFramework.MessageUnpackException("FwVer"); }
			// The nested structures unpack in Pack's order into the existing objects. Only
			// MessageUnpackException is caught, and the field name is put in front of the inner
			// failure path.
			try { ChipId.Unpack(reader); }
			catch (MessageFramework.MessageUnpackException e) { throw new MessageFramework.MessageUnpackException("ChipId", e.FailurePath); }
			try { Sn.Unpack(reader); }
			catch (MessageFramework.MessageUnpackException e) { throw new MessageFramework.MessageUnpackException("Sn", e.FailurePath); }
			try { Caps.Unpack(reader); }
			catch (MessageFramework.MessageUnpackException e) { throw new MessageFramework.MessageUnpackException("Caps", e.FailurePath); }
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion
	}

	#region Class Descriptor
	class TelbezoTlvData21Descriptor : MessageFramework.StructureDescriptor<TelbezoTlvData21>
	{
		public TelbezoTlvData21Descriptor()
			: base("TelbezoTlvData21", "Telbezo Tlv Data 21", "Telbezo Tlv Data 21", Categories.Telbezo , null)
		{ }

		public override System.Collections.Generic.IEnumerable<MessageFramework.IFieldDescriptor> GetFields()
		{
			// Lists the fields in wire order, matching Pack and UnpackClassifiedFields.
			return new MessageFramework.IFieldDescriptor[]
			{
				new TelbezoTlvData21_InfoLenFieldDescriptor(),
				new TelbezoTlvData21_FwVerFieldDescriptor(),
				new TelbezoTlvData21_ChipIdFieldDescriptor(),
				new TelbezoTlvData21_SnFieldDescriptor(),
				new TelbezoTlvData21_CapsFieldDescriptor()
			};
		}
	}
	#endregion

	#region Field Descriptors
	#region InfoLen FieldDescriptor
	class TelbezoTlvData21_InfoLenFieldDescriptor : MessageFramework.FieldDescriptor<byte, TelbezoTlvData21>
	{
		public TelbezoTlvData21_InfoLenFieldDescriptor()
			: base("InfoLen", "Info Len", "Inforamation Length")
		{ }

		public override byte GetValue(TelbezoTlvData21 parent)
		{
			return parent.InfoLen;
		}

		/// <summary>
		/// Derived from FwVer, so generic tools can read but not set it.
		/// </summary>
		public override bool CanSetValue { get { return false; } }
	}
	#endregion

	#region FwVer FieldDescriptor
	class TelbezoTlvData21_FwVerFieldDescriptor : MessageFramework.FieldDescriptor<MessageFramework.BoundedList<byte>, TelbezoTlvData21>
	{
		public TelbezoTlvData21_FwVerFieldDescriptor()
			: base("FwVer", "Fw Ver", "Firmware version")
		{ }

		public override MessageFramework.IListFieldInfo GetListInfo()
		{
			// Names InfoLen as the length field of the FwVer list.
			return new MessageFramework.ListFieldInfo<byte>(null, null, new TelbezoTlvData21_InfoLenFieldDescriptor());
		}

		public override MessageFramework.BoundedList<byte> GetValue(TelbezoTlvData21 parent)
		{
			return parent.FwVer;
		}
		public override void SetValue(TelbezoTlvData21 parent, MessageFramework.BoundedList<byte> value)
		{
			parent.FwVer = value;
		}
	}
	#endregion

	#region ChipId FieldDescriptor
	class TelbezoTlvData21_ChipIdFieldDescriptor : MessageFramework.FieldDescriptor<TelbezoChipsetIdTlv, TelbezoTlvData21>
	{
		public TelbezoTlvData21_ChipIdFieldDescriptor()
			: base("ChipId", "Chip Id", "Telbezo Chipset Id Tlv")
		{ }

		public override TelbezoChipsetIdTlv GetValue(TelbezoTlvData21 parent)
		{
			return parent.ChipId;
		}
		public override void SetValue(TelbezoTlvData21 parent, TelbezoChipsetIdTlv value)
		{
			parent.ChipId = value;
		}
	}
	#endregion

	#region Sn FieldDescriptor
	class TelbezoTlvData21_SnFieldDescriptor : MessageFramework.FieldDescriptor<TelbezoSerialNumberTlv, TelbezoTlvData21>
	{
		public TelbezoTlvData21_SnFieldDescriptor()
			: base("Sn", "Sn", "Telbezo Serial Number Tlv")
		{ }

		public override TelbezoSerialNumberTlv GetValue(TelbezoTlvData21 parent)
		{
			return parent.Sn;
		}
		public override void SetValue(TelbezoTlvData21 parent, TelbezoSerialNumberTlv value)
		{
			parent.Sn = value;
		}
	}
	#endregion

	#region Caps FieldDescriptor
	class TelbezoTlvData21_CapsFieldDescriptor : MessageFramework.FieldDescriptor<TelbezoOnuCapabilities21, TelbezoTlvData21>
	{
		public TelbezoTlvData21_CapsFieldDescriptor()
			: base("Caps", "Caps", "Telbezo Onu Capabilities 21")
		{ }

		public override TelbezoOnuCapabilities21 GetValue(TelbezoTlvData21 parent)
		{
			return parent.Caps;
		}
		public override void SetValue(TelbezoTlvData21 parent, TelbezoOnuCapabilities21 value)
		{
			parent.Caps = value;
		}
	}
	#endregion
	#endregion
}
