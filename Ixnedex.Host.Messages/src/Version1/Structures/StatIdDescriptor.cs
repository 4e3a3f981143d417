/*
 * Describes the StatId enumeration, whose values are stored as a byte, to the message framework.
 * The constructor passes the enum's name, display name, description and the Alarms category to the
 * EnumDescriptor base. GetEntries then supplies one EnumEntryDescriptor per statistic, pairing
 * each member name with its byte value.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System.Collections.Generic;

    using global::Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Enumeration descriptor for the StatId enum.
    /// </summary>
    internal class StatIdDescriptor : EnumDescriptor<StatId, byte>
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StatIdDescriptor"/> class.
        /// </summary>
        public StatIdDescriptor()
            : base("StatId", "Stat ID", "Global statistic identifiers", Categories.Alarms, false)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Enumerator for the entries in this enum.
        /// </summary>
        /// <returns>
        /// The entries.
        /// </returns>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Builds a new array on every call, holding 36 entries with values 1 through 36 in
            // ascending order, no gaps and no entry for 0. Each entry gives the member name, a
            // display name, a longer description and the byte value, for example MpcpGates maps to
            // 35. The values are unique, so a new statistic should take a byte not already listed
            // here, such as 37.
            return new[]
                {
                    new EnumEntryDescriptor<byte>("OctetsTransferred", "Octets Transferred", "Octets Transferred", 1), 
                    new EnumEntryDescriptor<byte>("TotalFramesTransferred", "Total Frames Transferred", "Total Frames Transferred", 2), 
                    new EnumEntryDescriptor<byte>("UnitcastFramesTransferred", "Unitcast Frames Transferred", "Unitcast Frames Transferred", 3), 
                    new EnumEntryDescriptor<byte>("BroadcastFramesTransferred", "Broadcast Frames Transferred", "Broadcast Frames Transferred", 4), 
                    new EnumEntryDescriptor<byte>("MulticastFramesTransferred", "Multicast Frames Transferred", "Multicast Frames Transferred", 5), 
                    new EnumEntryDescriptor<byte>("Crc32Errors", "Crc32 Errors", "CRC32 Errors", 6), 
                    new EnumEntryDescriptor<byte>("UndersizeFrames", "Undersize Frames", "Undersize Frames", 7), 
                    new EnumEntryDescriptor<byte>("OversizeFrames", "Oversize Frames", "Oversiz eFrames", 8), 
                    new EnumEntryDescriptor<byte>("Collisions", "Collisions", "Collisions", 9), 
                    new EnumEntryDescriptor<byte>("B64OctetFrames", "B64 Octet Frames", "64 Octet Frames Received", 10), 
                    new EnumEntryDescriptor<byte>("B65to127OctetFrames", "B65to127 Octet Frames", "65-127 Octet Frames Received", 11), 
                    new EnumEntryDescriptor<byte>("B128to255OctetFrames", "B128to255 Octet Frames", "128-255 Octet Frames Received", 12), 
                    new EnumEntryDescriptor<byte>("B256to511OctetFrames", "B256to511 Octet Frames", "256-511 Octet Frames Received", 13), 
                    new EnumEntryDescriptor<byte>("B512to1023OctetFrames", "B512to1023 Octet Frames", "512-1023 Octet Frames Received", 14), 
                    new EnumEntryDescriptor<byte>("B1024to1518OctetFrames", "B1024to1518 Octet Frames", "1024-1518 Octet Frames Received", 15), 
                    new EnumEntryDescriptor<byte>("B1519PlusOctetFrames", "B1519 Plus Octet Frames", "1519+ Octet Frames Received", 16), 
                    new EnumEntryDescriptor<byte>("FramesDroppedQueueOverflow", "Frames Dropped Queue Overflow", "Frames Dropped Due to Queue Overflow", 17), 
                    new EnumEntryDescriptor<byte>("OctetsDroppedQueueOverflow", "Octets Dropped Queue Overflow", "Octets Dropped Due to Queue Overflow", 18), 
                    new EnumEntryDescriptor<byte>("OctetsDelayed", "Octets Delayed", "Octets Delayed", 19), 
                    new EnumEntryDescriptor<byte>("OctetsGranted", "Octets Granted", "Octets Granted", 20), 
                    new EnumEntryDescriptor<byte>("OctetsGrantedUnused", "Octets Granted Unused", "Octets Granted But Unused", 21), 
                    new EnumEntryDescriptor<byte>("MaxDelay100us", "Max Delay100us", "Maximum Delay in Units of 100us", 22), 
                    new EnumEntryDescriptor<byte>("Crc8Errors", "Crc8 Errors", "CRC8 Errors", 23), 
                    new EnumEntryDescriptor<byte>("LineCodeErrors", "Line Code Errors", "Line Code Errors", 24), 
                    new EnumEntryDescriptor<byte>("PauseFrames", "Pause Frames", "Pause Frames Received", 25), 
                    new EnumEntryDescriptor<byte>("ErroredFrameSeconds", "Errored Frame Seconds", "Errored Frame Seconds", 26), 
                    new EnumEntryDescriptor<byte>("ErroredFramePeriod", "Errored Frame Period", "Errored Frame Period", 27), 
                    new EnumEntryDescriptor<byte>("ErroredFrameSecondsSummary", "Errored Frame Seconds Summary", "Errored Frame Seconds Summary", 28), 
                    new EnumEntryDescriptor<byte>("MpcpFrames", "Mpcp Frames", "MPCP Frames", 29), 
                    new EnumEntryDescriptor<byte>("MpcpDiscoveryWindows", "Mpcp Discovery Windows", "MPCP Discovery Windows", 30), 
                    new EnumEntryDescriptor<byte>("MpcpDiscoveryTimeout", "Mpcp Discovery Timeout", "MPCP Discovery Timeout", 31), 
                    new EnumEntryDescriptor<byte>("MpcpRegisterRequests", "Mpcp Register Requests", "MPCP Register Requests", 32), 
                    new EnumEntryDescriptor<byte>("MpcpRegisterAcks", "Mpcp Register Acks", "MPCP Register Acks", 33), 
                    new EnumEntryDescriptor<byte>("MpcpRegisterReports", "Mpcp Register Reports", "MPCP Register Reports", 34), 
                    new EnumEntryDescriptor<byte>("MpcpGates", "Mpcp Gates", "MPCP Gates", 35), 
                    new EnumEntryDescriptor<byte>("MpcpRegisters", "Mpcp Registers", "MPCP Registers", 36), 
                };
        }

        #endregion
    }
}
