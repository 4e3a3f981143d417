namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Standby is 0 and Working is 1, so a zeroed field reads as Standby.
    /// </summary>
    public enum StaticRegistrationProtectionState : byte
    {
        /// <summary>
        /// The OLT MPCP state machine waits for the ONU to enter the operating state before the state machine operates
        /// start up and begins issuing grants to the ONU. If this state is enabled (set to 1) it is the standby OLT.
        /// </summary>
        Standby = 0x00,

        /// <summary>
        /// The OLT MPCP state machine starts up immediately and issues grants to the ONU. If this state is enabledt is
        /// disabled (set to 0) it is the working OLT.
        /// </summary>
        Working = 0x01,
    }
}
