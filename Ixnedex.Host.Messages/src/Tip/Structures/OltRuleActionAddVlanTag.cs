/*
 * Represents a rule action whose command is fixed to AddVlanTag and that carries a one-byte VLAN
 * layer bitmap plus two optional 16-bit values, an EtherType and a VID. Each optional value has a
 * presence flag, and Pack and GetSpecificByteLength both check it, so an absent value is neither
 * written nor counted. UnpackClassifiedFields works out presence from the number of bytes left in
 * the stream and keeps any leftover bytes in unparsedBytes. The descriptor classes expose the
 * three fields, and the two optional ones report and set presence through GetHasValue and
 * SetHasValue.
 */
using System;
using System.IO;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class OltRuleActionAddVlanTag : OltRuleAction, IEquatable<OltRuleActionAddVlanTag>
	{
		#region Private Variables
		byte vlanLayerBitmap;

		ushort vlanEtherType;
		/// <summary>
		/// Starts true, so a newly built action packs both optional values; Unpack overwrites it
		/// from the remaining byte count.
		/// </summary>
		bool hasVlanEtherType = true;

		ushort vid;
		bool hasVid = true;
		#endregion Private Variables
		#region Constructors
		public OltRuleActionAddVlanTag()
		{
			vlanLayerBitmap = 0;

			vlanEtherType = 0;
			vid = 0;

			// Assigned through the overridden setter, which accepts only AddVlanTag.
			Action = OltRuleCmd.AddVlanTag;
		}

		public OltRuleActionAddVlanTag(
			byte vlanLayerBitmap,
			ushort vlanEtherType,
			ushort vid)
			: this()
		{
			VlanLayerBitmap = vlanLayerBitmap;

			VlanEtherType = vlanEtherType;
			Vid = vid;
		}
		#endregion Constructors
		#region Properties
		public byte VlanLayerBitmap
		{
			get { return vlanLayerBitmap; }
			set
			{
				if (value == VlanLayerBitmap)
					return;

				vlanLayerBitmap = value;

				OnPropertyChanged(new PropertyChangedEventArgs("VlanLayerBitmap"));
			}
		}
		public ushort VlanEtherType
		{
			get { return vlanEtherType; }
			set
			{
				if (value == VlanEtherType)
					return;

				vlanEtherType = value;

				OnPropertyChanged(new PropertyChangedEventArgs("VlanEtherType"));
			}
		}
		/// <summary>
		/// Raises no PropertyChanged and leaves VlanEtherType unchanged. Clearing it only drops the
		/// value from Pack and from the length count.
		/// </summary>
		public bool HasVlanEtherType
		{
			get { return hasVlanEtherType; }
			set
			{
				hasVlanEtherType = value;
			}
		}
		public ushort Vid
		{
			get { return vid; }
			set
			{
				if (value == Vid)
					return;

				vid = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
			}
		}
		public bool HasVid
		{
			get { return hasVid; }
			set
			{
				hasVid = value;
			}
		}
		/// <summary>
		/// Any command other than AddVlanTag throws, so this subtype and its command can't
		/// disagree.
		/// </summary>
		public override OltRuleCmd Action
		{
			get { return base.Action; }
			set
			{
				if (value != OltRuleCmd.AddVlanTag)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from AddVlanTag");
				base.Action = value;
			}
		}
		#endregion Properties
		#region Methods
		/// <summary>
		/// Compares the presence flags as well as the values, so two actions with equal VIDs are
		/// unequal when only one of them would write its VID.
		/// </summary>
		public bool Equals(OltRuleActionAddVlanTag other)
		{
			if (other == null)
				return false;

			if(!base.Equals(other))
				return false;
			if(!VlanLayerBitmap.Equals(other.VlanLayerBitmap))
				return false;
			if(!VlanEtherType.Equals(other.VlanEtherType))
				return false;
			if(HasVlanEtherType != other.HasVlanEtherType)
				return false;
			if(!Vid.Equals(other.Vid))
				return false;
			if(HasVid != other.HasVid)
				return false;

			return true;
		}

		/// <summary>
		/// Returns false for null or for an action that is not this type or a subclass; otherwise
		/// it compares using the typed overload.
		/// </summary>
		public override bool Equals(OltRuleAction other)
		{
			return (other != null) && typeof(OltRuleActionAddVlanTag).IsAssignableFrom(other.GetType()) && Equals((OltRuleActionAddVlanTag)other);
		}

		/// <summary>
		/// The bytes written after the base fields always add up to GetSpecificByteLength.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			writer.Write(VlanLayerBitmap);
			if (HasVlanEtherType)
				writer.Write(VlanEtherType);
			if (HasVid)
				writer.Write(Vid);
		}

		/// <summary>
		/// Copies the presence flags along with the values, so the clone writes the same optional
		/// fields.
		/// </summary>
		public OltRuleActionAddVlanTag CloneSpecific()
		{
			OltRuleActionAddVlanTag copy = new OltRuleActionAddVlanTag();

			copy.VlanLayerBitmap = VlanLayerBitmap;
			copy.VlanEtherType = VlanEtherType;
			copy.HasVlanEtherType = HasVlanEtherType;
			copy.Vid = Vid;
			copy.HasVid = HasVid;

			return copy;
		}

		/// <summary>
		/// Example: with both flags set the length is 1 + 2 + 2 = 5; with only the VID absent it is
		/// 3.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int byteLength = 0;

			byteLength += 1;
			if (HasVlanEtherType)
				byteLength += 2;
			if (HasVid)
				byteLength += 2;

			return byteLength;
		}

		/// <summary>
		/// Presence depends only on the bytes left after the bitmap, taken in order. With 4 or more
		/// left, both values are read. With 2 or 3 left, only VlanEtherType is read, so a lone
		/// 16-bit value is always taken as the EtherType and never as the VID. With 0 or 1 left,
		/// neither is read.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				VlanLayerBitmap = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("VlanLayerBitmap");
			}
			try
			{
				// Requires a stream that reports Length and Position and that ends where this
				// action ends.
				hasVlanEtherType = (reader.BaseStream.Length - reader.BaseStream.Position) >= 2;
				if (HasVlanEtherType)
					VlanEtherType = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("VlanEtherType");
			}
			try
			{
				hasVid = (reader.BaseStream.Length - reader.BaseStream.Position) >= 2;
				if (HasVid)
					Vid = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Vid");
			}
			// Whatever remains, such as the single byte left when 3 bytes followed the bitmap, is
			// kept in unparsedBytes instead of being dropped.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion Methods
	}
	class OltRuleActionAddVlanTagDescriptor : StructureDescriptor<OltRuleActionAddVlanTag>
	{
		#region Constructors
		public OltRuleActionAddVlanTagDescriptor()
			: base(
				"OltRuleActionAddVlanTag",
				"OLT Rule Action Add Vlan Tag",
				"OLT rule action for 'AddVlanTag'",
				Categories.Classification,
				(ILengthFieldInfo)null)
		{

		}
		#endregion Constructors
		#region Methods
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new OltRuleActionAddVlanTag_VlanLayerBitmapFieldDescriptor(),
				new OltRuleActionAddVlanTag_VlanEtherTypeFieldDescriptor(),
				new OltRuleActionAddVlanTag_VidFieldDescriptor(),
			};
		}
		#endregion Methods
	}
	class OltRuleActionAddVlanTag_VlanLayerBitmapFieldDescriptor : FieldDescriptor<byte, OltRuleActionAddVlanTag>
	{
		#region Constructors
		public OltRuleActionAddVlanTag_VlanLayerBitmapFieldDescriptor()
			: base(
				"VlanLayerBitmap", // display name
				"Vlan Layer Bitmap", // name
				"VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)")
		{

		}
		#endregion Constructors
		#region Properties
		/// <summary>
		/// Displayed in hex because each bit selects a VLAN layer.
		/// </summary>
		public override FieldDisplayMode DisplayMode
		{
			get { return FieldDisplayMode.Hex; }
		}
		#endregion Properties
		#region Methods
		public override byte GetValue(OltRuleActionAddVlanTag parent)
		{
			return parent.VlanLayerBitmap;
		}
		public override void SetValue(OltRuleActionAddVlanTag parent, byte value)
		{
			parent.VlanLayerBitmap = value;
		}
		#endregion Methods
	}
	class OltRuleActionAddVlanTag_VlanEtherTypeFieldDescriptor : FieldDescriptor<ushort, OltRuleActionAddVlanTag>
	{
		#region Constructors
		public OltRuleActionAddVlanTag_VlanEtherTypeFieldDescriptor()
			: base(
				"VlanEtherType", // display name
				"Vlan Ether Type", // name
				"VLAN EtherType to use (only present if length is 5)")
		{

		}
		#endregion Constructors
		#region Properties
		public override FieldDisplayMode DisplayMode
		{
			get { return FieldDisplayMode.Hex; }
		}

		public override FieldOptions Options
		{
			get { return FieldOptions.UserDefinable; }
		}
		#endregion Properties
		#region Methods
		public override ushort GetValue(OltRuleActionAddVlanTag parent)
		{
			return parent.VlanEtherType;
		}
		public override void SetValue(OltRuleActionAddVlanTag parent, ushort value)
		{
			parent.VlanEtherType = value;
		}
		/// <summary>
		/// Links the framework's presence state to HasVlanEtherType, which decides whether Pack
		/// writes the EtherType.
		/// </summary>
		public override bool GetHasValue(OltRuleActionAddVlanTag parent)
		{
			return parent.HasVlanEtherType;
		}
		public override void SetHasValue(OltRuleActionAddVlanTag parent, bool hasValue)
		{
			parent.HasVlanEtherType = hasValue;
		}
		#endregion Methods
	}
	class OltRuleActionAddVlanTag_VidFieldDescriptor : FieldDescriptor<ushort, OltRuleActionAddVlanTag>
	{
		#region Constructors
		public OltRuleActionAddVlanTag_VidFieldDescriptor()
			: base(
				"Vid", // display name
				"Vid", // name
				"VLAN ID (only present if length is 5)")
		{

		}
		#endregion Constructors
		#region Properties
		public override FieldOptions Options
		{
			get { return FieldOptions.UserDefinable; }
		}
		#endregion Properties
		#region Methods
		public override ushort GetValue(OltRuleActionAddVlanTag parent)
		{
			return parent.Vid;
		}
		public override void SetValue(OltRuleActionAddVlanTag parent, ushort value)
		{
			parent.Vid = value;
		}
		/// <summary>
		/// Links the framework's presence state to HasVid, which decides whether Pack writes the
		/// VID.
		/// </summary>
		public override bool GetHasValue(OltRuleActionAddVlanTag parent)
		{
			return parent.HasVid;
		}
		public override void SetHasValue(OltRuleActionAddVlanTag parent, bool hasValue)
		{
			parent.HasVid = hasValue;
		}
		#endregion Methods
	}
}
