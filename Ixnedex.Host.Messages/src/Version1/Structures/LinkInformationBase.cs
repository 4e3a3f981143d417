/*
 * Holds the details of an ONU link: vendor OUI, product code and version, LLID, round trip time,
 * an extension block and a trailing list of information TLVs. Pack writes them in that order, as
 * an 11-byte fixed header, then the extension, then each TLV with no count in front. Unpack reads
 * the same order and takes every byte left in the stream after the extension as TLVs, so this
 * structure has to end the stream it is read from. The descriptors expose all seven fields,
 * showing product code, product version and LLID in hex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	/// <summary>
	/// Equality compares every field by value, with the TLV lists compared entry by entry through
	/// EntriesEqual.
	/// </summary>
	public class LinkInformationBase : PackableNotifyBase, ICustomType, IEquatable<LinkInformationBase>
	{
		private Oui vendorOui;
		private ushort productCode;
		private ushort productVersion;
		private ushort llid;
		private ushort rtt;
		private OnuInfoExtension tekExtensions;
		private BoundedList<OnuInfoTlv> tlvs;

		/// <summary>
		/// Defaults leave no reference member null: a new Oui, an OnuInfoExtensionUnknown extension
		/// and an empty TLV list, with zero for the numbers.
		/// </summary>
		public LinkInformationBase()
		{
			vendorOui = new Oui();
			productCode = 0;
			productVersion = 0;
			llid = 0;
			rtt = 0;
			tekExtensions = new OnuInfoExtensionUnknown();
			tlvs = new BoundedList<OnuInfoTlv>();
		}

		/// <summary>
		/// The TLVs are appended to the list made by the default constructor, so that list's entry
		/// bounds are kept instead of being replaced.
		/// </summary>
		public LinkInformationBase(Oui vendorOui, ushort productCode, ushort productVersion, ushort llid, ushort rtt, OnuInfoExtension tekExtensions, IEnumerable<OnuInfoTlv> tlvs)
			: this()
		{
			this.VendorOui = vendorOui;
			this.ProductCode = productCode;
			this.ProductVersion = productVersion;
			this.Llid = llid;
			this.Rtt = rtt;
			this.TekExtensions = tekExtensions;
			this.Tlvs.AddRange(tlvs);
		}

		/// <summary>
		/// The params form lets callers list TLVs inline; calling it with no TLVs passes an empty
		/// array.
		/// </summary>
		public LinkInformationBase(Oui vendorOui, ushort productCode, ushort productVersion, ushort llid, ushort rtt, OnuInfoExtension tekExtensions, params OnuInfoTlv[] tlvs)
			: this()
		{
			this.VendorOui = vendorOui;
			this.ProductCode = productCode;
			this.ProductVersion = productVersion;
			this.Llid = llid;
			this.Rtt = rtt;
			this.TekExtensions = tekExtensions;
			this.Tlvs.AddRange(tlvs);
		}

		#region Public Properties

		public Oui VendorOui
		{
			get { return this.vendorOui; }
			set
			{
				// The same-value check runs first and null is rejected, so VendorOui is never null
				// for Pack, Clone or Equals.
				if (value == this.VendorOui)
					return;
				if (value == null)
					throw new ArgumentNullException();
				this.vendorOui = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("VendorOui"));
			}
		}
		public ushort ProductCode
		{
			get { return this.productCode; }
			set
			{
				if (value == this.ProductCode)
					return;
				this.productCode = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("ProductCode"));
			}
		}
		public ushort ProductVersion
		{
			get { return this.productVersion; }
			set
			{
				if (value == this.ProductVersion)
					return;
				this.productVersion = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("ProductVersion"));
			}
		}
		public ushort Llid
		{
			get { return this.llid; }
			set
			{
				if (value == this.Llid)
					return;
				this.llid = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Llid"));
			}
		}
		public ushort Rtt
		{
			get { return this.rtt; }
			set
			{
				if (value == this.Rtt)
					return;
				this.rtt = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Rtt"));
			}
		}
		public OnuInfoExtension TekExtensions
		{
			get { return this.tekExtensions; }
			set
			{
				if (value == this.TekExtensions)
					return;
				if (value == null)
					throw new ArgumentNullException();
				this.tekExtensions = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("TekExtensions"));
			}
		}
		public BoundedList<OnuInfoTlv> Tlvs
		{
			get { return this.tlvs; }
			set
			{
				// A replacement list must have the same minimum and maximum entry bounds as the
				// current one; for example, a list built with a different maximum throws
				// ArgumentException, so assignment cannot change the bounds.
				if (value == this.Tlvs)
					return;
				if (value == null)
					throw new ArgumentNullException();
				if (value.MinimumEntries != this.tlvs.MinimumEntries || value.MaximumEntries != this.tlvs.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				this.tlvs = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Tlvs"));
			}
		}

		#endregion
		#region IEquatable<LinkInformationBase> Members

		public bool Equals(LinkInformationBase other)
		{
			if (other == null)
				return false;

			return this.VendorOui.Equals(other.VendorOui) &&
			       this.ProductCode.Equals(other.ProductCode) &&
			       this.ProductVersion.Equals(other.ProductVersion) &&
			       this.Llid.Equals(other.Llid) &&
			       this.Rtt.Equals(other.Rtt) &&
			       this.TekExtensions.Equals(other.TekExtensions) &&
			       this.Tlvs.EntriesEqual(other.Tlvs);
		}

		#endregion
		#region Packable Members

		public override void Pack(BinaryWriter writer)
		{
			// BinaryWriter writes the four ushort fields as 2 little-endian bytes each; the TLVs
			// carry no count, and Unpack finds where they end only from the stream length.
			this.VendorOui.Pack(writer);
			writer.Write(this.ProductCode);
			writer.Write(this.ProductVersion);
			writer.Write(this.Llid);
			writer.Write(this.Rtt);
			this.TekExtensions.Pack(writer);
			for (int i = 0; i < this.Tlvs.Count; i++)
				this.Tlvs[i].Pack(writer);
		}

		/// <summary>
		/// The OUI, extension and TLV list are cloned rather than shared, so edits to the copy do
		/// not reach this instance.
		/// </summary>
		public LinkInformationBase Clone()
		{
			LinkInformationBase p = new LinkInformationBase();
			p.VendorOui = this.VendorOui.Clone();
			p.ProductCode = this.ProductCode;
			p.ProductVersion = this.ProductVersion;
			p.Llid = this.Llid;
			p.Rtt = this.Rtt;
			p.TekExtensions = (OnuInfoExtension)this.TekExtensions.Clone();
			p.Tlvs = this.Tlvs.Clone();
			return p;
		}
		/// <summary>
		/// Example: 3 + 2 + 2 + 2 + 2 = 11 fixed bytes; with a 4-byte extension and two 6-byte TLVs
		/// the result is 11 + 4 + 12 = 27. The OUI is counted as a constant 3 rather than asked for
		/// its length.
		/// </summary>
		public int GetByteLength()
		{
			int c = 0;
			c += 3; // VendorOui
			c += 2; // ProductCode
			c += 2; // ProductVersion
			c += 2; // Llid
			c += 2; // Rtt
			c += this.TekExtensions.GetByteLength();
			for (int i = 0; i < this.Tlvs.Count; i++)
				c += this.Tlvs[i].GetByteLength();
			return c;
		}

		/// <summary>
		/// Fields are read in the order Pack writes them; a failure names the field, and a nested
		/// failure keeps its inner path under that field's name. Fields read before the failure
		/// stay assigned.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.VendorOui.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("VendorOui", ex.FailurePath);
			}
			try
			{
				this.ProductCode = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ProductCode");
			}
			try
			{
				this.ProductVersion = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ProductVersion");
			}
			try
			{
				this.Llid = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Llid");
			}
			try
			{
				this.Rtt = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Rtt");
			}
			try
			{
				// The extension is not unpacked in place; it is replaced by whatever
				// OnuInfoExtension the static reader returns, so the default
				// OnuInfoExtensionUnknown does not limit what can be read.
				this.TekExtensions = OnuInfoExtension.StaticUnpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("TekExtensions", ex.FailurePath);
			}
			try
			{
				// Cleared first so unpacking into a reused instance does not append to TLVs left
				// from an earlier read.
				this.Tlvs.Clear();
				// The loop runs until the base stream's end, which needs a stream that reports
				// Position and Length; bytes of anything after this structure in the same stream
				// would be parsed as TLVs.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					var item = OnuInfoTlv.StaticUnpack(reader);
					this.Tlvs.Add(item);
				}
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("Tlvs", ex.FailurePath);
			}
		}

		#endregion
		#region ICloneable Members

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion
	}

	#region Descriptor

	/// <summary>
	/// The descriptor lists the fields in the same order Pack writes them.
	/// </summary>
	class LinkInformationBaseDescriptor : StructureDescriptor<LinkInformationBase>
	{
		public LinkInformationBaseDescriptor()
			: base("LinkInformationBase", "Link Information Base", "ONU/Link information base structure", Categories.OnuManagement, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new LinkInformationBase_VendorOuiFieldDescriptor(),
				new LinkInformationBase_ProductCodeFieldDescriptor(),
				new LinkInformationBase_ProductVersionFieldDescriptor(),
				new LinkInformationBase_LlidFieldDescriptor(),
				new LinkInformationBase_RttFieldDescriptor(),
				new LinkInformationBase_TekExtensionsFieldDescriptor(),
				new LinkInformationBase_TlvsFieldDescriptor(),
			};
		}
	}
		/// <summary>
		/// Field descriptors set values through the public properties, so the null checks and the
		/// Tlvs bounds check also apply to edits made through them.
		/// </summary>
		class LinkInformationBase_VendorOuiFieldDescriptor : FieldDescriptor<Oui, LinkInformationBase>
		{
			public LinkInformationBase_VendorOuiFieldDescriptor() : base("VendorOui", "Vendor OUI", "The IEEE OUI of the manufacture of the ONU (as retrieved from ONU personality)") { }
			public override Oui GetValue(LinkInformationBase parent) { return parent.VendorOui; }
			public override void SetValue(LinkInformationBase parent, Oui value) { parent.VendorOui = value; }
		}
		class LinkInformationBase_ProductCodeFieldDescriptor : FieldDescriptor<ushort, LinkInformationBase>
		{
			public LinkInformationBase_ProductCodeFieldDescriptor() : base("ProductCode", "Product Code", "The product code of the ONU (as retrieved from ONU personality)") { }
			/// <summary>
			/// Shows the product code in hex; the stored value is unchanged.
			/// </summary>
			public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }
			public override ushort GetValue(LinkInformationBase parent) { return parent.ProductCode; }
			public override void SetValue(LinkInformationBase parent, ushort value) { parent.ProductCode = value; }
		}
		class LinkInformationBase_ProductVersionFieldDescriptor : FieldDescriptor<ushort, LinkInformationBase>
		{
			public LinkInformationBase_ProductVersionFieldDescriptor() : base("ProductVersion", "Product Version", "The product version of the ONU (as retrieved from ONU personality)") { }
			public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }
			public override ushort GetValue(LinkInformationBase parent) { return parent.ProductVersion; }
			public override void SetValue(LinkInformationBase parent, ushort value) { parent.ProductVersion = value; }
		}
		class LinkInformationBase_LlidFieldDescriptor : FieldDescriptor<ushort, LinkInformationBase>
		{
			public LinkInformationBase_LlidFieldDescriptor() : base("Llid", "LLID", "The currently assigned LLID") { }
			public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }
			public override ushort GetValue(LinkInformationBase parent) { return parent.Llid; }
			public override void SetValue(LinkInformationBase parent, ushort value) { parent.Llid = value; }
		}
		class LinkInformationBase_RttFieldDescriptor : FieldDescriptor<ushort, LinkInformationBase>
		{
			public LinkInformationBase_RttFieldDescriptor() : base("Rtt", "Rtt", "The current round trip time (range value)") { }
			public override ushort GetValue(LinkInformationBase parent) { return parent.Rtt; }
			public override void SetValue(LinkInformationBase parent, ushort value) { parent.Rtt = value; }
		}
		class LinkInformationBase_TekExtensionsFieldDescriptor : FieldDescriptor<OnuInfoExtension, LinkInformationBase>
		{
			public LinkInformationBase_TekExtensionsFieldDescriptor() : base("TekExtensions", "Tek Extensions", "The supported vendor-specific extensions") { }
			public override OnuInfoExtension GetValue(LinkInformationBase parent) { return parent.TekExtensions; }
			public override void SetValue(LinkInformationBase parent, OnuInfoExtension value) { parent.TekExtensions = value; }
		}
		class LinkInformationBase_TlvsFieldDescriptor : FieldDescriptor<BoundedList<OnuInfoTlv>, LinkInformationBase>
		{
			public LinkInformationBase_TlvsFieldDescriptor() : base("Tlvs", "Tlvs", "Extra information TLVs") { }
			public override IListFieldInfo GetListInfo() { return new ListFieldInfo<OnuInfoTlv>(null, null, null, null); }
			public override BoundedList<OnuInfoTlv> GetValue(LinkInformationBase parent) { return parent.Tlvs; }
			public override void SetValue(LinkInformationBase parent, BoundedList<OnuInfoTlv> value) { parent.Tlvs = value; }
		}

	#endregion
}
