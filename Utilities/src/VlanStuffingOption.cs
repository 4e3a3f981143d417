namespace Utilities
{
    /// <summary>
    /// Bind these to a bool that is assumed to be 0
    /// </summary>
    public enum VlanStuffingOption : byte
    {
        /// <summary>
        /// Disable is 0 so a bool bound as false maps to it; Default (2) has no bool form.
        /// </summary>
        Enable = 1,
        Disable = 0,
        Default = 2,
        /// <summary>
        /// OltMessages' name for Enable: insert VLAN tags.
        /// </summary>
        Insert = Enable
    }
}
