/*
 * Describes the OnuPortVlanSingle structure to the message framework. One structure descriptor
 * gives it a name, a display name and a category, and lists one field descriptor per property.
 * Each field descriptor reads and writes its property through the structure's public accessors.
 * Any validation and change notification in those setters therefore also applies to edits made
 * through the descriptors.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	class OnuPortVlanSingleDescriptor
	: StructureDescriptor<OnuPortVlanSingle>
	{
		public OnuPortVlanSingleDescriptor()
		: base("OnuPortVlanSingle", "ONU Port Vlan Single", "Single port VLAN information", Categories.SwitchProvisioning, null)
		{
		}
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Fields are listed in the same order that OnuPortVlanSingle.Pack writes them, and
			// every call builds a new array of new descriptors.
			return new IFieldDescriptor[]
			{
				new OnuPortVlanSingle_IngressVlanFieldDescriptor(), 
				new OnuPortVlanSingle_TranslatedVlanFieldDescriptor(), 
				new OnuPortVlanSingle_IngressModFieldDescriptor(), 
				new OnuPortVlanSingle_EgressModFieldDescriptor(), 
				new OnuPortVlanSingle_ReservedFieldDescriptor(), 
			};
		}
	}
	class OnuPortVlanSingle_IngressVlanFieldDescriptor
	: FieldDescriptor<VlanTag, OnuPortVlanSingle>
	{
		public OnuPortVlanSingle_IngressVlanFieldDescriptor()
		: base("IngressVlan", "Ingress Vlan", "Ingress VLAN tag")
		{
		}
		public override VlanTag GetValue(OnuPortVlanSingle parent)
		{
			return parent.IngressVlan;
		}
		public override void SetValue(OnuPortVlanSingle parent, VlanTag value)
		{
			// Goes through the property setter, so a null tag throws ArgumentNullException, and an
			// equal tag leaves the object unchanged with no notification.
			parent.IngressVlan = value;
		}
	}
	class OnuPortVlanSingle_TranslatedVlanFieldDescriptor
	: FieldDescriptor<VlanTag, OnuPortVlanSingle>
	{
		public OnuPortVlanSingle_TranslatedVlanFieldDescriptor()
		: base("TranslatedVlan", "Translated Vlan", "Translated VLAN tag")
		{
		}
		public override VlanTag GetValue(OnuPortVlanSingle parent)
		{
			return parent.TranslatedVlan;
		}
		public override void SetValue(OnuPortVlanSingle parent, VlanTag value)
		{
			parent.TranslatedVlan = value;
		}
	}
	class OnuPortVlanSingle_IngressModFieldDescriptor
	: FieldDescriptor<OnuPortVlanMod, OnuPortVlanSingle>
	{
		public OnuPortVlanSingle_IngressModFieldDescriptor()
		: base("IngressMod", "Ingress Mod", "Ingress tag modification")
		{
		}
		public override OnuPortVlanMod GetValue(OnuPortVlanSingle parent)
		{
			return parent.IngressMod;
		}
		public override void SetValue(OnuPortVlanSingle parent, OnuPortVlanMod value)
		{
			// Any OnuPortVlanMod value, named or not, is stored as given; the setter checks only
			// whether it changed.
			parent.IngressMod = value;
		}
	}
	class OnuPortVlanSingle_EgressModFieldDescriptor
	: FieldDescriptor<OnuPortVlanMod, OnuPortVlanSingle>
	{
		public OnuPortVlanSingle_EgressModFieldDescriptor()
		: base("EgressMod", "Egress Mod", "Egress tag modification")
		{
		}
		public override OnuPortVlanMod GetValue(OnuPortVlanSingle parent)
		{
			return parent.EgressMod;
		}
		public override void SetValue(OnuPortVlanSingle parent, OnuPortVlanMod value)
		{
			parent.EgressMod = value;
		}
	}
	class OnuPortVlanSingle_ReservedFieldDescriptor
	: FieldDescriptor<Byte, OnuPortVlanSingle>
	{
		public OnuPortVlanSingle_ReservedFieldDescriptor()
		: base("Reserved", "Reserved", "Reserved -- do not use")
		{
		}
		public override Byte GetValue(OnuPortVlanSingle parent)
		{
			return parent.Reserved;
		}
		public override void SetValue(OnuPortVlanSingle parent, Byte value)
		{
			// This field is writable like the others even though its description says not to use
			// it; its value is packed as the last byte.
			parent.Reserved = value;
		}
	}
}
