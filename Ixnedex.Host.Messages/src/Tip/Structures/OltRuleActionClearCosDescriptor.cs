/*
 * Describes OltRuleActionClearCos to the framework as a structure with a single field,
 * VlanLayerBitmap, shown in hex. Per its description, bit 0 selects the outermost VLAN and bit 1
 * the next one, so 0x03 covers the two outermost layers.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OltRuleActionClearCos_VlanLayerBitmapFieldDescriptor : FieldDescriptor<byte, OltRuleActionClearCos>
	{
		public OltRuleActionClearCos_VlanLayerBitmapFieldDescriptor() : base("VlanLayerBitmap", "Vlan Layer Bitmap", "VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)") { }
		public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }
		public override byte GetValue(OltRuleActionClearCos parent) { return parent.VlanLayerBitmap; }
		public override void SetValue(OltRuleActionClearCos parent, byte value) { parent.VlanLayerBitmap = value; }
	}
	


	internal class OltRuleActionClearCosDescriptor : StructureDescriptor<OltRuleActionClearCos>
	{
		public OltRuleActionClearCosDescriptor() : base("OltRuleActionClearCos", "OLT Rule Action Clear Cos", "OLT rule action for 'ClearCos'", Categories.Classification, null) { }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// The only field yielded. A new descriptor is created on each enumeration.
			yield return new OltRuleActionClearCos_VlanLayerBitmapFieldDescriptor();
		}
	}
}
