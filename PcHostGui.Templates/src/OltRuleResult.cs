/*
 * Int codes for OLT rule actions, numbered upward from 0x0001 with 0x0011 skipped, so CopyCoS is
 * 0x0012.
 */
namespace PcHostGui.Templates {
    public enum OltRuleResult : int {
        /// <summary>
        /// No member is zero, so a default OltRuleResult value matches none of these named actions.
        /// </summary>
        IncrementStat         = 0x0001,
        SetDiscardFlag        = 0x0002,
        ClearDiscardFlag      = 0x0003,
        AddVlanTag            = 0x0004,
        DeleteVlanTag         = 0x0005,
        CaptureToHost         = 0x0006,
        ClearAddVlan          = 0x0007,
        ClearDeleteVlan       = 0x0008,
        SetQueue              = 0x0009,
        SetUnicastLink        = 0x000A,
        SetMulticastLink      = 0x000B,
        NoOperation           = 0x000C,
        ClearCoS              = 0x000D,
        SetCoS                = 0x000E,
        ClearToS              = 0x000F,
        SetToS                = 0x0010,
        CopyCoS               = 0x0012,
        SetCoSWithReplaceTag  = 0x0013,
    }
}
