/*
 * Describes the byte-backed OnuPortVlanMod enumeration as five mutually exclusive VLAN tag
 * handling modes for switch provisioning.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OnuPortVlanModDescriptor : EnumDescriptor<OnuPortVlanMod, byte>
    {

        #region IDescriptor Members

        public override string ShortName
        {
            get { return "OnuPortVlanMod"; }
        }

        public override string LongName
        {
            get { return "ONU Port Vlan Mod"; }
        }

        public override string Description
        {
            get { return "Port VLAN modification modes"; }
        }

        #endregion

        #region IHasAttributes Members

        public override ICategory Category
        {
            get { return Categories.SwitchProvisioning; }
        }

        #endregion

        #region EnumDescriptor

        /// <summary>
        /// False means a value selects exactly one entry instead of combining bits. For example,
        /// 0x3 is ReplaceVlan, not AddVlan together with RemoveVlan.
        /// </summary>
        public override bool Flags
        {
            get { return false; }
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Entries run from 0x0 to 0x4 in value order. Each gives the short name, the display
            // name, the description, then the byte value.
            List<EnumEntryDescriptor<byte>> entries = new List<EnumEntryDescriptor<byte>>();

            entries.Add(new EnumEntryDescriptor<byte>
                ("PassUnmodified",
                "Pass Unmodified",
                "Pass unmodified",
                0x0));

            // This mode acts only on untagged frames, whereas StackVlan adds a tag even when tags
            // are already present.
            entries.Add(new EnumEntryDescriptor<byte>
                ("AddVlan",
                "Add Vlan",
                "Add VLAN Tag (only if frame is untagged)",
                0x1));

            entries.Add(new EnumEntryDescriptor<byte>
                ("RemoveVlan",
                "Remove Vlan",
                "Remove VLAN Tag (outermost tag, if any)",
                0x2));

            entries.Add(new EnumEntryDescriptor<byte>
                ("ReplaceVlan",
                "Replace Vlan",
                "Replace (outermost) VLAN Tag",
                0x3));

            entries.Add(new EnumEntryDescriptor<byte>
                ("StackVlan",
                "Stack Vlan",
                "Stack VLAN Tag (add a tag in addition to existing tags)",
                0x4));

            return entries.AsReadOnly();
        }

        #endregion
    }
}
