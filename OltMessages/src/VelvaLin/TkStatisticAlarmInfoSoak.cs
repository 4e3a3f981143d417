/*
 * Declares the soak kind of statistic alarm provisioning, tied to TkStatisticAlarmType.Soak by its
 * classifier attribute, with two 32-bit thresholds and two one-byte times.
 */
using Utilities;
using AutoPacker;

namespace VelvaLin
{
    namespace Alarms
    {
        [Comment("Provisioning to set up a statistic alarm for soaking")]
        [TkStatisticAlarmClassifier(TkStatisticAlarmType.Soak)]
        public class TkStatisticAlarmInfoSoak : TkStatisticAlarmInfoBase
        {
            [Comment("Rising statistic threshold")]
            [MessageField(PackAttributes.UINT32)]
            public uint risingThreshold;

            [Comment("Falling statistic threshold")]
            [MessageField(PackAttributes.UINT32)]
            public uint fallingThreshold;

            /// <summary>
            /// Packed as UINT8, so soak and clear times range from 0 to 255 seconds.
            /// </summary>
            [Comment("Soak time in seconds")]
            [MessageField(PackAttributes.UINT8)]
            public byte soakTime;

            [Comment("Clear time in seconds")]
            [MessageField(PackAttributes.UINT8)]
            public byte clearTime;
        }
    }
}
