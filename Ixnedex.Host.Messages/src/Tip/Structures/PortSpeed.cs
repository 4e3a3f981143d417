namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// What is the port speed for this ONU?
    /// </summary>
    public enum PortSpeed : byte
    {
        /// <summary>
        /// These are sequential codes from 0x00 to 0x05, not rates. The value gives no speed
        /// number.
        /// </summary>
        TenMbps = 0x00,
        OneHundredMbps = 0x01,
        OneGbps = 0x02,
        TwoGDownOneGUp = 0x03,
        TenGDownOneGUp = 0x04,
        TenGDownTenGUp = 0x05
    }
}
