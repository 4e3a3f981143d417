/*
 * Describes the StatisticValue structure, a statistic ID paired with its 64-bit value, in the
 * Statistics category. GetFields gives one nested descriptor for the StatId and one for the ulong
 * value. Each descriptor reads or writes its property on a parent passed as object. Each getter
 * and setter rejects a null parent with ArgumentNullException and a parent of another type with
 * ArgumentException. Values then go through the StatisticValue properties, so those properties'
 * own rules still apply.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    /// A statistic ID and its value
    /// </summary>
    /// <remarks>
    /// Statistics are composed of:
    /// A system ID (defined in DOT16EMS system ID range)
    /// A group ID (defined within the same range as the System ID)
    /// An Element ID (also defined in the same range as system ID)
    /// A Port ID
    /// A queue ID
    /// A grouop of variable fields (LLID, Address, etc) defined by the system.
    /// </remarks>
    [SuppressMessage("Microsoft.Design", "CA1036:OverrideMethodsOnComparableTypes", Justification = "This isn't comparable")]
    internal sealed class StatisticValueDescriptor : StructureDescriptor<StatisticValue>
    {
        public override string ShortName
        {
            get
            {
                return "StatisticValue";
            }
        }

        public override string LongName
        {
            get
            {
                return "Statistic Value";
            }
        }

        public override string Description
        {
            get
            {
                return "A structure that contains a statistic ID and its value";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Statistics;
            }
        }

        /// <summary>
        /// Null: StatisticValue reports no separate length field. Its size is the StatId's byte
        /// length plus 8 for the value.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        /// <summary>
        /// Id comes before Value, the same order in which StatisticValue.Pack writes them and
        /// Unpack reads them. A new array is returned each time.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                            new IdFieldDescriptor(),
                            new ValueFieldDescriptor(),
                        };
        }

        /// <summary>
        /// The statistic ID
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.MemberOrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "Stupid bug")]
        private class IdFieldDescriptor : FieldDescriptor<StatId>
        {
            public override string ShortName
            {
                get
                {
                    return "Id";
                }
            }

            public override string LongName
            {
                get
                {
                    return "ID";
                }
            }

            public override string Description
            {
                get
                {
                    return "The statistic ID";
                }
            }

            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "We do it first")]
            public override StatId GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // StatisticValue is sealed, so this check passes only for StatisticValue
                // instances.
                if (parent != null && 
                    typeof(StatisticValue).IsAssignableFrom(parent.GetType()) == true)
                {
                    // Returns the StatId instance held by the parent, not a copy. Changes made
                    // through the returned object change the parent's ID.
                    return ((StatisticValue)parent).Id;
                }

                // Reached only when the parent is not a StatisticValue.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Goes through the Id property, whose setter throws ArgumentNullException for a null
            /// StatId. A null value therefore throws even after the parent checks pass.
            /// </summary>
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "We do it first")]
            public override void SetValue(object parent, StatId value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && 
                    typeof(StatisticValue).IsAssignableFrom(parent.GetType()) == true)
                {
                    ((StatisticValue)parent).Id = value;
                    // Returns so that a successful write does not reach the throw below.
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The statistic value (only included in a get response)
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.MemberOrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "Stupid bug")]
        private class ValueFieldDescriptor : FieldDescriptor<ulong>
        {
            public override string ShortName
            {
                get
                {
                    return "Value";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Value";
                }
            }

            public override string Description
            {
                get
                {
                    return "The statistic value (only included in a get response)";
                }
            }

            /// <summary>
            /// Returns the stored counter. It may be 0 when the structure did not come from a get
            /// response, since the default constructor sets the value to 0.
            /// </summary>
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "We do it first")]
            public override ulong GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && 
                    typeof(StatisticValue).IsAssignableFrom(parent.GetType()) == true)
                {
                    return ((StatisticValue)parent).Value;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Any ulong is accepted, from 0 to 18446744073709551615, and stored with no check.
            /// Pack writes it as 8 bytes.
            /// </summary>
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "We do it first")]
            public override void SetValue(object parent, ulong value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && 
                    typeof(StatisticValue).IsAssignableFrom(parent.GetType()) == true)
                {
                    ((StatisticValue)parent).Value = value;
                    // Stops here after the write, so the ArgumentException is thrown only for a
                    // parent of the wrong type.
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
