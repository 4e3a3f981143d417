/*
 * Lets the message framework read and edit the rising and falling thresholds of a Threshold alarm
 * through named uint field descriptors. Every accessor takes the structure as an untyped parent
 * and throws ArgumentNullException for null or ArgumentException for any object that is not a
 * StatisticAlarmInfoThreshold. Otherwise it touches only its one property. The descriptor declares
 * no length field, and its field list follows the wire order.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class StatisticAlarmInfoThresholdDescriptor : StructureDescriptor<StatisticAlarmInfoThreshold>
    {
        /// <summary>
        /// Accessor for RisingThreshold, which Pack writes first after the common data.
        /// </summary>
        private class RisingThresholdFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName { get { return "RisingThreshold"; } }
            public override string LongName { get { return "Rising Threshold"; } }
            public override string Description { get { return "Rising statistic threshold"; } }

            public override uint GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // The test also rejects StatisticAlarmInfoThresholdSigned, whose thresholds are
                // int rather than uint, so this accessor cannot be used for the signed form.
                if (parent != null && typeof(StatisticAlarmInfoThreshold).IsAssignableFrom(parent.GetType()))
                    return ((StatisticAlarmInfoThreshold)parent).RisingThreshold;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// No ordering against FallingThreshold is enforced; any uint from 0 to 4294967295 is
            /// stored as given.
            /// </summary>
            public override void SetValue(Object parent, uint value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(StatisticAlarmInfoThreshold).IsAssignableFrom(parent.GetType()))
                    ((StatisticAlarmInfoThreshold)parent).RisingThreshold = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for FallingThreshold, the second value on the wire, with the same parent checks
        /// as the rising accessor.
        /// </summary>
        private class FallingThresholdFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName { get { return "FallingThreshold"; } }
            public override string LongName { get { return "Falling Threshold"; } }
            public override string Description { get { return "Falling statistic threshold"; } }

            public override uint GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(StatisticAlarmInfoThreshold).IsAssignableFrom(parent.GetType()))
                    return ((StatisticAlarmInfoThreshold)parent).FallingThreshold;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, uint value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // Only a StatisticAlarmInfoThreshold passes, since the class is sealed; anything
                // else leaves the parent untouched and throws.
                if (parent != null && typeof(StatisticAlarmInfoThreshold).IsAssignableFrom(parent.GetType()))
                    ((StatisticAlarmInfoThreshold)parent).FallingThreshold = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override string ShortName { get { return "StatisticAlarmInfoThreshold"; } }
        public override string LongName { get { return "Statistic Alarm Info Threshold"; } }
        public override string Description { get { return @"Provisioning to set up a statistic alarm by threshold"; } }
        public override ICategory Category { get { return Categories.Alarms; } }
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {

            // Rising comes before falling, matching the order used by Pack and
            // UnpackClassifiedFields; each call builds new descriptor instances.
            return new IFieldDescriptor[]
                       {
                            new RisingThresholdFieldDescriptor(),
                            new FallingThresholdFieldDescriptor()
                       };
        }
    }
}
