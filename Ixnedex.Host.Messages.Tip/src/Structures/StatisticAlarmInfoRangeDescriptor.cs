/*
 * Exposes the two boundaries of a Range alarm to the message framework as named, editable uint
 * fields. Each nested descriptor receives the structure as an untyped parent. It rejects null with
 * ArgumentNullException and any object other than a StatisticAlarmInfoRange with
 * ArgumentException, then reads or writes the matching property directly. LengthFieldInfo is null
 * here; the length byte is declared only among the common fields of the base alarm descriptor.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class StatisticAlarmInfoRangeDescriptor : StructureDescriptor<StatisticAlarmInfoRange>
    {
        /// <summary>
        /// Accessor for UpperBoundary, the first value Pack writes after the common data.
        /// </summary>
        private class UpperBoundaryFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName { get { return "UpperBoundary"; } }
            public override string LongName { get { return "Upper Boundary"; } }
            public override string Description { get { return "Upper statistic boundary"; } }

            public override uint GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // StatisticAlarmInfoRange is sealed, so this test passes only for that exact type;
                // any other alarm structure, such as a threshold one, throws.
                if (parent != null && typeof(StatisticAlarmInfoRange).IsAssignableFrom(parent.GetType()))
                    return ((StatisticAlarmInfoRange)parent).UpperBoundary;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes straight to the property with no comparison against LowerBoundary, so an
            /// upper boundary below the lower one is stored as given.
            /// </summary>
            public override void SetValue(Object parent, uint value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(StatisticAlarmInfoRange).IsAssignableFrom(parent.GetType()))
                    ((StatisticAlarmInfoRange)parent).UpperBoundary = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for LowerBoundary, the second value on the wire, with the same null and type
        /// checks as the upper boundary accessor.
        /// </summary>
        private class LowerBoundaryFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName { get { return "LowerBoundary"; } }
            public override string LongName { get { return "Lower Boundary"; } }
            public override string Description { get { return "Lower statistic boundary"; } }

            public override uint GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(StatisticAlarmInfoRange).IsAssignableFrom(parent.GetType()))
                    return ((StatisticAlarmInfoRange)parent).LowerBoundary;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, uint value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(StatisticAlarmInfoRange).IsAssignableFrom(parent.GetType()))
                    ((StatisticAlarmInfoRange)parent).LowerBoundary = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override string ShortName { get { return "StatisticAlarmInfoRange"; } }
        public override string LongName { get { return "Statistic Alarm Info Range"; } }
        public override string Description { get { return @"Provisioning to set up a statistic alarm by value range"; } }
        public override ICategory Category { get { return Categories.Alarms; } }
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        /// <summary>
        /// Listed in the order Pack writes and UnpackClassifiedFields reads: upper boundary, then
        /// lower boundary. Each call creates new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {

            return new IFieldDescriptor[]
                       {
                            new UpperBoundaryFieldDescriptor(),
                            new LowerBoundaryFieldDescriptor()
                       };
        }
    }
}
