/*
 * Provides one accessor class for each of the five OnuPortVlanSingle fields. Every class reads and
 * writes through the matching public property, so change notification and null checks on the tags
 * still apply. Each class passes a name and two display strings to FieldDescriptor.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OnuPortVlanSingle_IngressVlanFieldDescriptor : FieldDescriptor<VlanTag, OnuPortVlanSingle>
    {
        public OnuPortVlanSingle_IngressVlanFieldDescriptor()
            : base("IngressVlan", "Ingress Vlan", "Ingress VLAN tag")
        {
        }

        public override VlanTag GetValue(OnuPortVlanSingle parent)
        {
            return parent.IngressVlan;
        }

        /// <summary>
        /// A null tag throws ArgumentNullException in the property setter.
        /// </summary>
        public override void SetValue(OnuPortVlanSingle parent, VlanTag value)
        {
            parent.IngressVlan = value;
        }
    }

    internal sealed class OnuPortVlanSingle_TranslatedVlanFieldDescriptor : FieldDescriptor<VlanTag, OnuPortVlanSingle>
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
            // This assignment is also null-checked by the property.
            parent.TranslatedVlan = value;
        }
    }

    internal sealed class OnuPortVlanSingle_IngressModFieldDescriptor : FieldDescriptor<OnuPortVlanMod, OnuPortVlanSingle>
    {
        public OnuPortVlanSingle_IngressModFieldDescriptor()
            : base("IngressMod", "Ingress Mod", "Ingress tag modification")
        {
        }

        public override OnuPortVlanMod GetValue(OnuPortVlanSingle parent)
        {
            return parent.IngressMod;
        }

        /// <summary>
        /// Any enum value is accepted here without a range check.
        /// </summary>
        public override void SetValue(OnuPortVlanSingle parent, OnuPortVlanMod value)
        {
            parent.IngressMod = value;
        }
    }

    internal sealed class OnuPortVlanSingle_EgressModFieldDescriptor : FieldDescriptor<OnuPortVlanMod, OnuPortVlanSingle>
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
            // The assignment raises PropertyChanged only when the value differs from the current
            // one.
            parent.EgressMod = value;
        }
    }

    /// <summary>
    /// The reserved byte stays writable through this descriptor, and its value is packed as set.
    /// </summary>
    internal sealed class OnuPortVlanSingle_ReservedFieldDescriptor : FieldDescriptor<byte, OnuPortVlanSingle>
    {
        public OnuPortVlanSingle_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved -- do not use")
        {
        }

        public override byte GetValue(OnuPortVlanSingle parent)
        {
            return parent.Reserved;
        }

        public override void SetValue(OnuPortVlanSingle parent, byte value)
        {
            parent.Reserved = value;
        }
    }
}
