using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Ixnedex.ApplicationFramework.Code.CodeGenerators.Host.MessageFramework.TCustomTypeDescriptorGenerator", "3.2.8.1")]
    internal class OnuOneIgmpVlanDescriptor : StructureDescriptor<OnuOneIgmpVlan>
    { 
        public OnuOneIgmpVlanDescriptor() 
            : base("OnuOneIgmpVlan","ONU One IGMP Vlan","ONU IGMP VLAN info (per VLAN)",Categories.Igmp,null)
        {

        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
			return new IFieldDescriptor[] {
				new OnuOneIgmpVlan_NetVidFieldDescriptor(),
				new OnuOneIgmpVlan_EponVidFieldDescriptor(),
				new OnuOneIgmpVlan_MaxGroupsFieldDescriptor()
			};
        }
    }
    internal class OnuOneIgmpVlan_NetVidFieldDescriptor : FieldDescriptor<UInt16, OnuOneIgmpVlan> {
        public OnuOneIgmpVlan_NetVidFieldDescriptor()
            : base("NetVid", "Net Vid", "Network VID") { }
        public override UInt16 GetValue(OnuOneIgmpVlan parent) { return parent.NetVid; }
		public override void SetValue(OnuOneIgmpVlan parent, UInt16 value) { parent.NetVid = value; }
        
    }

    internal class OnuOneIgmpVlan_EponVidFieldDescriptor : FieldDescriptor<UInt16, OnuOneIgmpVlan> {
        public OnuOneIgmpVlan_EponVidFieldDescriptor()
            : base("EponVid", "EPON Vid", "EPON VID") { }
        public override UInt16 GetValue(OnuOneIgmpVlan parent) { return parent.EponVid; }
		public override void SetValue(OnuOneIgmpVlan parent, UInt16 value) { parent.EponVid = value; }
        
    }

    internal class OnuOneIgmpVlan_MaxGroupsFieldDescriptor : FieldDescriptor<Byte, OnuOneIgmpVlan> {
        public OnuOneIgmpVlan_MaxGroupsFieldDescriptor()
            : base("MaxGroups", "Max Groups", "Maximum allowed number of groups") { }
        public override Byte GetValue(OnuOneIgmpVlan parent) { return parent.MaxGroups; }
		public override void SetValue(OnuOneIgmpVlan parent, Byte value) { parent.MaxGroups = value; }
        
    }
}
