namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// There is no value 3. Range is 2 and ThresholdSigned is 4.
    /// </summary>
    public enum StatisticAlarmType : byte
    {
        /// <summary>
        /// None is 0 and means no alarm type.
        /// </summary>
        None = 0x00,
        /// <summary>
        /// Alarm type is a simple threshold.
        /// </summary>
        Threshold = 1,
        /// <summary>
        /// Alarm type is a min..max range.
        /// </summary>
        Range = 2,
        /// <summary>
        /// Alarms type is a signed threshold.
        /// </summary>
        ThresholdSigned = 4,
        /// <summary>
        /// Alarm type alarms when a stat is zero.
        /// </summary>
        Zero = 5,
        /// <summary>
        /// Alarm type is used for test mode and should not be configured.
        /// </summary>
        Test = 0xFF,
    }
}
