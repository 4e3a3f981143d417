namespace VelvaLin.Classification;

using System.Linq;

/// <summary>
/// OLT rule commands
/// </summary>
[CommentAttribute("OLT rule commands")]
public enum TkOltRuleCmd : byte
{
    /// <summary>
    /// Increment a statistic
    /// </summary>
    [CommentAttribute("Increment a Statistic")]
    IncrementStat = 0x1,

    /// <summary>
    /// Set Discard flag
    /// </summary>
    [CommentAttribute("Set discard flag (filter)")]
    SetDiscardFlag = 0x2,

    /// <summary>
    /// Clear Discard flag
    /// </summary>
    [CommentAttribute("Clear discard flag")]
    ClearDiscardFlag = 0x3,

    /// <summary>
    /// Add VLAN tag
    /// </summary>
    [CommentAttribute("Add VLAN tag")]
    AddVlanTag = 0x4,

    /// <summary>
    /// Delete VLAN tag
    /// </summary>
    [CommentAttribute("Delete VLAN tag")]
    DeleteVlanTag = 0x5,

    /// <summary>
    /// Capture to host
    /// </summary>
    [CommentAttribute("Copy to host proccessor")]
    CaptureToHost = 0x6,

    /// <summary>
    /// Clear add vlan
    /// </summary>
    [CommentAttribute("Clear 'add VLAN tag'")]
    ClearAddVlan = 0x7,

    /// <summary>
    /// Clear delete vlan
    /// </summary>
    [CommentAttribute("Clear 'delete VLAN tag'")]
    ClearDeleteVlan = 0x8,

    /// <summary>
    /// Set queue
    /// </summary>
    [CommentAttribute("Set destination queue")]
    SetQueue = 0x9,

    /// <summary>
    /// Set unicast link
    /// </summary>
    [CommentAttribute("Set destination unicast link")]
    SetUnicastLink = 0xA,

    /// <summary>
    /// Set multicast link
    /// </summary>
    [CommentAttribute("Set destination multicast link")]
    SetMulticastLink = 0xB,

    /// <summary>
    /// No operation
    /// </summary>
    [CommentAttribute("No operation, do nothing")]
    NoOperation = 0xC,

    /// <summary>
    /// Clear cos
    /// </summary>
    [CommentAttribute("Clear COS")]
    ClearCos = 0xD,

    /// <summary>
    /// Set cos
    /// </summary>
    [CommentAttribute("Set COS")]
    SetCos = 0xE,

    /// <summary>
    /// Clear tos
    /// </summary>
    [CommentAttribute("Clear TOS")]
    ClearTos = 0xF,

    /// <summary>
    /// Set tos
    /// </summary>
    [CommentAttribute("Set TOS")]
    SetTos = 0x10,

    /// <summary>
    /// Copy cos
    /// </summary>
    [CommentAttribute("Copy COS")]
    CopyCos = 0x12,

    /// <summary>
    /// Set COS with replace tag
    /// </summary>
    [CommentAttribute("Set COS With Replace Tag")]
    SetCosWithReplaceTag = 0x13,

    /// <summary>
    /// And output field
    /// </summary>
    [CommentAttribute("Perform a binary AND on the selected field")]
    AndOutputField = 0x14,

    /// <summary>
    /// Or output field
    /// </summary>
    [CommentAttribute("Perform a binary OR on the selected field")]
    OrOutputField = 0x15,

    /// <summary>
    /// Copy output field
    /// </summary>
    [CommentAttribute("Copy the selected field from another field")]
    CopyOutputField = 0x16,

    /// <summary>
    /// Set output field
    /// </summary>
    [CommentAttribute("Set the selected field value")]
    SetOutputField = 0x17
}
