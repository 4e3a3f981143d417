namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Starts at 1. Implicit numbering runs through ClearTos 15 and SetTos 16. Code 17 is skipped,
    /// so CopyCos is 18. SetCosWithReplaceTag is 19, AndOutputField 20, SetOutputField 23 and
    /// AddOutputField 27. CaptureToHostPreModDomain is 28 and CaptureToHostPostModDomain 29.
    /// </summary>
    public enum OltRuleCmd : byte
    {
        IncrementStat = 1,
        SetDiscardFlag,
        ClearDiscardFlag,
        AddVlanTag,
        DeleteVlanTag,
        CaptureToHostPreMod, // OLT-Pro only
        ClearAddVlan,   // OLT-Pro only, and only one header can be added
        ClearDeleteVlan, // Ibid
        SetQueue, // Ibid, as above two, still OLT-Pro only

        // The next two commands are only valid if that addressing qualifier has already been set. "Unicast"
        // refers to (potentially sequential) Ethernet unicast MAC addresses.
        SetUnicastLink,
        /// <summary>
        /// SetUnicastLink is 10 and SetMulticastLink 11.
        /// </summary>
        SetMulticastLink,

        NoOperation, // Odd, but occasionally useful.

        ClearCos, // Either of the 802.1q 3-bit class-of-service levels
        SetCos,   // Ibid
        ClearTos, // Layer-3 Type of Service
        SetTos,   // Ibid
        CopyCos = 18,  // Transparently copy the 802.1q CoS field from the S-VLAN to the C-VLAN "as is"
        SetCosWithReplaceTag, // with no qualifiers: this simply moves the class of service from the Svlan to the CVlan. Useful for preserving/restoring the CoS of a tag.
        // The next four commands have an extra operand taken from OltRuleFieldOperand.
        AndOutputField,   // [outputFieldOperand] &= *operand
        OrOutputField,    // [outputFieldOperand] |= *operand
        CopyOutputField,  // [outputFieldOperand] = [operand]
        SetOutputField,   // [outputFieldOperand] = operand (8-bits wide)
        CaptureToHostPostMod, //OLT-Pro only
        SetQueuePending, //OLT-Pro only
        ClearQueuePending, //OLT-Pro only
        AddOutputField,   // [outputFieldOperand] += operand (8-bits wide)

        // The two below pre- and post-mod capture commands are identical to the CaptureToHostPre/PostMod commands above
        // with the added ability to specify the domain with which the frame is to be captured.
        // The sequence is identical to the original capture sequence - the commands must be appropriately configured together.
        CaptureToHostPreModDomain, // OLT-Pro only
        CaptureToHostPostModDomain, // OLT-Pro only
    }
}
