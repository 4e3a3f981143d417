namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// The codes run from 0 to 2.
    /// </summary>
    public enum TelbezoMulticastLabelType : byte
    {
        /// <summary>
        /// Multicast group id is specified by a vlan-id/multicast-ip pair.
        /// </summary>
        IdDa = 0x00,
        /// <summary>
        /// Multicast group id is specified by a dest-mac/vlan-id pair.
        /// </summary>
        IdDaVid = 0x01,
        /// <summary>
        /// Multicast group id is specified by a dest-mac/src-mac pair.
        /// </summary>
        IdDaSa = 0x02,
    }
}
