/*
 * Publishes the two second counts of a Test alarm to the message framework as editable uint fields
 * with display names and descriptions. Each nested accessor checks the parent object before
 * casting it to StatisticAlarmInfoTest, so a call with null or with any other alarm structure
 * throws instead of touching the wrong object. No length field is declared at this level, and
 * GetFields returns the accessors in wire order.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class StatisticAlarmInfoTestDescriptor : StructureDescriptor<StatisticAlarmInfoTest>
    {
        /// <summary>
        /// Reads and writes SecondsHigh, the first four bytes after the common data.
        /// </summary>
        private class SecondsHighFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName { get { return "SecondsHigh"; } }
            public override string LongName { get { return "Seconds High"; } }
            public override string Description { get { return "Number of seconds to keep the alarm high (period)"; } }

            public override uint GetValue(Object parent)
            {
                // A null parent raises ArgumentNullException before the type test, so callers can
                // tell a missing object from a mismatched one, which raises ArgumentException.
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(StatisticAlarmInfoTest).IsAssignableFrom(parent.GetType()))
                    return ((StatisticAlarmInfoTest)parent).SecondsHigh;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Any uint from 0 up to 4294967295 is accepted; no relation to SecondsLow is checked.
            /// </summary>
            public override void SetValue(Object parent, uint value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(StatisticAlarmInfoTest).IsAssignableFrom(parent.GetType()))
                    ((StatisticAlarmInfoTest)parent).SecondsHigh = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Reads and writes SecondsLow, the second four-byte value after the common data, with the
        /// same checks as the SecondsHigh accessor.
        /// </summary>
        private class SecondsLowFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName { get { return "SecondsLow"; } }
            public override string LongName { get { return "Seconds Low"; } }
            public override string Description { get { return "Number of seconds to keep the alarm low (period)"; } }

            public override uint GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(StatisticAlarmInfoTest).IsAssignableFrom(parent.GetType()))
                    return ((StatisticAlarmInfoTest)parent).SecondsLow;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, uint value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // The sealed StatisticAlarmInfoTest is the only type that passes; a Range or
                // Threshold structure still throws, even though it has the same layout size.
                if (parent != null && typeof(StatisticAlarmInfoTest).IsAssignableFrom(parent.GetType()))
                    ((StatisticAlarmInfoTest)parent).SecondsLow = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override string ShortName { get { return "StatisticAlarmInfoTest"; } }
        public override string LongName { get { return "Statistic Alarm Info Test"; } }
        public override string Description { get { return @"Provisioning to set up a statistic alarm for ping-pong test"; } }
        public override ICategory Category { get { return Categories.Alarms; } }
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {

            // SecondsHigh comes before SecondsLow, the same order Pack and UnpackClassifiedFields
            // use.
            return new IFieldDescriptor[]
                       {
                            new SecondsHighFieldDescriptor(),
                            new SecondsLowFieldDescriptor()
                       };
        }
    }
}
