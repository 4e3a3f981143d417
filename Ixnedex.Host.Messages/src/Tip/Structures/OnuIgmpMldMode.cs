namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Codes 0 to 7 are contiguous, with Disabled at 7. Unprovisioned is 0xFF, apart from the rest.
    /// </summary>
    public enum OnuIgmpMldMode : byte
    {
        IgmpV12 = 0x00,
        IgmpV3 = 0x01,
        IgmpV123 = 0x02, // v1 forwarded as is, v2 forwarded, v3 normally.
        IgmpV3MldCoexistence = 0x03,
        MldV1 = 0x04,
        MldV2 = 0x05,
        MldV12 = 0x06,
        Disabled = 0x07,
        Unprovisioned = 0xFF // software workaround for OLT port vlans
    }
}
