/*
 * Byte-wide rule command codes. Each Fwd-suffixed code from 0x12 to 0x1D equals its base command
 * with bit 0x10 set, e.g. AddVlanTag 0x03 | 0x10 = AddTagFwd 0x13; 0x01, 0x0F and 0x11 have no
 * member.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OnuRuleCmd : byte
    {
        FwdUnaffected = 0,
        SetDestination = 0x02,
        AddVlanTag = 0x03,
        DelVlanTag = 0x04,
        SetVidAddVlanTag = 0x05,
        SetCos = 0x06,
        DelTagAddTag = 0x07,
        DelTagAddTagSetVid = 0x08,
        ClrAddTag = 0x09,
        ClrDelTag = 0x0a,
        ClrDelTagAndAddTag = 0x0b,
        CopyFieldToCos = 0x0c,
        CopyFieldToVid = 0x0d,
        /// <summary>
        /// Discard 0x0E has no Fwd counterpart at 0x1E.
        /// </summary>
        Discard = 0x0e,
        FwdClrDiscard = 0x10,
        SetDestinationFwd = 0x12,
        AddTagFwd = 0x13,
        DelTagFwd = 0x14,
        SetVidAddTagFwd = 0x15,
        SetCosFwd = 0x16,
        DelTagAddTagReplaceTagFwd = 0x17,
        DelTagAddTagSetVidFwd = 0x18,
        ClrAddTagFwd = 0x19,
        ClrDelTagFwd = 0x1a,
        ClrDelTagAndAddTagFwd = 0x1b,
        CopyFieldToCosFwd = 0x1c,
        CopyFieldToVidFwd = 0x1d,
    }
}
