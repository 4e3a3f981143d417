namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Types of alarm additional info.
    /// </summary>
    public enum StatisticAlarmAdditionalInfoType : byte
    {
        Unknown = 0x00,
        /// <summary>
        /// Alarm additional info is the current soak.
        /// </summary>
        Soak = 0x80,

        /// <summary>
        /// Alarm additional info is the current sample interval.
        /// </summary>
        SampleInterval,

        /// <summary>
        /// Alarm additional info is the reporting GPIO.
        /// </summary>
        Gpio,
    }
}
