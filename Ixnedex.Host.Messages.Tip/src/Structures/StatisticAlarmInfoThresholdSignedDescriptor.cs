/*
 * Describes the StatisticAlarmInfoThresholdSigned structure in the Alarms category, with its two
 * int fields. GetFields returns one nested field descriptor for each threshold. Each field reads
 * or writes one property on a parent object passed as object. Each GetValue and SetValue checks
 * the parent first: null throws ArgumentNullException, an object of another type throws
 * ArgumentException, and otherwise the call casts the parent and reads or writes the property.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    /// Provisioning to set up a statistic alarm by signed threshold
    /// </summary>
    internal sealed class StatisticAlarmInfoThresholdSignedDescriptor : StructureDescriptor<StatisticAlarmInfoThresholdSigned>
    {
        public override string ShortName
        {
            get
            {
                return "StatisticAlarmInfoThresholdSigned";
            }
        }

        public override string LongName
        {
            get
            {
                return "Statistic Alarm Info Threshold Signed";
            }
        }

        public override string Description
        {
            get
            {
                return "Provisioning to set up a statistic alarm by signed threshold";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Alarms;
            }
        }

        /// <summary>
        /// Null here means the structure reports no length-field information.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        /// <summary>
        /// Rising comes before Falling, and a caller that walks the fields in order sees them that
        /// way. A new array and new field descriptors are created on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                            new RisingThresholdFieldDescriptor(),
                            new FallingThresholdFieldDescriptor(),
                        };
        }

        /// <summary>
        /// Rising statistic threshold
        /// </summary>
        private class RisingThresholdFieldDescriptor : FieldDescriptor<int>
        {
            public override string ShortName
            {
                get
                {
                    return "RisingThreshold";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Rising Threshold";
                }
            }

            public override string Description
            {
                get
                {
                    return "Rising statistic threshold";
                }
            }

            /// <summary>
            /// Returns the parent's RisingThreshold. Any int is possible, negative values included,
            /// because the field is a signed 32-bit integer.
            /// </summary>
            public override int GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // IsAssignableFrom also accepts types derived from
                // StatisticAlarmInfoThresholdSigned. Any other type, such as a StatisticValue,
                // falls through to the ArgumentException below.
                if (parent != null &&
                    typeof(StatisticAlarmInfoThresholdSigned).IsAssignableFrom(parent.GetType()) == true)
                {
                    return ((StatisticAlarmInfoThresholdSigned)parent).RisingThreshold;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes the value to the parent unchanged, with no range check here. A negative
            /// rising threshold is stored as it is.
            /// </summary>
            public override void SetValue(object parent, int value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null &&
                    typeof(StatisticAlarmInfoThresholdSigned).IsAssignableFrom(parent.GetType()) == true)
                {
                    ((StatisticAlarmInfoThresholdSigned)parent).RisingThreshold = value;

                    // Returns early so that a successful write does not reach the type-mismatch
                    // throw.
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Falling statistic threshold
        /// </summary>
        private class FallingThresholdFieldDescriptor : FieldDescriptor<int>
        {
            public override string ShortName
            {
                get
                {
                    return "FallingThreshold";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Falling Threshold";
                }
            }

            public override string Description
            {
                get
                {
                    return "Falling statistic threshold";
                }
            }

            /// <summary>
            /// Reads FallingThreshold with the same null and type checks as the rising field.
            /// </summary>
            public override int GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null &&
                    typeof(StatisticAlarmInfoThresholdSigned).IsAssignableFrom(parent.GetType()) == true)
                {
                    return ((StatisticAlarmInfoThresholdSigned)parent).FallingThreshold;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores the falling threshold unchanged. This descriptor does not compare it with the
            /// rising value.
            /// </summary>
            public override void SetValue(object parent, int value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null &&
                    typeof(StatisticAlarmInfoThresholdSigned).IsAssignableFrom(parent.GetType()) == true)
                {
                    ((StatisticAlarmInfoThresholdSigned)parent).FallingThreshold = value;

                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
