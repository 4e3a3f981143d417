/*
 * Defines the ClearAddVlan rule action and the descriptors that present it, and the DeleteVlanTag
 * action's bitmap field, to the message framework. OltRuleActionClearAddVlan fixes its action to
 * ClearAddVlan and, when packing, writes a one-byte VLAN layer bitmap after the base content. When
 * unpacking, it reads that byte and then keeps every remaining byte of the stream in
 * unparsedBytes. The field descriptors read and write the bitmap through the action's property, so
 * edits made that way raise the same change notification.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OltRuleActionDeleteVlanTagDescriptor : StructureDescriptor<OltRuleActionDeleteVlanTag>
	{
		public OltRuleActionDeleteVlanTagDescriptor()
			: base("OltRuleActionDeleteVlanTag",
				"OLT Rule Action Delete Vlan Tag",
				"OLT rule action for 'DeleteVlanTag'",
				Categories.Classification) {  }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new OltRuleActionDeleteVlanTag_VlanLayerBitmapFieldDescriptor(),
			};
		}
	}

	internal class OltRuleActionDeleteVlanTag_VlanLayerBitmapFieldDescriptor : FieldDescriptor<byte, OltRuleActionDeleteVlanTag>
	{
		public OltRuleActionDeleteVlanTag_VlanLayerBitmapFieldDescriptor()
			: base("VlanLayerBitmap",
				"Vlan Layer Bitmap",
				"VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)")	{  }

		/// <summary>
		/// Shows the bitmap in hexadecimal, for example 0x05 for bits 0 and 2.
		/// </summary>
		public override FieldDisplayMode DisplayMode
		{
			get { return FieldDisplayMode.Hex; }
		}

		public override byte GetValue(OltRuleActionDeleteVlanTag parent)
		{
			return parent.VlanLayerBitmap;
		}

		public override void SetValue(OltRuleActionDeleteVlanTag parent, byte value)
		{
			parent.VlanLayerBitmap = value;
		}
	}





	/// <summary>
	/// OLT Rule Action Clear Add Vlan
	/// Ownership ID 0 / Structure ID 470
	/// </summary>
	public class OltRuleActionClearAddVlan : OltRuleAction, IEquatable<OltRuleActionClearAddVlan>
	{
		private byte vlanLayerBitmap = 0;



		#region Constructors

		/// <summary>
		/// ClearAddVlan is stored through base.Action because the overriding Action setter only
		/// checks the value and never saves it.
		/// </summary>
		public OltRuleActionClearAddVlan()
			: base()
		{
			// the default of this field has a specific value
			base.Action = OltRuleCmd.ClearAddVlan;
		}

		public OltRuleActionClearAddVlan(byte vlanLayerBitmap)
			: this()
		{
			VlanLayerBitmap = vlanLayerBitmap;
		}

		#endregion

		#region Parameters

		/// <summary>
		/// VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)
		/// </summary>
		public byte VlanLayerBitmap
		{
			get { return vlanLayerBitmap; }
			set
			{
				// An equal value returns early with no PropertyChanged; any byte is accepted, for
				// example 0x03 selects the outermost and next-to-outermost layers.
				if (value == VlanLayerBitmap)
					return;

				vlanLayerBitmap = value;
				OnPropertyChanged(new PropertyChangedEventArgs("VlanLayerBitmap"));
			}
		}


		public override OltRuleCmd Action
		{
			get
			{
				return base.Action;
			}
			set
			{
				// Setting ClearAddVlan again does nothing; any other command throws, so the action
				// always matches the class.
				if (value != OltRuleCmd.ClearAddVlan)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from ClearAddVlan");
			}
		}



		#endregion

		#region Equality Services

		public bool Equals(OltRuleActionClearAddVlan other)
		{
			if (((object)other) == null)
				return false;

			if (!base.Equals(other)) return false;

			return VlanLayerBitmap.Equals(other.VlanLayerBitmap);
		}


		public override bool Equals(OltRuleAction other)
		{
			// Checking the type before the cast makes a different action subtype compare unequal
			// rather than throw.
			return (((object)other) != null) &&
				typeof(OltRuleActionClearAddVlan).IsAssignableFrom(other.GetType()) &&
				Equals((OltRuleActionClearAddVlan)other);
		}

		#endregion

		#region Packing Methods


		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// This is the single byte after the base content, the same one byte that
			// GetSpecificByteLength counts.
			writer.Write(VlanLayerBitmap);
		}



		#endregion

		#region IClonable

		public OltRuleActionClearAddVlan CloneSpecific()
		{
			OltRuleActionClearAddVlan ret = new OltRuleActionClearAddVlan();

			// Only the bitmap is copied: the action comes from the constructor, and unparsedBytes
			// from an earlier Unpack are not carried into the copy.
			ret.VlanLayerBitmap = VlanLayerBitmap;

			return ret;
		}

		#endregion




		protected override int GetSpecificByteLength()
		{
			int length = 0;

			length++;

			return length;
		}

		/// <summary>
		/// Reads the stream to its end: after the bitmap, Length minus Position bytes are kept, so
		/// a 12-byte stream at position 9 after the bitmap keeps 3 bytes, and one with nothing left
		/// gives an empty unparsedBytes.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try {
				// A read past the end of the stream, or any other failure here, is reported as a
				// MessageUnpackException naming VlanLayerBitmap.
				VlanLayerBitmap = reader.ReadByte();
			}
			catch (Exception) { throw new MessageUnpackException("VlanLayerBitmap"); }

			// keep any remaining bytes
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		/// <summary>
		/// Creates a new OltRuleActionClearAddVlan object that is a copy of the
		/// current instance.
		/// </summary>
		/// <returns>A new OltRuleActionClearAddVlan that is a copy of this instance.</returns>
		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class OltRuleActionClearAddVlanDescriptor : StructureDescriptor<OltRuleActionClearAddVlan>
	{
		public OltRuleActionClearAddVlanDescriptor()
			: base("OltRuleActionClearAddVlan",
				"OLT Rule Action Clear Add Vlan",
				"OLT rule action for 'ClearAddVlan'",
				Categories.Classification) {  }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new OltRuleActionClearAddVlan_VlanLayerBitmapFieldDescriptor(),
			};
		}
	}

	internal class OltRuleActionClearAddVlan_VlanLayerBitmapFieldDescriptor : FieldDescriptor<byte, OltRuleActionClearAddVlan>
	{
		public OltRuleActionClearAddVlan_VlanLayerBitmapFieldDescriptor()
			: base("VlanLayerBitmap",
				"Vlan Layer Bitmap",
				"VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)")	{  }

		public override byte GetValue(OltRuleActionClearAddVlan parent)
		{
			return parent.VlanLayerBitmap;
		}

		public override void SetValue(OltRuleActionClearAddVlan parent, byte value)
		{
			parent.VlanLayerBitmap = value;
		}
	}






}
