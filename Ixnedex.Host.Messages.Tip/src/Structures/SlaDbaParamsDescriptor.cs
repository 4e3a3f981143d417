/*
 * Describes the four fields of SlaDbaParams to the message framework, so generic code can list,
 * read and write them through descriptors instead of through the properties themselves. The
 * structure descriptor supplies display names, the SlaControl category and the field list. Each
 * nested field descriptor wraps one property behind GetValue and SetValue, which take an untyped
 * parent. Every accessor checks its parent the same way: a null parent raises
 * ArgumentNullException, an object not assignable to SlaDbaParams raises ArgumentException, and
 * only then is the property read or assigned. No descriptor holds state.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Holds no state of its own; every member returns a constant or newly built objects, so any
    /// two instances behave the same.
    /// </summary>
    internal sealed class SlaDbaParamsDescriptor
        : StructureDescriptor<SlaDbaParams>
    {
        public override string ShortName { get { return "SlaDbaParams"; } }
        public override string LongName { get { return "Sla Dba Params"; } }
        public override string Description { get { return "DBA SLA parameters"; } }
        public override ICategory Category { get { return Categories.SlaControl; } }
        /// <summary>
        /// Returns null, so this structure offers no length-field information; both other Sla
        /// descriptors in these files return null as well.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }
        /// <summary>
        /// Builds a new array on each call, so a caller can keep or alter the returned sequence
        /// without affecting later calls. The entries come in the order DbaOptions, PollingLevel,
        /// TdmRate, TdmGrantLength.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new DbaOptionsFieldDescriptor(),
                new PollingLevelFieldDescriptor(),
                new TdmRateFieldDescriptor(),
                new TdmGrantLengthFieldDescriptor()
            };
        }
        /// <summary>
        /// Field typed as SlaDbaOptions; the value passes through unchanged in both directions.
        /// </summary>
        private sealed class DbaOptionsFieldDescriptor
            : FieldDescriptor<SlaDbaOptions>
        {
            public override string ShortName { get { return "DbaOptions"; } }
            public override string LongName { get { return "Dba Options"; } }
            public override string Description { get { return "SLA DBA option bits"; } }
            public override SlaDbaOptions GetValue(object parent)
            {
                // The null test comes first, so a null parent raises ArgumentNullException rather
                // than the type-mismatch ArgumentException below.
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // IsAssignableFrom also accepts types derived from SlaDbaParams, so the cast on
                // the next line cannot fail once this test passes.
                if (parent != null && typeof(SlaDbaParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((SlaDbaParams)parent).DbaOptions;
                } throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Writes straight to the property; this descriptor adds no check of the value itself.
            /// </summary>
            public override void SetValue(object parent, SlaDbaOptions value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaDbaParams).IsAssignableFrom(parent.GetType()))
                {
                    ((SlaDbaParams)parent).DbaOptions = value;
                } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
        }
        /// <summary>
        /// Exposes the byte PollingLevel; SetValue here accepts any value from 0 to 255.
        /// </summary>
        private sealed class PollingLevelFieldDescriptor
            : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "PollingLevel"; } }
            public override string LongName { get { return "Polling Level"; } }
            public override string Description { get { return "DBA lcheduling level (set to 0 on TK3721)"; } }
            public override byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaDbaParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((SlaDbaParams)parent).PollingLevel;
                } throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, byte value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaDbaParams).IsAssignableFrom(parent.GetType()))
                {
                    ((SlaDbaParams)parent).PollingLevel = value;
                } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
        }
        private sealed class TdmRateFieldDescriptor
            : FieldDescriptor<uint>
        {
            public override string ShortName { get { return "TdmRate"; } }
            public override string LongName { get { return "Tdm Rate"; } }
            /// <summary>
            /// By this description the stored count is in 250 µs steps, so a TdmRate of 4 stands
            /// for 4 × 250 µs = 1 ms.
            /// </summary>
            public override string Description { get { return "TDM rate (x 250 us)"; } }
            public override uint GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaDbaParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((SlaDbaParams)parent).TdmRate;
                } throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, uint value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaDbaParams).IsAssignableFrom(parent.GetType()))
                {
                    ((SlaDbaParams)parent).TdmRate = value;
                } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
        }
        private sealed class TdmGrantLengthFieldDescriptor
            : FieldDescriptor<uint>
        {
            public override string ShortName { get { return "TdmGrantLength"; } }
            public override string LongName { get { return "Tdm Grant Length"; } }
            /// <summary>
            /// The unit here is bytes, not the 250 µs steps used by TdmRate, although both fields
            /// are uint.
            /// </summary>
            public override string Description { get { return "TDM grant length (bytes)"; } }
            public override uint GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaDbaParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((SlaDbaParams)parent).TdmGrantLength;
                } throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, uint value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(SlaDbaParams).IsAssignableFrom(parent.GetType()))
                {
                    ((SlaDbaParams)parent).TdmGrantLength = value;
                } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
        }
    }
}
