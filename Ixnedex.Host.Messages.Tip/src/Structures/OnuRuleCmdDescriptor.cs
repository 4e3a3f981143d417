/*
 * Describes the OnuRuleCmd enumeration for the message framework: its names, its Classification
 * category and the byte values it may take. GetEntries yields one descriptor per command, each
 * with a short name, a display name, a description and the raw byte. Flags is false, so each value
 * stands alone and is not combined bitwise with others. OnuRuleEntry packs its Action as a single
 * byte and unpacks it by casting that byte back, so these numbers are the values carried in a
 * packed rule.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// OnuRuleCmdDescriptor.
    /// ONU rule commands
    /// </summary>
    internal sealed class OnuRuleCmdDescriptor : EnumDescriptor<OnuRuleCmd, byte>
    {

        #region Properties

        /// <summary>
        /// Short name.
        /// </summary>
        public override string ShortName { get { return "OnuRuleCmd"; } }

        /// <summary>
        /// Long name.
        /// </summary>
        public override string LongName { get { return "ONU Rule Cmd"; } }

        /// <summary>
        /// Description.
        /// </summary>
        public override string Description { get { return @"ONU rule commands"; } }

        /// <summary>
        /// Category.
        /// </summary>
        public override ICategory Category { get { return Categories.Classification; } }

        /// <summary>
        /// Are the entries flags?
        /// </summary>
        public override bool Flags { get { return false; } }

        #endregion

        #region Methods

        /// <summary>
        /// Returns collection of EnumEntryDescriptor objects associated with this descriptor.
        /// </summary>
        /// <returns>Collection of EnumEntryDescriptor objects</returns>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Value 0 is also the action a new OnuRuleEntry starts with, so an entry whose action
            // is never set packs this byte.
            yield return new EnumEntryDescriptor<byte>("FwdUnaffected","Fwd Unaffected","Forward Unaffected",(byte)0);
            // Entries are yielded in ascending value order, and 1 has no entry, so the list jumps
            // from 0 to 2.
            yield return new EnumEntryDescriptor<byte>("SetDestination","Set Destination","Set Destination",(byte)2);
            yield return new EnumEntryDescriptor<byte>("AddVlanTag","Add Vlan Tag","Add VLAN Tag",(byte)3);
            yield return new EnumEntryDescriptor<byte>("DelVlanTag","Del Vlan Tag","Delete VLAN Tag",(byte)4);
            yield return new EnumEntryDescriptor<byte>("SetVidAddVlanTag","Set Vid Add Vlan Tag","Set VID and Add VLAN Tag",(byte)5);
            yield return new EnumEntryDescriptor<byte>("SetCos","Set Cos","Set CoS",(byte)6);
            yield return new EnumEntryDescriptor<byte>("DelTagAddTag","Del Tag Add Tag","Delete Tag and Add Tag",(byte)7);
            yield return new EnumEntryDescriptor<byte>("DelTagAddTagSetVid","Del Tag Add Tag Set Vid","Delete Tag, Add Tag, and Set VID",(byte)8);
            yield return new EnumEntryDescriptor<byte>("ClrAddTag","Clr Add Tag","Clear 'Add Tag' Flag",(byte)9);
            yield return new EnumEntryDescriptor<byte>("ClrDelTag","Clr Del Tag","Clear 'Delete Tag' Flag",(byte)10);
            yield return new EnumEntryDescriptor<byte>("ClrDelTagAndAddTag","Clr Del Tag And Add Tag","Clear 'Delete Tag' and 'Add Tag' Flags",(byte)11);
            yield return new EnumEntryDescriptor<byte>("CopyFieldToCos","Copy Field To Cos","Copy Field to CoS",(byte)12);
            yield return new EnumEntryDescriptor<byte>("CopyFieldToVid","Copy Field To Vid","Copy Field to VID",(byte)13);
            // Discard at 14 has no entry at 14 + 16 = 30; the next entry is at 16, and 15 has no
            // entry.
            yield return new EnumEntryDescriptor<byte>("Discard","Discard","Discard",(byte)14);
            yield return new EnumEntryDescriptor<byte>("FwdClrDiscard","Fwd Clr Discard","Forward (Clear 'Discard')",(byte)16);
            // From here on, each entry's value is that of an entry from 2 to 13 plus 16. For
            // example, SetDestination 2 + 16 = 18 and CopyFieldToVid 13 + 16 = 29. Like 1, the
            // value 17 has no entry.
            yield return new EnumEntryDescriptor<byte>("SetDestinationFwd","Set Destination Fwd","Set Destination and Forward",(byte)18);
            yield return new EnumEntryDescriptor<byte>("AddTagFwd","Add Tag Fwd","Add Tag and Forward",(byte)19);
            yield return new EnumEntryDescriptor<byte>("DelTagFwd","Del Tag Fwd","Delete Tag and Forward",(byte)20);
            yield return new EnumEntryDescriptor<byte>("SetVidAddTagFwd","Set Vid Add Tag Fwd","Set VID, Add Tag and Forward",(byte)21);
            yield return new EnumEntryDescriptor<byte>("SetCosFwd","Set Cos Fwd","Set CoS and Forward",(byte)22);
            yield return new EnumEntryDescriptor<byte>("DelTagAddTagReplaceTagFwd","Del Tag Add Tag Replace Tag Fwd","Delete Tag, Add Tag, and Forward",(byte)23);
            yield return new EnumEntryDescriptor<byte>("DelTagAddTagSetVidFwd","Del Tag Add Tag Set Vid Fwd","Delete Tag, Add Tag, Set VID and Forward",(byte)24);
            yield return new EnumEntryDescriptor<byte>("ClrAddTagFwd","Clr Add Tag Fwd","Clear 'Add Tag' Flag and Forward",(byte)25);
            yield return new EnumEntryDescriptor<byte>("ClrDelTagFwd","Clr Del Tag Fwd","Clear 'Delete Tag' Flag and Forward",(byte)26);
            yield return new EnumEntryDescriptor<byte>("ClrDelTagAndAddTagFwd","Clr Del Tag And Add Tag Fwd","Clear 'Delete Tag' and 'Add Tag' Flags and Forward",(byte)27);
            yield return new EnumEntryDescriptor<byte>("CopyFieldToCosFwd","Copy Field To Cos Fwd","Copy Field to CoS and Forward",(byte)28);
            // 29 is the highest value listed and fits in the single byte that OnuRuleEntry.Pack
            // writes for the action.
            yield return new EnumEntryDescriptor<byte>("CopyFieldToVidFwd","Copy Field To Vid Fwd","Copy Field to VID and Forward",(byte)29);
        }

        #endregion

    }
}
