/*
 * Registers TelbezoOnuPortVlanTranslation with the message framework under the Telbezo category
 * and lists its four field descriptors. GetFields returns them in the same order Pack writes the
 * fields. Each descriptor forwards reads and writes to the matching property. Framework writes
 * therefore go through the property setters, keeping their change notification and their rejection
 * of null tags.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class TelbezoOnuPortVlanTranslationDescriptor : StructureDescriptor<TelbezoOnuPortVlanTranslation>
    {
        /// <summary>
        /// The last base argument is null; the other three give the internal name, display name and
        /// description of the structure.
        /// </summary>
        public TelbezoOnuPortVlanTranslationDescriptor() :
            base(
                "TelbezoOnuPortVlanTranslation",
                "Telbezo ONU Port Vlan Translation",
                "A single VLAN tag translation",
                Categories.Telbezo,
                null)
        {
        }

        /// <summary>
        /// Builds new descriptor instances on every call. The order old type, old tag, new type,
        /// new tag mirrors the binary layout.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            var ret = new IFieldDescriptor[] {
                new TelbezoOnuPortVlanTranslation_VlanEtherTypeOldFieldDescriptor(),
                new TelbezoOnuPortVlanTranslation_VlanTagOldFieldDescriptor(),
                new TelbezoOnuPortVlanTranslation_VlanEtherTypeNewFieldDescriptor(),
                new TelbezoOnuPortVlanTranslation_VlanTagNewFieldDescriptor(),
            };
            return ret;
        }
    }

    /// <summary>
    /// Plain UInt16 passthrough. Setting the current value raises no PropertyChanged because the
    /// property setter returns early.
    /// </summary>
    internal class TelbezoOnuPortVlanTranslation_VlanEtherTypeOldFieldDescriptor : FieldDescriptor<UInt16, TelbezoOnuPortVlanTranslation>
    {
        public TelbezoOnuPortVlanTranslation_VlanEtherTypeOldFieldDescriptor() :
            base(
                "VlanEtherTypeOld",
                "Vlan Ether Type Old",
                "Old VLAN EtherType")
        {
        }

        public override UInt16 GetValue(TelbezoOnuPortVlanTranslation parent)
        {
            return parent.VlanEtherTypeOld;
        }

        /// <summary>
        /// Any UInt16 is accepted; nothing here checks for particular EtherType values.
        /// </summary>
        public override void SetValue(TelbezoOnuPortVlanTranslation parent, UInt16 value)
        {
            parent.VlanEtherTypeOld = value;
        }
    }

    /// <summary>
    /// Returns the live VlanTag object, so changes made to it through the returned reference affect
    /// the structure directly.
    /// </summary>
    internal class TelbezoOnuPortVlanTranslation_VlanTagOldFieldDescriptor : FieldDescriptor<Utilities.VlanTag, TelbezoOnuPortVlanTranslation>
    {
        public TelbezoOnuPortVlanTranslation_VlanTagOldFieldDescriptor() :
            base(
                "VlanTagOld",
                "Vlan Tag Old",
                "Old VLAN tag")
        {
        }

        public override Utilities.VlanTag GetValue(TelbezoOnuPortVlanTranslation parent)
        {
            return parent.VlanTagOld;
        }

        /// <summary>
        /// Setting null throws ArgumentNullException from the property setter, not from this
        /// descriptor.
        /// </summary>
        public override void SetValue(TelbezoOnuPortVlanTranslation parent, Utilities.VlanTag value)
        {
            parent.VlanTagOld = value;
        }
    }

    /// <summary>
    /// Mirrors the old-EtherType descriptor, but for the translated value.
    /// </summary>
    internal class TelbezoOnuPortVlanTranslation_VlanEtherTypeNewFieldDescriptor : FieldDescriptor<UInt16, TelbezoOnuPortVlanTranslation>
    {
        public TelbezoOnuPortVlanTranslation_VlanEtherTypeNewFieldDescriptor() :
            base(
                "VlanEtherTypeNew",
                "Vlan Ether Type New",
                "New VLAN EtherType")
        {
        }

        public override UInt16 GetValue(TelbezoOnuPortVlanTranslation parent)
        {
            return parent.VlanEtherTypeNew;
        }

        /// <summary>
        /// Writes through the property, so a real change raises PropertyChanged on the structure.
        /// </summary>
        public override void SetValue(TelbezoOnuPortVlanTranslation parent, UInt16 value)
        {
            parent.VlanEtherTypeNew = value;
        }
    }

    /// <summary>
    /// Like the old-tag descriptor, it exposes the live tag object, and a null write throws in the
    /// property.
    /// </summary>
    internal class TelbezoOnuPortVlanTranslation_VlanTagNewFieldDescriptor : FieldDescriptor<Utilities.VlanTag, TelbezoOnuPortVlanTranslation>
    {
        public TelbezoOnuPortVlanTranslation_VlanTagNewFieldDescriptor() :
            base(
                "VlanTagNew",
                "Vlan Tag New",
                "New VLAN tag")
        {
        }

        public override Utilities.VlanTag GetValue(TelbezoOnuPortVlanTranslation parent)
        {
            return parent.VlanTagNew;
        }

        public override void SetValue(TelbezoOnuPortVlanTranslation parent, Utilities.VlanTag value)
        {
            parent.VlanTagNew = value;
        }
    }
}
