/*
 * Defines binary-packable message structures for a serial-number record, a VLAN trunk entry and
 * multicast group records. Each structure is paired with descriptor classes that expose its fields
 * by name for generic get and set. Each structure writes its fields in a fixed order through Pack,
 * reads them back in the same order through Unpack, and reports its packed size through
 * GetByteLength, so the three must be kept in step when a field is added or moved. Property
 * setters skip unchanged values, reject null references where checked and raise PropertyChanged,
 * and the descriptors route through those setters. Multicast groups are read through a static
 * factory that reads a four-byte header and picks a subclass from the label byte, while the
 * list-and-length wrapper limits reading to a leading length byte and keeps bytes the list leaves
 * within that limit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net.NetworkInformation;
using Ixnedex.Host.MessageFramework;

using Utilities;
using ComponentModel = System.ComponentModel;
using Ixnedex.Host.Messages.Tip;
using FromOltMessages = Ixnedex.Host.Messages.Tip;
using FromOltStructures = Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Fixed-size record made of 4 vendor bytes, a 32-bit model number, a MAC address, 8
	/// hardware-version bytes and 16 software-version bytes. The byte lists are created once with
	/// equal minimum and maximum counts, and Unpack writes into them by index, so those counts fix
	/// how many bytes are read for each list.
	/// </summary>
	public class TelbezoSerialNumberTlv : PackableNotifyBase, ICustomType, IEquatable<TelbezoSerialNumberTlv>
	{
		#region Parameter fields
		private BoundedList<byte> venderId;
		/// <summary>
		/// Vendor ID
		/// </summary>
		public BoundedList<byte> VenderId
		{
			get { return venderId; }
			set
			{
				// Returns early when the new value compares equal to the current one, so no change
				// event fires; this runs before the null check, which then catches a null
				// replacing a non-null list.
				if (value == this.VenderId)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				// A replacement list must carry the same bounds as the current one (4 and 4 after
				// construction), so the field's packed width cannot change; a list built with
				// other bounds throws even if it holds four bytes.
				if (value.MinimumEntries != this.venderId.MinimumEntries
					|| value.MaximumEntries != this.venderId.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				this.venderId = value;
				// The event is raised only after the field is assigned, so handlers reading
				// VenderId see the new list.
				this.OnPropertyChanged(new ComponentModel.PropertyChangedEventArgs("VenderId"));
			}
		}

		private UInt32 onuModel;
		/// <summary>
		/// Onu Model
		/// </summary>
		public UInt32 OnuModel
		{
			get { return onuModel; }
			set
			{
				if (value == this.OnuModel)
				{
					return;
				}

				this.onuModel = value;
				this.OnPropertyChanged(new ComponentModel.PropertyChangedEventArgs("OnuModel"));
			}
		}

		private MacAddress onuMac;
		/// <summary>
		/// Onu Mac address
		/// </summary>
		public MacAddress OnuMac
		{
			get { return this.onuMac; }
			set
			{
				if (value == this.OnuMac)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				this.onuMac = value;
				this.OnPropertyChanged(new ComponentModel.PropertyChangedEventArgs("OnuMac"));
			}
		}

		private BoundedList<byte> hwVer;
		/// <summary>
		/// Hardware version
		/// </summary>
		public BoundedList<byte> HwVer
		{
			get { return hwVer; }
			set
			{
				if (value == this.HwVer)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				// Same bounds rule as VenderId, here 8 and 8, keeping the hardware version at a
				// fixed 8 bytes on the wire.
				if (value.MinimumEntries != this.hwVer.MinimumEntries
					|| value.MaximumEntries != this.hwVer.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				this.hwVer = value;
				this.OnPropertyChanged(new ComponentModel.PropertyChangedEventArgs("HwVer"));
			}
		}

		private BoundedList<byte> swVer;
		/// <summary>
		/// Software version
		/// </summary>
		public BoundedList<byte> SwVer
		{
			get { return swVer; }
			set
			{
				if (value == this.SwVer)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				// Same bounds rule again, here 16 and 16 for the software version.
				if (value.MinimumEntries != this.swVer.MinimumEntries
					|| value.MaximumEntries != this.swVer.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				this.swVer = value;
				this.OnPropertyChanged(new ComponentModel.PropertyChangedEventArgs("SwVer"));
			}
		}

		#endregion
		/// <summary>
		/// The sizes set here are what Pack, Unpack and GetByteLength rely on; the model starts at
		/// zero and the MAC as a default MacAddress.
		/// </summary>
		public TelbezoSerialNumberTlv()
		{
			venderId = new BoundedList<byte>(4,4);
			onuModel = 0;
			onuMac = new MacAddress();
			hwVer = new BoundedList<byte>(8,8);
			swVer = new BoundedList<byte>(16,16);
		}

		/// <summary>
		/// Copies the given entries into the lists made by this() through SetEntries rather than
		/// the setters, so the bounds stay at 4, 8 and 16; the MAC does go through its setter, so a
		/// null MAC throws ArgumentNullException.
		/// </summary>
		public TelbezoSerialNumberTlv(IList<byte> venderId, UInt32 onuModel, MacAddress onuMac, IList<byte> hwVer, IList<byte> swVer)
			:this()
		{
			this.VenderId.SetEntries(venderId);
			this.OnuModel = onuModel;
			this.OnuMac = onuMac;
			this.HwVer.SetEntries(hwVer);
			this.SwVer.SetEntries(swVer);
		}

		/// <summary>
		/// Byte lists are compared by content with EntriesEqual rather than by reference, and the
		/// model and MAC with Equals; the first mismatch gives false.
		/// </summary>
		public bool Equals(TelbezoSerialNumberTlv other)
		{
			if (object.ReferenceEquals(other, null))
			{
				return false;
			}

			if (!this.VenderId.EntriesEqual(other.VenderId)
				|| !this.OnuModel.Equals(other.OnuModel)
				|| !this.OnuMac.Equals(other.OnuMac)
				|| !this.HwVer.EntriesEqual(other.HwVer)
				|| !this.SwVer.EntriesEqual(other.SwVer))
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// Writes the fields in declaration order with no length prefixes or padding; the model
		/// goes out as four bytes in BinaryWriter's little-endian order. With the default sizes
		/// that is 4 + 4 + the MAC's own length + 8 + 16 bytes, which GetByteLength must match.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// Pack VenderId
			for(int i=0 ; i<this.VenderId.Count ; i++)
			{
				writer.Write((Byte)this.VenderId[i]);
			}
			// Pack OnuModel
			writer.Write((UInt32)this.OnuModel);
			// Pack OnuMac
			this.OnuMac.Pack(writer);
			// Pack HwVer
			for(int i=0 ; i<this.HwVer.Count ; i++)
			{
				writer.Write((Byte)this.HwVer[i]);
			}
			// Pack SwVer
			for(int i=0 ; i<this.SwVer.Count ; i++)
			{
				writer.Write((Byte)this.SwVer[i]);
			}
		}

		/// <summary>
		/// Builds a default record and assigns cloned lists and a cloned MAC through the setters,
		/// so each cloned list must keep its source's bounds or the setter throws.
		/// </summary>
		public TelbezoSerialNumberTlv Clone()
		{
			TelbezoSerialNumberTlv clone = new TelbezoSerialNumberTlv();

			clone.VenderId = this.VenderId.Clone();
			clone.OnuModel = this.OnuModel;
			clone.OnuMac = this.OnuMac.Clone();
			clone.HwVer = this.HwVer.Clone();
			clone.SwVer = this.SwVer.Clone();

			return clone;
		}

		/// <summary>
		/// Sums each field's packed size: list counts at one byte per entry, four for the model and
		/// whatever the MAC reports through IHasByteLength.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			
			// VenderId
			length += ((VenderId != null) ? (this.VenderId.Count * 1) : 0);
			// OnuModel
			length += 4;
			// OnuMac
			length += ((OnuMac != null) ? ((IHasByteLength)OnuMac).GetByteLength() : 0);
			// HwVer
			length += ((HwVer != null) ? (this.HwVer.Count * 1) : 0);
			// SwVer
			length += ((SwVer != null) ? (this.SwVer.Count * 1) : 0);

			return length;
		}
		/// <summary>
		/// Reads in the same order as Pack, overwriting existing list entries by index, so the
		/// bytes read per list equal its current count. Each field has its own try block, so a
		/// short stream raises MessageUnpackException naming the field where it ran out, and fields
		/// read before the failure keep their new values.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{

			// Unpack VenderId
			try
			{
				for(int i=0 ; i<this.VenderId.Count ; i++)
				{
					this.VenderId[i] = reader.ReadByte();
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("VenderId");
			}

			// Unpack OnuModel
			try
			{
				this.OnuModel = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("OnuModel");
			}

			// Unpack OnuMac
			try
			{
				this.OnuMac.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("OnuMac");
			}

			// Unpack HwVer
			try
			{
				for(int i=0 ; i<this.HwVer.Count ; i++)
				{
					this.HwVer[i] = reader.ReadByte();
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("HwVer");
			}

			// Unpack SwVer
			try
			{
				for(int i=0 ; i<this.SwVer.Count ; i++)
				{
					this.SwVer[i] = reader.ReadByte();
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("SwVer");
			}

		}


		#region ICloneable Members

		/// <summary>
		/// Explicit ICloneable entry that returns the typed clone as an object.
		/// </summary>
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
	}

	/// <summary>
	/// Registers the record under the Telbezo category; GetFields lists the field descriptors in
	/// the same order Pack writes the fields.
	/// </summary>
	internal class TelbezoSerialNumberTlvDescriptor : StructureDescriptor<TelbezoSerialNumberTlv>
	{
		public TelbezoSerialNumberTlvDescriptor()
			:
			base(
				"TelbezoSerialNumberTlv",
				"Telbezo Serial Number Tlv",
				"Telbezo Serial Number Tlv",
				Categories.Telbezo,
				null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]{ 	new TelbezoSerialNumberTlv_VenderIdFieldDescriptor(),
											new TelbezoSerialNumberTlv_OnuModelFieldDescriptor(),
											new TelbezoSerialNumberTlv_OnuMacFieldDescriptor(),
											new TelbezoSerialNumberTlv_HwVerFieldDescriptor(),
											new TelbezoSerialNumberTlv_SwVerFieldDescriptor(),
										 };
		}
	}

	/// <summary>
	/// Exposes VenderId by name; SetValue goes through the property setter, so a null list or one
	/// with other bounds throws there.
	/// </summary>
	internal class TelbezoSerialNumberTlv_VenderIdFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoSerialNumberTlv>
	{
		public TelbezoSerialNumberTlv_VenderIdFieldDescriptor()
			: base(
				"VenderId",
				"Vender Id",
				"Vendor ID"
			)
		{
		}

		public override IListFieldInfo GetListInfo()
		{
			// Reports 4 to 4 entries, matching the bounds the record's constructor gives venderId.
			return new ListFieldInfo<byte>(4,4,null,null);
		}

		public override BoundedList<byte> GetValue(TelbezoSerialNumberTlv parent)
		{
			return parent.VenderId;
		}
		public override void SetValue(TelbezoSerialNumberTlv parent, BoundedList<byte> value)
		{
			// Routes through the VenderId setter, so its null and bounds checks apply to values
			// set by name.
			parent.VenderId = value;
		}

	}

	internal class TelbezoSerialNumberTlv_OnuModelFieldDescriptor : FieldDescriptor<UInt32, TelbezoSerialNumberTlv>
	{
		public TelbezoSerialNumberTlv_OnuModelFieldDescriptor()
			: base(
				"OnuModel",
				"Onu Model",
				"Onu Model"
			)
		{
		}


		public override UInt32 GetValue(TelbezoSerialNumberTlv parent)
		{
			return parent.OnuModel;
		}
		public override void SetValue(TelbezoSerialNumberTlv parent, UInt32 value)
		{
			parent.OnuModel = value;
		}

	}

	internal class TelbezoSerialNumberTlv_OnuMacFieldDescriptor : FieldDescriptor<MacAddress, TelbezoSerialNumberTlv>
	{
		public TelbezoSerialNumberTlv_OnuMacFieldDescriptor()
			: base(
				"OnuMac",
				"Onu Mac",
				"Onu Mac address"
			)
		{
		}


		public override MacAddress GetValue(TelbezoSerialNumberTlv parent)
		{
			return parent.OnuMac;
		}
		public override void SetValue(TelbezoSerialNumberTlv parent, MacAddress value)
		{
			parent.OnuMac = value;
		}

	}

	internal class TelbezoSerialNumberTlv_HwVerFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoSerialNumberTlv>
	{
		public TelbezoSerialNumberTlv_HwVerFieldDescriptor()
			: base(
				"HwVer",
				"Hw Ver",
				"Hardware version"
			)
		{
		}

		public override IListFieldInfo GetListInfo()
		{
			// Reports 8 to 8 entries, matching the bounds given to hwVer.
			return new ListFieldInfo<byte>(8,8,null,null);
		}

		public override BoundedList<byte> GetValue(TelbezoSerialNumberTlv parent)
		{
			return parent.HwVer;
		}
		public override void SetValue(TelbezoSerialNumberTlv parent, BoundedList<byte> value)
		{
			parent.HwVer = value;
		}

	}

	internal class TelbezoSerialNumberTlv_SwVerFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoSerialNumberTlv>
	{
		public TelbezoSerialNumberTlv_SwVerFieldDescriptor()
			: base(
				"SwVer",
				"Sw Ver",
				"Software version"
			)
		{
		}

		public override IListFieldInfo GetListInfo()
		{
			// Reports 16 to 16 entries, matching the bounds given to swVer.
			return new ListFieldInfo<byte>(16,16,null,null);
		}

		public override BoundedList<byte> GetValue(TelbezoSerialNumberTlv parent)
		{
			return parent.SwVer;
		}
		public override void SetValue(TelbezoSerialNumberTlv parent, BoundedList<byte> value)
		{
			parent.SwVer = value;
		}

	}

	/// <summary>
	/// Maps TelbezoOnuType member names, display names and descriptions to their UInt32 values, 0
	/// for Sfu through 8 for Mtu.
	/// </summary>
	internal class TelbezoOnuTypeDescriptor : EnumDescriptor<TelbezoOnuType, UInt32>
	{
		public TelbezoOnuTypeDescriptor()
			:
			base(
				"TelbezoOnuType",
				"TELBEZO ONU Type",
				"TELBEZO ONU Type",
				Categories.Telbezo,
				false)
		{
		}

		public override IEnumerable<EnumEntryDescriptor<UInt32>> GetEntries()
		{
			return new EnumEntryDescriptor<UInt32>[]
			{
				new EnumEntryDescriptor<UInt32>(
					"Sfu",
					"SFU",
					"SFU",
					0
				),
				new EnumEntryDescriptor<UInt32>(
					"Hgu",
					"HGU",
					"HGU",
					1
				),
				new EnumEntryDescriptor<UInt32>(
					"Sbu",
					"SBU",
					"SBU",
					2
				),
				new EnumEntryDescriptor<UInt32>(
					"BoxMdu",
					"Box MDU",
					"Box MDU (Ethernet Port)",
					3
				),
				new EnumEntryDescriptor<UInt32>(
					"SmallLCMdu",
					"Small LC MDU",
					"Small LC MDU (Ethernet Port)",
					4
				),
				new EnumEntryDescriptor<UInt32>(
					"BoxLCMdu",
					"Box LC MDU",
					"Box LC MDU (DSL Port)",
					5
				),
				new EnumEntryDescriptor<UInt32>(
					"ChassisLCMdu",
					"Chassis LC MDU",
					"Chassis LC MDU (DSL Port)",
					6
				),
				new EnumEntryDescriptor<UInt32>(
					"LCMdu",
					"LC MDU",
					"L/C MDU (support mixing insertion of Ethernet port L/C and DSL Port L/C)",
					7
				),
				new EnumEntryDescriptor<UInt32>(
					"Mtu",
					"MTU",
					"MTU",
					8

				),

			};
		}
	}


	/// <summary>
	/// Trunk entry made of a 16-bit EtherType followed by a VLAN tag; Pack, Unpack and
	/// GetByteLength all use that order and give 2 bytes plus the tag's own length.
	/// </summary>
	public class TelbezoOnuPortVlanTrunkTable : PackableNotifyBase, ICustomType, IEquatable<TelbezoOnuPortVlanTrunkTable>
	{
		#region Parameter fields
		private UInt16 ethertype;
		/// <summary>
		/// Ethernet Type Table
		/// </summary>
		public UInt16 Ethertype
		{
			get { return ethertype; }
			set
			{
				if (value == this.Ethertype)
				{
					return;
				}

				this.ethertype = value;
				this.OnPropertyChanged(new ComponentModel.PropertyChangedEventArgs("Ethertype"));
			}
		}

		private VlanTag tag;
		/// <summary>
		/// VLAN Tag
		/// </summary>
		public VlanTag Tag
		{
			get { return this.tag; }
			set
			{
				if (value == this.Tag)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				this.tag = value;
				this.OnPropertyChanged(new ComponentModel.PropertyChangedEventArgs("Tag"));
			}
		}

		#endregion
		public TelbezoOnuPortVlanTrunkTable()
		{
			ethertype = 0;
			// The tag starts as a default VlanTag so Pack, Unpack and GetByteLength have an object
			// to work on before any value is set.
			tag = new VlanTag();
		}

		public TelbezoOnuPortVlanTrunkTable(UInt16 ethertype, VlanTag tag)
			:this()
		{
			this.Ethertype = ethertype;
			this.Tag = tag;
		}

		public bool Equals(TelbezoOnuPortVlanTrunkTable other)
		{
			if (object.ReferenceEquals(other, null))
			{
				return false;
			}

			if (!this.Ethertype.Equals(other.Ethertype)
				|| !this.Tag.Equals(other.Tag))
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// EtherType is written as two bytes in BinaryWriter's little-endian order, then the tag
		/// packs itself.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// Pack Ethertype
			writer.Write((UInt16)this.Ethertype);
			// Pack Tag
			this.Tag.Pack(writer);
		}

		/// <summary>
		/// The tag is cloned through its own Clone rather than assigned, and goes through the
		/// setter, so a null clone would throw.
		/// </summary>
		public TelbezoOnuPortVlanTrunkTable Clone()
		{
			TelbezoOnuPortVlanTrunkTable clone = new TelbezoOnuPortVlanTrunkTable();

			clone.Ethertype = this.Ethertype;
			clone.Tag = this.Tag.Clone();

			return clone;
		}

		public int GetByteLength()
		{
			int length = 0;
			
			// Ethertype
			length += 2;
			// Tag
			length += ((Tag != null) ? Tag.GetByteLength() : 0);

			return length;
		}
		/// <summary>
		/// Reads into the existing tag object in place rather than replacing it; each field's
		/// failure raises MessageUnpackException naming that field.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{

			// Unpack Ethertype
			try
			{
				this.Ethertype = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Ethertype");
			}

			// Unpack Tag
			try
			{
				this.Tag.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Tag");
			}

		}


		#region ICloneable Members

		/// <summary>
		/// Explicit ICloneable entry that returns the typed clone as an object.
		/// </summary>
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
	}

	/// <summary>
	/// Registers the trunk entry under the Telbezo category with its two field descriptors in
	/// packing order.
	/// </summary>
	internal class TelbezoOnuPortVlanTrunkTableDescriptor : StructureDescriptor<TelbezoOnuPortVlanTrunkTable>
	{
		public TelbezoOnuPortVlanTrunkTableDescriptor()
			:
			base(
				"TelbezoOnuPortVlanTrunkTable",
				"TelbezoOnuPortVlanTrunkTable",
				"Telbezo Onu Port Vlan Trunk Table",
				Categories.Telbezo,
				null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]{
											new TelbezoOnuPortVlanTrunkTable_EthertypeFieldDescriptor(),
											new TelbezoOnuPortVlanTrunkTable_TagFieldDescriptor(),
										 };
		}
	}

	internal class TelbezoOnuPortVlanTrunkTable_EthertypeFieldDescriptor : FieldDescriptor<UInt16, TelbezoOnuPortVlanTrunkTable>
	{
		public TelbezoOnuPortVlanTrunkTable_EthertypeFieldDescriptor()
			: base(
				"Ethertype",
				"EtherType",
				"Ethernet Type Table"
			)
		{
		}


		public override UInt16 GetValue(TelbezoOnuPortVlanTrunkTable parent)
		{
			return parent.Ethertype;
		}
		public override void SetValue(TelbezoOnuPortVlanTrunkTable parent, UInt16 value)
		{
			parent.Ethertype = value;
		}

	}

	internal class TelbezoOnuPortVlanTrunkTable_TagFieldDescriptor : FieldDescriptor<VlanTag, TelbezoOnuPortVlanTrunkTable>
	{
		public TelbezoOnuPortVlanTrunkTable_TagFieldDescriptor()
			: base(
				"Tag",
				"Tag",
				"VLAN Tag"
			)
		{
		}


		public override VlanTag GetValue(TelbezoOnuPortVlanTrunkTable parent)
		{
			return parent.Tag;
		}
		public override void SetValue(TelbezoOnuPortVlanTrunkTable parent, VlanTag value)
		{
			parent.Tag = value;
		}

	}

	/// <summary>
	/// Common four-byte header of a multicast group: a length byte, a label-type byte and a 16-bit
	/// user VLAN. Subclasses supply their label-specific part through GetSpecificByteLength,
	/// UnpackClassifiedFields, Clone and their own Pack.
	/// </summary>
	public abstract class TelbezoMulticastGroupBase : PackableNotifyBase, ICustomType, IEquatable<TelbezoMulticastGroupBase>
	{
		#region Parameter fields
		private byte length;
		/// <summary>
		/// Length
		/// </summary>
		public byte Length
		{
			get { return length; }
			set
			{
				if (value == this.Length)
				{
					return;
				}

				this.length = value;
				this.OnPropertyChanged(new ComponentModel.PropertyChangedEventArgs("Length"));
			}
		}

		private TelbezoMulticastLabelType lblType;
		/// <summary>
		/// Label Type
		/// </summary>
		public virtual TelbezoMulticastLabelType LblType
		{
			get { return lblType; }
			set
			{
				if (value == this.LblType)
				{
					return;
				}

				this.lblType = value;
				this.OnPropertyChanged(new ComponentModel.PropertyChangedEventArgs("LblType"));
			}
		}

		private UInt16 userVlan;
		/// <summary>
		/// User Vlan
		/// </summary>
		public UInt16 UserVlan
		{
			get { return userVlan; }
			set
			{
				if (value == this.UserVlan)
				{
					return;
				}

				this.userVlan = value;
				this.OnPropertyChanged(new ComponentModel.PropertyChangedEventArgs("UserVlan"));
			}
		}

		#endregion
		public TelbezoMulticastGroupBase()
		{
			length = 0;
			lblType = TelbezoMulticastLabelType.IdDa;
			userVlan = 0;
		}

		/// <summary>
		/// Compares only the header fields; a subclass such as TelbezoMulticastGroupUnknown
		/// overrides this to add a type check first.
		/// </summary>
		public virtual bool Equals(TelbezoMulticastGroupBase other)
		{
			if (object.ReferenceEquals(other, null))
			{
				return false;
			}

			if (!this.Length.Equals(other.Length)
				|| !this.LblType.Equals(other.LblType)
				|| !this.UserVlan.Equals(other.UserVlan))
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// Writes only the four-byte header, the label as one byte; TelbezoMulticastGroupUnknown
		/// calls this and adds nothing after it.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// Pack Length
			writer.Write((Byte)this.Length);
			// Pack LblType
			writer.Write((Byte)this.LblType);
			// Pack UserVlan
			writer.Write((UInt16)this.UserVlan);
		}




		/// <summary>
		/// Reads the header into this instance, then lets the subclass read its own fields, so an
		/// object already of the right subclass can be filled in place; StaticUnpack is the route
		/// when the label is not yet known.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			UnpackCommonFields(ref reader);
			this.UnpackClassifiedFields(reader);
		}

		/// <summary>
		/// The reader is passed by reference but not replaced here. Each header field has its own
		/// try block, so a short stream raises MessageUnpackException naming the first field it
		/// could not read.
		/// </summary>
		protected void UnpackCommonFields(ref BinaryReader reader)
		{

			// Unpack Length
			try
			{
				this.Length = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Length");
			}

			// Unpack LblType
			try
			{
				this.LblType = (TelbezoMulticastLabelType)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LblType");
			}

			// Unpack UserVlan
			try
			{
				this.UserVlan = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("UserVlan");
			}

		}

		public abstract object Clone();

		protected abstract int GetSpecificByteLength();
		protected abstract void UnpackClassifiedFields(BinaryReader reader);
		#region Unpacker Factory Method
		/// <summary>
		/// Reads the header into locals before any object exists, then chooses the subclass from
		/// the label byte: zero gives TelbezoMulticastGroupDa, the three named labels give their
		/// matching classes, and any other value gives TelbezoMulticastGroupUnknown. In each branch
		/// the header is copied into the new object and the subclass then reads the rest from the
		/// same reader.
		/// </summary>
		public static TelbezoMulticastGroupBase StaticUnpack(BinaryReader reader)
		{
			// Unpack Length
			byte length = 0;
			try
			{
				length = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Length");
			}

			// Unpack LblType
			TelbezoMulticastLabelType lblType = TelbezoMulticastLabelType.IdDa;
			try
			{
				lblType = (TelbezoMulticastLabelType)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LblType");
			}

			// Unpack UserVlan
			UInt16 userVlan = 0;
			try
			{
				userVlan = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("UserVlan");
			}

			if ((Byte)lblType == 0)
			{
				TelbezoMulticastGroupDa ret = new TelbezoMulticastGroupDa();

				ret.Length = length;
				ret.LblType = lblType;
				ret.UserVlan = userVlan;

				ret.UnpackClassifiedFields(reader);

				return ret;
			}

			if (lblType == TelbezoMulticastLabelType.IdDaVid)
			{
				TelbezoMulticastGroupDaVid ret = new TelbezoMulticastGroupDaVid();

				ret.Length = length;
				ret.LblType = lblType;
				ret.UserVlan = userVlan;

				ret.UnpackClassifiedFields(reader);

				return ret;
			}

			if (lblType == TelbezoMulticastLabelType.IdDaSa)
			{
				TelbezoMulticastGroupDaSa ret = new TelbezoMulticastGroupDaSa();

				ret.Length = length;
				ret.LblType = lblType;
				ret.UserVlan = userVlan;

				ret.UnpackClassifiedFields(reader);

				return ret;
			}

			if (lblType == TelbezoMulticastLabelType.IdDaipVid)
			{
				TelbezoMulticastGroupDaipVid ret = new TelbezoMulticastGroupDaipVid();

				ret.Length = length;
				ret.LblType = lblType;
				ret.UserVlan = userVlan;

				ret.UnpackClassifiedFields(reader);

				return ret;
			}


			{
				// Fallback for a label byte matching none of the tests above; it keeps the label
				// that was read, so packing it writes the same label back, and its
				// UnpackClassifiedFields reads nothing more.
				TelbezoMulticastGroupUnknown ret = new TelbezoMulticastGroupUnknown();

				ret.Length = length;
				ret.LblType = lblType;
				ret.UserVlan = userVlan;

				ret.UnpackClassifiedFields(reader);

				return ret;
			}
		}
		#endregion

		/// <summary>
		/// 1 + 1 + 2 = 4 header bytes, matching what the base Pack writes.
		/// </summary>
		protected int GetCommonByteLength()
		{
			int length = 0;
			
			// Length
			length += 1;
			// LblType
			length += 1;
			// UserVlan
			length += 2;

			return length;
		}
		/// <summary>
		/// Header plus the subclass's part; for TelbezoMulticastGroupUnknown that is 4 + 0 = 4.
		/// </summary>
		public int GetByteLength()
		{
			return GetCommonByteLength() + GetSpecificByteLength();
		}
	}

	/// <summary>
	/// Group for labels with no dedicated class: header only, with no extra fields.
	/// </summary>
	public class TelbezoMulticastGroupUnknown : TelbezoMulticastGroupBase, IEquatable<TelbezoMulticastGroupUnknown>
	{
		public TelbezoMulticastGroupUnknown()
			:base()
		{
			// Sets the default label explicitly; StaticUnpack overwrites it with the label byte it
			// read.
			LblType = TelbezoMulticastLabelType.IdDa;
		}

		public TelbezoMulticastGroupUnknown(
			byte length,
			UInt16 userVlan
			)
			:this()
		{
			this.Length = length;
			this.UserVlan = userVlan;
		}
		/// <summary>
		/// A non-null other is compared by header fields through the base implementation, called
		/// non-virtually so the type check in the override below is not re-entered.
		/// </summary>
		public bool Equals(TelbezoMulticastGroupUnknown other)
		{
			if (object.ReferenceEquals(other, null))
			{
				return false;
			}

			return base.Equals(other);
		}
		/// <summary>
		/// Matches only instances that are TelbezoMulticastGroupUnknown or derive from it, so a
		/// different label subclass with the same header is never equal.
		/// </summary>
		public override bool Equals(TelbezoMulticastGroupBase other)
		{
			return !object.ReferenceEquals(other, null)
				&& typeof(TelbezoMulticastGroupUnknown).IsAssignableFrom(other.GetType())
				&& Equals((TelbezoMulticastGroupUnknown) other);
		}
		/// <summary>
		/// Writes only the header, since this group has no fields of its own.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// LblType is copied, so a clone carries the same label as the source, even when the source
		/// was unpacked with some other label.
		/// </summary>
		public TelbezoMulticastGroupUnknown CloneSpecific()
		{
			TelbezoMulticastGroupUnknown clone = new TelbezoMulticastGroupUnknown();

			clone.Length = this.Length;
			clone.LblType = this.LblType;
			clone.UserVlan = this.UserVlan;

			return clone;
		}

		/// <summary>
		/// Zero specific bytes, so GetByteLength gives just the four header bytes.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int length = 0;
			

			return length;
		}

		/// <summary>
		/// Reads nothing, so any bytes after the header stay in the reader for whatever reads next.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
		}



		/// <summary>
		/// Untyped Clone required by the base class, returning the typed copy from CloneSpecific.
		/// </summary>
		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	/// <summary>
	/// Descriptor with an empty field list, since this group exposes no fields beyond the header.
	/// </summary>
	internal class TelbezoMulticastGroupUnknownDescriptor : StructureDescriptor<TelbezoMulticastGroupUnknown>
	{
		public TelbezoMulticastGroupUnknownDescriptor()
			:
			base(
				"TelbezoMulticastGroupUnknown",
				"Telbezo Multicast Group Unknown",
				"Parameters for unknown multicast group labels",
				Categories.Telbezo,
				null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]{ 
										 };
		}
	}

	/// <summary>
	/// Wraps a group list behind a one-byte length. Unpack reads only that many bytes, parses the
	/// list from them and stores what the list did not consume as unparsed bytes, and Pack writes
	/// the length, the list and those bytes back in that order.
	/// </summary>
	public class TelbezoMulticastGroupListAndLength : PackableNotifyBase, ICustomType, IEquatable<TelbezoMulticastGroupListAndLength>
	{
		#region Parameter fields
		private TelbezoMulticastGroupListBase groups;
		/// <summary>
		/// Group List
		/// </summary>
		public TelbezoMulticastGroupListBase Groups
		{
			get { return groups; }
			set
			{
				if (value == this.Groups)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				this.groups = value;
				this.OnPropertyChanged(new ComponentModel.PropertyChangedEventArgs("Groups"));
			}
		}

		/// <summary>
		/// Length
		/// </summary>
		public byte Length
		{
			// Computed rather than stored, as unparsed bytes plus the list's packed size, cast to
			// byte. For example a 6-byte list with 4 unparsed bytes gives 10, the same length byte
			// Unpack read in.
			get
			{ 
				int unpackedBytesCount = 0;
				unpackedBytesCount += unparsedBytes.Count;
				unpackedBytesCount += Groups.GetByteLength();

				return (byte)unpackedBytesCount;
			}
		}

		/// <summary>
		/// Starts empty so Length, Pack and GetByteLength work on a record that was never unpacked;
		/// only Unpack and Clone replace it.
		/// </summary>
		private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new Byte[0]);
		/// <summary>
		/// Contains any bytes that failed to be parsed because they didn't conform to known message formats.
		/// </summary>
		public IList<byte> GetUnparsedBytes()
		{
			return unparsedBytes;
		}

		#endregion
		public TelbezoMulticastGroupListAndLength()
		{
			// The default list is the unknown-list variant, so Groups is not null from
			// construction on.
			groups = new TelbezoMulticastGroupListUnknown();
		}

		public TelbezoMulticastGroupListAndLength(TelbezoMulticastGroupListBase groups)
			:this()
		{
			// Goes through the Groups setter, so passing null throws ArgumentNullException.
			this.Groups = groups;
		}

		/// <summary>
		/// Only the group lists are compared; unparsed bytes take no part, so two records differing
		/// only in leftover bytes are equal.
		/// </summary>
		public bool Equals(TelbezoMulticastGroupListAndLength other)
		{
			if (object.ReferenceEquals(other, null))
			{
				return false;
			}

			if (!this.Groups.Equals(other.Groups))
			{
				return false;
			}

			return true;
		}
		public override void Pack(BinaryWriter writer)
		{
			// Length is computed from the current list and unparsed bytes, so the prefix follows
			// any change to Groups without a separate update.
			writer.Write((Byte) this.Length);
			this.Groups.Pack(writer);
			foreach (byte unparsedByte in this.unparsedBytes)
			{
				writer.Write(unparsedByte);
			}
		}

		public TelbezoMulticastGroupListAndLength Clone()
		{
			TelbezoMulticastGroupListAndLength clone = new TelbezoMulticastGroupListAndLength();

			// The unparsed bytes are shared; the collection is read-only.
			clone.Groups = (TelbezoMulticastGroupListBase) this.Groups.Clone();
			clone.unparsedBytes = this.unparsedBytes;

			return clone;
		}

		public int GetByteLength()
		{
			// One length byte plus the unparsed bytes plus the list; the 10-byte example above
			// gives 11.
			int length = 0;
			
			// Length
			length += unparsedBytes.Count;
			length += 1;
			// Groups
			length += ((Groups != null) ? Groups.GetByteLength() : 0);

			return length;
		}
		public override void Unpack(BinaryReader reader)
		{
			byte length = 0;
			try
			{
				// The new reader wraps a ConstrainedStream over the same base stream, limited to
				// the length byte, so the group list reads only within the declared length.
				// Activator builds it with the original reader's runtime type, which therefore
				// needs a public constructor taking a single stream.
				length = reader.ReadByte();

				// Replace the reader with one with the constrained length
				reader =
					(BinaryReader)Activator.CreateInstance(
						reader.GetType(),
						new object[] { new Utilities.ConstrainedStream(reader.BaseStream, length) }
					);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Length");
			}

			// Only MessageUnpackException is caught and rethrown with Groups added to its failure
			// path; other exceptions pass through unchanged.
			try
			{
				this.Groups = TelbezoMulticastGroupListBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException mue)
			{
				throw new MessageUnpackException("Groups", mue.FailurePath);
			}
			// Takes the bytes from the constrained stream's position to its length; with a length
			// byte of 10 and a 6-byte list, the last 4 bytes are kept here and written back after
			// the list by Pack.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));

		}


		#region ICloneable Members

		/// <summary>
		/// Explicit ICloneable entry that returns the typed clone as an object.
		/// </summary>
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
	}


}
