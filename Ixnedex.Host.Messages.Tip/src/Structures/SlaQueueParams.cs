/*
 * SlaQueueParams pairs two SlaShaperParams, Min and Max, and serializes them back to back, with
 * Min first. SlaQueueParamsDescriptor exposes those two parts to the message framework. Pack,
 * Unpack, GetByteLength and Clone each make the same call on Min and then on Max, so the wire
 * layout is Min's bytes followed by Max's, and the length is the sum of the two. The property
 * setters refuse null, and the constructors fill both fields, so neither part is ever null and the
 * delegating methods never meet a missing part.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class SlaQueueParams
        : PackableBase, ICustomType, ICloneable, IEquatable<SlaQueueParams>
    {
        #region Constructors
        /// <summary>
        /// Starts both parts as default SlaShaperParams, so Unpack can fill them in place without
        /// any earlier assignment.
        /// </summary>
        public SlaQueueParams()
        {
            this.min = new SlaShaperParams();
            this.max = new SlaShaperParams();
        }

        /// <summary>
        /// Chains to the parameterless constructor first. The property setters then replace those
        /// defaults and throw ArgumentNullException if either argument is null. The given objects
        /// are stored as references, not cloned.
        /// </summary>
        public SlaQueueParams(
            SlaShaperParams min,
            SlaShaperParams max)
            : this()
        {
            this.Min = min;
            this.Max = max;
        }
        #endregion
        #region Public properties
        public SlaShaperParams Min
        {
            get { return this.min; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                this.min = value;
            }
        }

        public SlaShaperParams Max
        {
            get { return this.max; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                this.max = value;
            }
        }

        #endregion
        #region Public instance members
        /// <summary>
        /// Two instances are equal when both Min and Max match field by field; a null argument
        /// gives false.
        /// </summary>
        public bool Equals(SlaQueueParams other)
        {
            if (other == null) { return false; }
            return
                this.Min.Equals(other.Min) &&
                this.Max.Equals(other.Max);
        }

        /// <summary>
        /// Order matters: Unpack reads Min and then Max, so swapping these two writes would
        /// exchange the shapers on a round trip.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Min.Pack(writer);
            this.Max.Pack(writer);
        }

        /// <summary>
        /// Deep copy: each part is cloned, so changing the clone's shapers leaves this instance
        /// untouched.
        /// </summary>
        public SlaQueueParams Clone()
        {
            var clone = new SlaQueueParams();
            clone.Min = this.Min.Clone();
            clone.Max = this.Max.Clone();
            return clone;
        }

        /// <summary>
        /// Sum of both parts; with the fixed 9-byte SlaShaperParams layout, this comes to 18.
        /// </summary>
        public int GetByteLength()
        {
            int size = 0;
            size += this.Min.GetByteLength();
            size += this.Max.GetByteLength();
            return size;
        }

        /// <summary>
        /// Fills the existing Min and Max objects rather than creating new ones, so references
        /// taken earlier from Min or Max see the unpacked values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Min.Unpack(reader);
            this.Max.Unpack(reader);
        }

        #region ICloneable Members

        /// <summary>
        /// Explicit ICloneable implementation; it returns the same deep copy as the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
        #endregion
        #region Private data members
        private SlaShaperParams min;
        private SlaShaperParams max;
        #endregion
    }

    /// <summary>
    /// Describes SlaQueueParams to the framework under the SlaControl category, with no
    /// length-field information.
    /// </summary>
    internal sealed class SlaQueueParamsDescriptor
        : StructureDescriptor<SlaQueueParams>
    {
        public override string ShortName { get { return "SlaQueueParams"; } }
        public override string LongName { get { return "Sla Queue Params"; } }
        public override string Description { get { return "Per-queue SLA parameters"; } }
        public override ICategory Category { get { return Categories.SlaControl; } }
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new MinFieldDescriptor(),
                new MaxFieldDescriptor()
            };
        }
        private sealed class MinFieldDescriptor
            : FieldDescriptor<SlaShaperParams>
        {
            public override string ShortName { get { return "Min"; } }
            public override string LongName { get { return "Min"; } }
            public override string Description { get { return "Min shaper settings"; } }
            public override SlaShaperParams GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaQueueParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((SlaQueueParams)parent).Min;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// A null value reaches the Min setter, which throws ArgumentNullException. That case
            /// is separate from the null-parent check above.
            /// </summary>
            public override void SetValue(object parent, SlaShaperParams value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaQueueParams).IsAssignableFrom(parent.GetType()))
                {
                    ((SlaQueueParams)parent).Min = value;
                } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
        }
        private sealed class MaxFieldDescriptor
            : FieldDescriptor<SlaShaperParams>
        {
            public override string ShortName { get { return "Max"; } }
            public override string LongName { get { return "Max"; } }
            public override string Description { get { return "Max shaper settings"; } }
            public override SlaShaperParams GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaQueueParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((SlaQueueParams)parent).Max;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// A null value is rejected by the Max setter with ArgumentNullException after the
            /// parent checks have passed.
            /// </summary>
            public override void SetValue(object parent, SlaShaperParams value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaQueueParams).IsAssignableFrom(parent.GetType()))
                {
                    ((SlaQueueParams)parent).Max = value;
                } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
        }
    }
}
