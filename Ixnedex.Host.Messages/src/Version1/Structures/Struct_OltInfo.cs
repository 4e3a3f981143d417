/*
 * OltInfo holds the identity of an OLT: its EPON MAC, vendor OUI, product, firmware and chip
 * identifiers, and a 64-byte vendor info block. Pack and Unpack move these fields to and from a
 * binary stream in one fixed order. GetByteLength reports a constant size for that record. Every
 * property setter returns early on an unchanged value, rejects null for object-typed fields and
 * raises PropertyChanged otherwise. The descriptor classes read and write through those same
 * properties, so the framework gets the same checks and notifications.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures {
	public class OltInfo: PackableNotifyBase, ICustomType, IEquatable<OltInfo> {
		private MacAddress oltEponMac;
		private UInt16 reserved;
		private Oui vendorOui;
		private UInt16 productCode;
		private UInt16 productVersion;
		private UInt16 firmwareVersion;
		/// <summary>
		/// Created with both bounds at 64. Pack and Unpack walk VendorInfo.Count entries while
		/// GetByteLength always counts 64 bytes, so the wire layout holds only while the list has
		/// 64 entries.
		/// </summary>
		private BoundedList<byte> vendorInfo;
		private UInt16 jedecId;
		private UInt16 chipId;
		private UInt32 chipVersion;

		/// <summary>
		/// Gives every field a zero or empty object, because Unpack and Clone fill an instance in
		/// place. OltEponMac.Unpack and VendorOui.Unpack read into these existing objects rather
		/// than creating new ones.
		/// </summary>
		[Obsolete("deserialization only", false)]
		public OltInfo() : base() {
			oltEponMac = new MacAddress();
			reserved = 0;
			vendorOui = new Oui();
			productCode = 0;
			productVersion = 0;
			firmwareVersion = 0;
			vendorInfo = new BoundedList<byte>(64, 64);
			jedecId = 0;
			chipId = 0;
			chipVersion = 0;
		}

		/// <summary>
		/// Chaining to this() creates the fields before the property setters run, so the setters
		/// can compare against them. VendorInfo is filled through SetEntries on the existing
		/// 64-bound list instead of being replaced by the caller's list.
		/// </summary>
		public OltInfo(MacAddress oltEponMac, UInt16 reserved, Oui vendorOui, UInt16 productCode, UInt16 productVersion, UInt16 firmwareVersion, IList<byte> vendorInfo, UInt16 jedecId, UInt16 chipId, UInt32 chipVersion) : this() {
			OltEponMac = oltEponMac;
			Reserved = reserved;
			VendorOui = vendorOui;
			ProductCode = productCode;
			ProductVersion = productVersion;
			FirmwareVersion = firmwareVersion;
			VendorInfo.SetEntries(vendorInfo);
			JedecId = jedecId;
			ChipId = chipId;
			ChipVersion = chipVersion;
		}

		/// <summary>
		/// The MAC address assigned to the OLT EPON port
		/// </summary>
		[Required]
		public MacAddress OltEponMac {
			get { return oltEponMac; }
			set {
				// The equality test comes first so an unchanged value raises no event. The null
				// test follows because Pack, Equals and Clone all dereference this field.
				if (value == OltEponMac) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				oltEponMac = value;
				OnPropertyChanged("OltEponMac");
			}
		}

		/// <summary>
		/// Not used in &gt;=R2.0
		/// </summary>
		[Required]
		public UInt16 Reserved {
			get { return reserved; }
			set {
				if (value == Reserved) { return; }
				reserved = value;
				OnPropertyChanged("Reserved");
			}
		}

		/// <summary>
		/// The IEEE OUI of the manufacturer of the OLT (as retrieved from OLT personality)
		/// </summary>
		[Required]
		public Oui VendorOui {
			get { return vendorOui; }
			set {
				if (value == VendorOui) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				vendorOui = value;
				OnPropertyChanged("VendorOui");
			}
		}

		/// <summary>
		/// The product code of the OLT (as retrieved from OLT personality)
		/// </summary>
		[Required]
		public UInt16 ProductCode {
			get { return productCode; }
			set {
				if (value == ProductCode) { return; }
				productCode = value;
				OnPropertyChanged("ProductCode");
			}
		}

		/// <summary>
		/// The product version of the OLT (as retrieved from OLT personality)
		/// </summary>
		[Required]
		public UInt16 ProductVersion {
			get { return productVersion; }
			set {
				if (value == ProductVersion) { return; }
				productVersion = value;
				OnPropertyChanged("ProductVersion");
			}
		}

		/// <summary>
		/// The firmware version that the OLT is running
		/// </summary>
		[Required]
		public UInt16 FirmwareVersion {
			get { return firmwareVersion; }
			set {
				if (value == FirmwareVersion) { return; }
				firmwareVersion = value;
				OnPropertyChanged("FirmwareVersion");
			}
		}

		/// <summary>
		/// Firmware vendor info
		/// </summary>
		public BoundedList<byte> VendorInfo {
			get { return vendorInfo; }
			set {
				if (value == VendorInfo) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				// Only a list with the same minimum and maximum is accepted, so a swapped-in list
				// cannot change the bounds that the fixed 64-byte field depends on.
				if (value.MinimumEntries != vendorInfo.MinimumEntries || value.MaximumEntries != vendorInfo.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
				vendorInfo = value;
				OnPropertyChanged("VendorInfo");
			}
		}

		/// <summary>
		/// 3.7.6.3.5 JEDEC ID
		/// This is the Jedec device ID of
		/// the physical layer device in the
		/// OLT EPON. For the ONU
		/// simulator, it is always set to
		/// 0xBEAD.
		/// </summary>
		[Required]
		public UInt16 JedecId {
			get { return jedecId; }
			set {
				if (value == JedecId) { return; }
				jedecId = value;
				OnPropertyChanged("JedecId");
			}
		}

		/// <summary>
		/// 3.7.6.3.6 Chip ID
		/// This is the chip ID of the physical
		/// layer device in the OLT EPON. This
		/// value is defined by the physical
		/// layer chip vendor and the same as
		/// returned by the chip’s device id
		/// register.
		/// </summary>
		[Required]
		public UInt16 ChipId {
			get { return chipId; }
			set {
				if (value == ChipId) { return; }
				chipId = value;
				OnPropertyChanged("ChipId");
			}
		}

		/// <summary>
		/// Chip variation.
		/// </summary>
		[Required]
		public UInt32 ChipVersion {
			get { return chipVersion; }
			set {
				if (value == ChipVersion) { return; }
				chipVersion = value;
				OnPropertyChanged("ChipVersion");
			}
		}

		/// <summary>
		/// Compares the fields in wire order and stops at the first mismatch; a null argument gives
		/// false. VendorInfo is compared with EntriesEqual, not by reference.
		/// </summary>
		public bool Equals(OltInfo other) {
			if (other == null) { return false; }
			if (OltEponMac.Equals(other.OltEponMac)) {
				if (Reserved.Equals(other.Reserved)) {
					if (VendorOui.Equals(other.VendorOui)) {
						if (ProductCode.Equals(other.ProductCode)) {
							if (ProductVersion.Equals(other.ProductVersion)) {
								if (FirmwareVersion.Equals(other.FirmwareVersion)) {
									if (VendorInfo.EntriesEqual(other.VendorInfo)) {
										if (JedecId.Equals(other.JedecId)) {
											if (ChipId.Equals(other.ChipId)) {
												if (ChipVersion.Equals(other.ChipVersion)) {
													return true;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return false;
		}

		#region IPackable Members
		/// <summary>
		/// Write order is MAC, Reserved, OUI, ProductCode, ProductVersion, FirmwareVersion, vendor
		/// info, JedecId, ChipId, ChipVersion. BinaryWriter writes the integers little-endian, and
		/// Unpack must read in exactly this order.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			OltEponMac.Pack(writer);
			writer.Write(Reserved);
			VendorOui.Pack(writer);
			writer.Write(ProductCode);
			writer.Write(ProductVersion);
			writer.Write(FirmwareVersion);
			// One byte per entry with no length prefix, so the reader has to know the count in
			// advance.
			for (int i = 0; i < VendorInfo.Count; ++i) {
				writer.Write(VendorInfo[i]);
			}
			writer.Write(JedecId);
			writer.Write(ChipId);
			writer.Write(ChipVersion);
		}

		/// <summary>
		/// Create a new object that is a copy of the current instance.
		/// </summary>
		public OltInfo Clone() {
			// The MAC, OUI and vendor info list are cloned rather than shared, so later edits to
			// the copy do not reach the source. Numeric fields are copied by value.
			OltInfo n = new OltInfo();
			n.OltEponMac = OltEponMac.Clone();
			n.Reserved = Reserved;
			n.VendorOui = VendorOui.Clone();
			n.ProductCode = ProductCode;
			n.ProductVersion = ProductVersion;
			n.FirmwareVersion = FirmwareVersion;
			n.VendorInfo = VendorInfo.Clone();
			n.JedecId = JedecId;
			n.ChipId = ChipId;
			n.ChipVersion = ChipVersion;
			return n;
		}

		/// <summary>
		/// Gets the byte length of the serialized object.
		/// </summary>
		/// <returns>A <see cref="System.Int32"/> that represents the byte length.</returns>
		public int GetByteLength() {
			// The sum is fixed: 6 (MAC) + 2 + 3 (OUI) + 2 + 2 + 2 + 64 (vendor info) + 2 + 2 + 4 =
			// 89 bytes. It is not computed from the current contents.
			int length = 0;
			length += 6;
			length += 2;
			length += 3;
			length += 2;
			length += 2;
			length += 2;
			length += 64;
			length += 2;
			length += 2;
			length += 4;
			return length;
		}


		/// <summary>
		/// Reads in Pack's order into the existing objects. Each failure is rethrown as a
		/// MessageUnpackException named after the field, so the caller can see where reading
		/// stopped. Values are assigned through the properties, so changed fields raise
		/// PropertyChanged.
		/// </summary>
		public override void Unpack(BinaryReader reader) {
			try { OltEponMac.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("OltEponMac"); }
			try { Reserved = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("Reserved"); }
			// Only a MessageUnpackException is caught here, and its FailurePath is kept under
			// "VendorOui". Any other exception type passes through without being wrapped.
			try { VendorOui.Unpack(reader); } catch (MessageUnpackException ex) { throw new MessageUnpackException("VendorOui", ex.FailurePath); }
			try { ProductCode = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("ProductCode"); }
			try { ProductVersion = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("ProductVersion"); }
			try { FirmwareVersion = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("FirmwareVersion"); }
			try {
				// Overwrites existing entries by index instead of adding, so exactly Count bytes
				// are read and the list size never changes.
				for (int i = 0; i < VendorInfo.Count; ++i) {
					VendorInfo[i] = reader.ReadByte();
				}
			} catch (Exception) { throw new MessageUnpackException("VendorInfo"); }
			try { JedecId = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("JedecId"); }
			try { ChipId = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("ChipId"); }
			try { ChipVersion = reader.ReadUInt32(); } catch (Exception) { throw new MessageUnpackException("ChipVersion"); }
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// The explicit ICloneable form returns the typed deep copy above.
		/// </summary>
		object ICloneable.Clone() {
			return Clone();
		}

		#endregion
	}

	#region OltInfoDescriptor
	/// <summary>
	/// Fields are listed in the same order that Pack writes them.
	/// </summary>
	internal class OltInfoDescriptor : StructureDescriptor<OltInfo> {
		public OltInfoDescriptor() : base("OltInfo", "OLT Info", "Structure which actually holds the OLT information", Categories.OltManagement) { }
		public override IEnumerable<IFieldDescriptor> GetFields() {
			return new IFieldDescriptor[] {
				new OltInfo_OltEponMacFieldDescriptor(),
				new OltInfo_ReservedFieldDescriptor(),
				new OltInfo_VendorOuiFieldDescriptor(),
				new OltInfo_ProductCodeFieldDescriptor(),
				new OltInfo_ProductVersionFieldDescriptor(),
				new OltInfo_FirmwareVersionFieldDescriptor(),
				new OltInfo_VendorInfoFieldDescriptor(),
				new OltInfo_JedecIdFieldDescriptor(),
				new OltInfo_ChipIdFieldDescriptor(),
				new OltInfo_ChipVersionFieldDescriptor(),
			};
		}
	}

	#region OltInfo_OltEponMacFieldDescriptor
	/// <summary>
	/// Getting and setting go through the OltEponMac property, so a null value still throws and a
	/// change still raises PropertyChanged.
	/// </summary>
	internal class OltInfo_OltEponMacFieldDescriptor : FieldDescriptor<MacAddress, OltInfo> {
		public OltInfo_OltEponMacFieldDescriptor() : base("OltEponMac", "OLT EPON MAC", "The MAC address assigned to the OLT EPON port") { }
		public override MacAddress GetValue(OltInfo parent) { return parent.OltEponMac; }
		public override void SetValue(OltInfo parent, MacAddress value) { parent.OltEponMac = value; }
	}
	#endregion


	#region OltInfo_ReservedFieldDescriptor
	internal class OltInfo_ReservedFieldDescriptor : FieldDescriptor<UInt16, OltInfo> {
		public OltInfo_ReservedFieldDescriptor() : base("Reserved", "Reserved", "Not used in >=R2.0") { }
		public override UInt16 GetValue(OltInfo parent) { return parent.Reserved; }
		public override void SetValue(OltInfo parent, UInt16 value) { parent.Reserved = value; }
	}
	#endregion


	#region OltInfo_VendorOuiFieldDescriptor
	internal class OltInfo_VendorOuiFieldDescriptor : FieldDescriptor<Oui, OltInfo> {
		public OltInfo_VendorOuiFieldDescriptor() : base("VendorOui", "Vendor OUI", "The IEEE OUI of the manufacturer of the OLT (as retrieved from OLT personality)") { }
		public override Oui GetValue(OltInfo parent) { return parent.VendorOui; }
		public override void SetValue(OltInfo parent, Oui value) { parent.VendorOui = value; }
	}
	#endregion


	#region OltInfo_ProductCodeFieldDescriptor
	internal class OltInfo_ProductCodeFieldDescriptor : FieldDescriptor<UInt16, OltInfo> {
		public OltInfo_ProductCodeFieldDescriptor() : base("ProductCode", "Product Code", "The product code of the OLT (as retrieved from OLT personality)") { }
		/// <summary>
		/// Product code, product version and firmware version are shown in hex; the other numeric
		/// fields here use the default display mode.
		/// </summary>
		public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }
		public override UInt16 GetValue(OltInfo parent) { return parent.ProductCode; }
		public override void SetValue(OltInfo parent, UInt16 value) { parent.ProductCode = value; }
	}
	#endregion


	#region OltInfo_ProductVersionFieldDescriptor
	internal class OltInfo_ProductVersionFieldDescriptor : FieldDescriptor<UInt16, OltInfo> {
		public OltInfo_ProductVersionFieldDescriptor() : base("ProductVersion", "Product Version", "The product version of the OLT (as retrieved from OLT personality)") { }
		public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }
		public override UInt16 GetValue(OltInfo parent) { return parent.ProductVersion; }
		public override void SetValue(OltInfo parent, UInt16 value) { parent.ProductVersion = value; }
	}
	#endregion


	#region OltInfo_FirmwareVersionFieldDescriptor
	internal class OltInfo_FirmwareVersionFieldDescriptor : FieldDescriptor<UInt16, OltInfo> {
		public OltInfo_FirmwareVersionFieldDescriptor() : base("FirmwareVersion", "Firmware Version", "The firmware version that the OLT is running") { }
		public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }
		public override UInt16 GetValue(OltInfo parent) { return parent.FirmwareVersion; }
		public override void SetValue(OltInfo parent, UInt16 value) { parent.FirmwareVersion = value; }
	}
	#endregion

	#endregion
}
