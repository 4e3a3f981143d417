/*
 * Describes TelbezoOnuPortVlanSpecialTransparent to the message framework under the Telbezo
 * category, exposing its VLAN EtherType and default VLAN tag as editable fields. Each field
 * descriptor reads and writes through the structure's own property, so generic edits go through
 * that structure's getters and setters.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class TelbezoOnuPortVlanSpecialTransparentDescriptor : StructureDescriptor<TelbezoOnuPortVlanSpecialTransparent>
    {
        public TelbezoOnuPortVlanSpecialTransparentDescriptor() : 
                base("TelbezoOnuPortVlanSpecialTransparent", "Telbezo ONU Port Vlan Special Transparent", "Parameters for special transparent port VLAN mode", Categories.Telbezo, null)
        {
        }
            
        public override IEnumerable<IFieldDescriptor> GetFields() 
        {
            // Builds new descriptor instances on each call, with VlanEtherType listed before
            // DefaultTag.
            return new IFieldDescriptor[] {
				new TelbezoOnuPortVlanSpecialTransparent_VlanEtherTypeFieldDescriptor(),
				new TelbezoOnuPortVlanSpecialTransparent_DefaultTagFieldDescriptor()
			};
        }
    }
	internal class TelbezoOnuPortVlanSpecialTransparent_VlanEtherTypeFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuPortVlanSpecialTransparent>
	{
		public TelbezoOnuPortVlanSpecialTransparent_VlanEtherTypeFieldDescriptor()
			: base("VlanEtherType", "VlanEtherType", "VLAN EtherType")
        {
		}
		
		/// <summary>
		/// Returns the ushort as the property holds it; this descriptor makes no range check.
		/// </summary>
		public override ushort GetValue(TelbezoOnuPortVlanSpecialTransparent parent) 
        {
			return parent.VlanEtherType;
		}
		
		public override void SetValue(TelbezoOnuPortVlanSpecialTransparent parent, ushort value) 
        {
			parent.VlanEtherType = value;
		}
	}
	internal class TelbezoOnuPortVlanSpecialTransparent_DefaultTagFieldDescriptor : FieldDescriptor<VlanTag, TelbezoOnuPortVlanSpecialTransparent>
	{
		public TelbezoOnuPortVlanSpecialTransparent_DefaultTagFieldDescriptor()
			: base("DefaultTag", "Default Tag", "Default VLAN tag")
        {
		}
		
		public override VlanTag GetValue(TelbezoOnuPortVlanSpecialTransparent parent) 
        {
			return parent.DefaultTag;
		}
		
		public override void SetValue(TelbezoOnuPortVlanSpecialTransparent parent, VlanTag value) 
        {
			// Assigns the VlanTag as given; this descriptor makes no copy and no null check.
			parent.DefaultTag = value;
		}
	}
}
