namespace VelvaLin.Classification;

using System;

/// <summary>
/// ONU rule commands
/// </summary>
[CommentAttribute("ONU rule commands")]
public enum TkOnuRuleCmd : byte
{
    /// <summary>
    /// Forwarding unaffected
    /// </summary>
    [CommentAttribute("Forward Unaffected")]
    FwdUnaffected = 0x0,

    /// <summary>
    /// Set Destination
    /// </summary>
    [CommentAttribute("Set Destination")]
    SetDestination = 0x2,

    /// <summary>
    /// Add Tag
    /// </summary>
    [CommentAttribute("Add VLAN Tag")]
    AddVlanTag = 0x3,

    /// <summary>
    /// Delete Tag
    /// </summary>
    [CommentAttribute("Delete VLAN Tag")]
    DelVlanTag = 0x4,

    /// <summary>
    /// Set VID/Add VLAN Tag
    /// </summary>
    [CommentAttribute("Set VID and Add VLAN Tag")]
    SetVidAddVlanTag = 0x5,

    /// <summary>
    /// Set CoS
    /// </summary>
    [CommentAttribute("Set CoS")]
    SetCos = 0x6,

    /// <summary>
    /// Del Tag +Add Tag
    /// </summary>
    [CommentAttribute("Delete Tag and Add Tag")]
    DelTagAddTag = 0x7,

    /// <summary>
    /// Del Tag + Add Tag + Set VID
    /// </summary>
    [CommentAttribute("Delete Tag, Add Tag, and Set VID")]
    DelTagAddTagSetVid = 0x8,

    /// <summary>
    /// Set Add VLAN Tag Flag Back to 0
    /// </summary>
    [CommentAttribute("Clear 'Add Tag' Flag")]
    ClrAddTag = 0x9,

    /// <summary>
    /// Set Del VLAN Tag Flag Back to 0
    /// </summary>
    [CommentAttribute("Clear 'Delete Tag' Flag")]
    ClrDelTag = 0xA,

    /// <summary>
    /// Set Add & Del VLAN Tag Flag Back to 0
    /// </summary>
    [CommentAttribute("Clear 'Delete Tag' and 'Add Tag' Flags")]
    ClrDelTagAndAddTag = 0xB,

    /// <summary>
    /// CopyFieldtoCoS
    /// </summary>
    [CommentAttribute("Copy Field to CoS")]
    CopyFieldToCos = 0xC,

    /// <summary>
    /// CopyFieldtoVID
    /// </summary>
    [CommentAttribute("Copy Field to VID")]
    CopyFieldToVid = 0xD,

    /// <summary>
    /// Discard
    /// </summary>
    [CommentAttribute("Discard")]
    Discard = 0xE,

    /// <summary>
    /// Forwarding
    /// </summary>
    [CommentAttribute("Forward (Clear 'Discard')")]
    FwdClrDiscard = 0x10,

    /// <summary>
    /// Set Dest +FWD
    /// </summary>
    [CommentAttribute("Set Destination and Forward")]
    SetDestinationFwd = 0x12,

    /// <summary>
    /// Add Tag +FWD
    /// </summary>
    [CommentAttribute("Add Tag and Forward")]
    AddTagFwd = 0x13,

    /// <summary>
    /// Del Tag +FWD
    /// </summary>
    [CommentAttribute("Delete Tag and Forward")]
    DelTagFwd = 0x14,

    /// <summary>
    /// Set VID + Add Tag +FWD
    /// </summary>
    [CommentAttribute("Set VID, Add Tag and Forward")]
    SetVidAddTagFwd = 0x15,

    /// <summary>
    /// Set CoS +FWD
    /// </summary>
    [CommentAttribute("Set CoS and Forward")]
    SetCosFwd = 0x16,

    /// <summary>
    /// Del Tag +Add Tag +FWD
    /// </summary>
    [CommentAttribute("Delete Tag, Add Tag, and Forward")]
    DelTagAddTagReplaceTagFwd = 0x17,

    /// <summary>
    /// Del Tag + Add Tag + Set VID + FWD
    /// </summary>
    [CommentAttribute("Delete Tag, Add Tag, Set VID and Forward")]
    DelTagAddTagSetVidFwd = 0x18,

    /// <summary>
    /// Set Add VLAN Tag Flag Back to 0 +FWD
    /// </summary>
    [CommentAttribute("Clear 'Add Tag' Flag and Forward")]
    ClrAddTagFwd = 0x19,

    /// <summary>
    /// Set Del VLAN Tag Flag Back to 0 +FWD
    /// </summary>
    [CommentAttribute("Clear 'Delete Tag' Flag and Forward")]
    ClrDelTagFwd = 0x1A,

    /// <summary>
    /// Set Add & Del VLAN Tag Flag Back to 0 +FWD
    /// </summary>
    [CommentAttribute("Clear 'Delete Tag' and 'Add Tag' Flags and Forward")]
    ClrDelTagAndAddTagFwd = 0x1B,

    /// <summary>
    /// Copy field to CoS forward
    /// </summary>
    [CommentAttribute("Copy Field to CoS and Forward")]
    CopyFieldToCosFwd = 0x1C,

    /// <summary>
    /// Copy field to VID forward
    /// </summary>
    [CommentAttribute("Copy Field to VID and Forward")]
    CopyFieldToVidFwd = 0x1D
}
