/*
 * Describes the OnuEgressShaper structure to the message framework. A structure descriptor
 * supplies its names, its category and an ordered set of field descriptors. Each nested field
 * descriptor reads or writes one property of a shaper that is passed in as an untyped parent
 * object. Every accessor rejects a null parent with ArgumentNullException, then rejects any parent
 * that is not an OnuEgressShaper with ArgumentException, so callers must pass the shaper itself.
 * WeightsCount is exposed only for reading, while Weights is a list field whose list info wraps
 * another WeightsFieldDescriptor.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Internal and sealed. The generic argument binds this descriptor to OnuEgressShaper, the same
    /// type every nested field class checks its parent against.
    /// </summary>
    internal sealed class OnuEgressShaperDescriptor:
        StructureDescriptor<OnuEgressShaper>
    {
        public override string ShortName
        {
            get { return "OnuEgressShaper"; }
        }

        public override string LongName
        {
            get { return "ONU Egress Shaper"; }
        }

        public override string Description
        {
            get { return "Single egress shaper"; }
        }

        /// <summary>
        /// Files this structure under switch provisioning, the same category the
        /// OnuEgressShapingParams descriptor uses.
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.SwitchProvisioning; }
        }

        /// <summary>
        /// Returns null, so the framework gets no length-field information for this structure.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Builds a new array on every call, holding six field descriptors in a fixed order:
        /// QueueBmp, MaxRate, BurstSize, SchedAlgorithm, WeightsCount, Weights. Reordering the
        /// array changes the order in which the framework enumerates the fields.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor>
            GetFields()
        {
            return new IFieldDescriptor[] {
                new QueueBmpFieldDescriptor(),
                new MaxRateFieldDescriptor(),
                new BurstSizeFieldDescriptor(),
                new SchedAlgorithmFieldDescriptor(),
                new WeightsCountFieldDescriptor(),
                new WeightsFieldDescriptor(),
            };
        }


        /// <summary>
        /// Byte-valued field whose accessors go straight to the shaper's QueueBmp property.
        /// </summary>
        class QueueBmpFieldDescriptor: FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "QueueBmp"; }
            }

            public override string LongName
            {
                get { return "Queue Bmp"; }
            }

            public override string Description
            {
                get { return "Queue bitmap to which shaping applies"; }
            }

            /// <summary>
            /// Returns QueueBmp after two checks. A null parent throws ArgumentNullException. A
            /// parent of any other type, for example an OnuEgressShapingParams, throws
            /// ArgumentException instead of yielding a default value.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuEgressShaper)
                {
                    return ((OnuEgressShaper)parent).QueueBmp;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }

            /// <summary>
            /// Mirrors GetValue: it makes the same null and type checks, then writes the byte with
            /// no range check, so any value from 0 to 255 is accepted.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuEgressShaper)
                {
                    ((OnuEgressShaper)parent).QueueBmp = value;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }
        }


        /// <summary>
        /// Unsigned 32-bit field for MaxRate, so its values run from 0 to 4294967295.
        /// </summary>
        class MaxRateFieldDescriptor: FieldDescriptor<uint>
        {
            public override string ShortName
            {
                get { return "MaxRate"; }
            }

            public override string LongName
            {
                get { return "Max Rate"; }
            }

            public override string Description
            {
                get { return "Maximum data rate"; }
            }

            public override uint GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuEgressShaper)
                {
                    return ((OnuEgressShaper)parent).MaxRate;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }

            /// <summary>
            /// Stores any uint unchanged once the null and type checks pass. Zero is passed through
            /// like any other value.
            /// </summary>
            public override void SetValue(object parent, uint value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuEgressShaper)
                {
                    ((OnuEgressShaper)parent).MaxRate = value;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }
        }


        /// <summary>
        /// Unsigned 16-bit field for BurstSize, covering 0 to 65535.
        /// </summary>
        class BurstSizeFieldDescriptor: FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "BurstSize"; }
            }

            public override string LongName
            {
                get { return "Burst Size"; }
            }

            public override string Description
            {
                get { return "Max burst size"; }
            }

            /// <summary>
            /// Reads BurstSize. A wrong parent type raises ArgumentException with the same generic
            /// message that every accessor in this file uses.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuEgressShaper)
                {
                    return ((OnuEgressShaper)parent).BurstSize;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuEgressShaper)
                {
                    ((OnuEgressShaper)parent).BurstSize = value;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }
        }


        /// <summary>
        /// Field typed by the OnuSchedAlgorithm enum, so the framework handles it as that enum and
        /// not as a raw number.
        /// </summary>
        class SchedAlgorithmFieldDescriptor: FieldDescriptor<OnuSchedAlgorithm>
        {
            public override string ShortName
            {
                get { return "SchedAlgorithm"; }
            }

            public override string LongName
            {
                get { return "Sched Algorithm"; }
            }

            public override string Description
            {
                get { return "Scheduling algorithm"; }
            }

            public override OnuSchedAlgorithm GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuEgressShaper)
                {
                    return ((OnuEgressShaper)parent).SchedAlgorithm;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }

            /// <summary>
            /// Assigns the enum value as given. Nothing here limits it to the named members of
            /// OnuSchedAlgorithm.
            /// </summary>
            public override void SetValue(object parent,
                OnuSchedAlgorithm value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuEgressShaper)
                {
                    ((OnuEgressShaper)parent).SchedAlgorithm = value;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }
        }


        /// <summary>
        /// Field that reports how many entries Weights holds, read from the shaper's WeightsCount
        /// property.
        /// </summary>
        class WeightsCountFieldDescriptor: FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "WeightsCount"; }
            }

            public override string LongName
            {
                get { return "Weights Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Weights"; }
            }

            /// <summary>
            /// Returns false to mark the count as not settable. This class overrides GetValue only.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuEgressShaper)
                {
                    return ((OnuEgressShaper)parent).WeightsCount;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }
        }


        /// <summary>
        /// List field for the scheduling weights, typed as a BoundedList of bytes.
        /// </summary>
        class WeightsFieldDescriptor:
            FieldDescriptor<BoundedList<byte>>
        {
            public override string ShortName
            {
                get { return "Weights"; }
            }

            public override string LongName
            {
                get { return "Weights"; }
            }

            public override string Description
            {
                get { return "Scheduling weights"; }
            }

            /// <summary>
            /// Builds new list info on every call. It passes a fresh WeightsFieldDescriptor and
            /// uses 5 as the second argument, where the Shapers list info passes null.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<byte>(null, 5,
                    new WeightsFieldDescriptor(), null);
            }

            /// <summary>
            /// Returns whatever the shaper's Weights property yields, after the usual null and type
            /// checks.
            /// </summary>
            public override BoundedList<byte> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuEgressShaper)
                {
                    return ((OnuEgressShaper)parent).Weights;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }

            /// <summary>
            /// The only checks made here are on the parent. The list value, null included, goes to
            /// the Weights setter as it is.
            /// </summary>
            public override void SetValue(object parent,
                BoundedList<byte> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is OnuEgressShaper)
                {
                    ((OnuEgressShaper)parent).Weights = value;
                }
                else
                {
                    throw new
                        ArgumentException("parent was not of correct type " +
                            "for this field");
                }
            }
        }
    }
}
