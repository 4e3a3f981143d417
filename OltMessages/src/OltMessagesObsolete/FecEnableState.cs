namespace OltMessagesObsolete
{
    /// <summary>
    /// This enumeration when sent from an ONT: 
    /// Indicates to the OLT that it supports FEC and its current FEC Admin setting
    /// 
    /// When sent from OLT to ONT:
    /// This is a configuration command sent by the OLT to that ONT to override
    ///  the factory default FEC setting for that ONT. This is used for pre-prov 
    ///  and for product demos.
    /// </summary>
    public enum FecEnableState : byte
    {
        /// <summary>
        /// Enumeration should NEVER be sent
        /// </summary>
        Unknown = 1,

        
        /// <summary>
        /// This message indicates to the OLT:
        ///     1. ONU FEC is supported
        ///     2. ONU FEC receiver is disabled (never looks for FEC data)
        /// </summary>
        FecSupported,

        /// <summary>
        /// This message indicates to the OLT:
        ///     1. ONU FEC is NOT supported
        ///     2. ONUD FEC receiver is disabled (never looks for FEC data)
        /// </summary>
        FecNotSupported
    }
}
