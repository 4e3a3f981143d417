/*
 * Describes the OnuRuleCmd enumeration to the message framework, which carries it as one byte
 * under the Classification category. GetEntries builds a new list of 27 named commands on each
 * call. The values fall into two runs: 0x00 and 0x02 through 0x0e, then 0x10 and 0x12 through
 * 0x1d. Each entry from 0x12 to 0x1d is the forwarding form of the entry exactly 0x10 below it;
 * for example, SetCos is 0x06 and SetCosFwd is 0x16.
 */
using System;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.OltCommunication;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>Descriptor for the OnuRuleCmd</summary>
    internal class OnuRuleCmdDescriptor : EnumDescriptor<OnuRuleCmd, byte>
    {
        /// <summary>
        /// Creates an instance of OnuRuleCmdDescriptor
        /// </summary>
        public OnuRuleCmdDescriptor() :
            base(
                "OnuRuleCmd", 
                "ONU Rule Cmd", 
                "ONU rule commands",
                Categories.Classification,
                false)
        {
        }

        /// <summary>
        /// Gets the entries in this Enum
        /// </summary>
        /// <returns>An IEnumerable of EnumEntryDescriptors with the same type
        /// as the Enum described by this descriptor.</returns>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The declared size of 27 must equal the number of initializers, so adding or removing
            // a command means changing that size too. Values 0x01, 0x0f and 0x11 have no entry, so
            // such a byte has no name in this list. Discard at 0x0e has no counterpart at 0x1e;
            // FwdClrDiscard at 0x10 is the entry described as clearing the discard. Entries are
            // kept in ascending value order, which makes the 0x10 pairing easy to check:
            // SetDestination at 0x02 pairs with SetDestinationFwd at 0x12, and CopyFieldToVid at
            // 0x0d pairs with CopyFieldToVidFwd at 0x1d.
            return new EnumEntryDescriptor<byte>[27]
            {
                new EnumEntryDescriptor<byte>(
                    "FwdUnaffected",
                    "Fwd Unaffected",
                    "Forward Unaffected",
                    (byte)0x00
                ),
                new EnumEntryDescriptor<byte>(
                    "SetDestination",
                    "Set Destination",
                    "Set Destination",
                    (byte)0x02
                ),
                new EnumEntryDescriptor<byte>(
                    "AddVlanTag",
                    "Add Vlan Tag",
                    "Add VLAN Tag",
                    (byte)0x03
                ),
                new EnumEntryDescriptor<byte>(
                    "DelVlanTag",
                    "Del Vlan Tag",
                    "Delete VLAN Tag",
                    (byte)0x04
                ),
                new EnumEntryDescriptor<byte>(
                    "SetVidAddVlanTag",
                    "Set Vid Add Vlan Tag",
                    "Set VID and Add VLAN Tag",
                    (byte)0x05
                ),
                new EnumEntryDescriptor<byte>(
                    "SetCos",
                    "Set Cos",
                    "Set CoS",
                    (byte)0x06
                ),
                new EnumEntryDescriptor<byte>(
                    "DelTagAddTag",
                    "Del Tag Add Tag",
                    "Delete Tag and Add Tag",
                    (byte)0x07
                ),
                new EnumEntryDescriptor<byte>(
                    "DelTagAddTagSetVid",
                    "Del Tag Add Tag Set Vid",
                    "Delete Tag, Add Tag, and Set VID",
                    (byte)0x08
                ),
                new EnumEntryDescriptor<byte>(
                    "ClrAddTag",
                    "Clr Add Tag",
                    "Clear 'Add Tag' Flag",
                    (byte)0x09
                ),
                new EnumEntryDescriptor<byte>(
                    "ClrDelTag",
                    "Clr Del Tag",
                    "Clear 'Delete Tag' Flag",
                    (byte)0x0a
                ),
                new EnumEntryDescriptor<byte>(
                    "ClrDelTagAndAddTag",
                    "Clr Del Tag And Add Tag",
                    "Clear 'Delete Tag' and 'Add Tag' Flags",
                    (byte)0x0b
                ),
                new EnumEntryDescriptor<byte>(
                    "CopyFieldToCos",
                    "Copy Field To Cos",
                    "Copy Field to CoS",
                    (byte)0x0c
                ),
                new EnumEntryDescriptor<byte>(
                    "CopyFieldToVid",
                    "Copy Field To Vid",
                    "Copy Field to VID",
                    (byte)0x0d
                ),
                new EnumEntryDescriptor<byte>(
                    "Discard",
                    "Discard",
                    "Discard",
                    (byte)0x0e
                ),
                new EnumEntryDescriptor<byte>(
                    "FwdClrDiscard",
                    "Fwd Clr Discard",
                    "Forward (Clear 'Discard')",
                    (byte)0x10
                ),
                new EnumEntryDescriptor<byte>(
                    "SetDestinationFwd",
                    "Set Destination Fwd",
                    "Set Destination and Forward",
                    (byte)0x12
                ),
                new EnumEntryDescriptor<byte>(
                    "AddTagFwd",
                    "Add Tag Fwd",
                    "Add Tag and Forward",
                    (byte)0x13
                ),
                new EnumEntryDescriptor<byte>(
                    "DelTagFwd",
                    "Del Tag Fwd",
                    "Delete Tag and Forward",
                    (byte)0x14
                ),
                new EnumEntryDescriptor<byte>(
                    "SetVidAddTagFwd",
                    "Set Vid Add Tag Fwd",
                    "Set VID, Add Tag and Forward",
                    (byte)0x15
                ),
                new EnumEntryDescriptor<byte>(
                    "SetCosFwd",
                    "Set Cos Fwd",
                    "Set CoS and Forward",
                    (byte)0x16
                ),
                new EnumEntryDescriptor<byte>(
                    "DelTagAddTagReplaceTagFwd",
                    "Del Tag Add Tag Replace Tag Fwd",
                    "Delete Tag, Add Tag, and Forward",
                    (byte)0x17
                ),
                new EnumEntryDescriptor<byte>(
                    "DelTagAddTagSetVidFwd",
                    "Del Tag Add Tag Set Vid Fwd",
                    "Delete Tag, Add Tag, Set VID and Forward",
                    (byte)0x18
                ),
                new EnumEntryDescriptor<byte>(
                    "ClrAddTagFwd",
                    "Clr Add Tag Fwd",
                    "Clear 'Add Tag' Flag and Forward",
                    (byte)0x19
                ),
                new EnumEntryDescriptor<byte>(
                    "ClrDelTagFwd",
                    "Clr Del Tag Fwd",
                    "Clear 'Delete Tag' Flag and Forward",
                    (byte)0x1a
                ),
                new EnumEntryDescriptor<byte>(
                    "ClrDelTagAndAddTagFwd",
                    "Clr Del Tag And Add Tag Fwd",
                    "Clear 'Delete Tag' and 'Add Tag' Flags and Forward",
                    (byte)0x1b
                ),
                new EnumEntryDescriptor<byte>(
                    "CopyFieldToCosFwd",
                    "Copy Field To Cos Fwd",
                    "Copy Field to CoS and Forward",
                    (byte)0x1c
                ),
                new EnumEntryDescriptor<byte>(
                    "CopyFieldToVidFwd",
                    "Copy Field To Vid Fwd",
                    "Copy Field to VID and Forward",
                    (byte)0x1d
                ),
            };
        }

    }
}
