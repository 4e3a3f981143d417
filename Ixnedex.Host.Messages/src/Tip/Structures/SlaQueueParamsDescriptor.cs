/*
 * Describes SlaQueueParams to the message framework as a structure with two fields, Min and Max,
 * each read and written through a small field descriptor that calls the matching property.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class SlaQueueParamsDescriptor : StructureDescriptor<SlaQueueParams>
    {
        public SlaQueueParamsDescriptor()
            : base("SlaQueueParams", "Sla Queue Params", "Per-queue SLA parameters", Categories.SlaControl, null)
        {
        }

        /// <summary>
        /// Lists the fields in the same order that Pack writes them, and builds a new array on each
        /// call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] retval = new IFieldDescriptor[2];
            retval[0] = new SlaQueueParams_MinFieldDescriptor();
            retval[1] = new SlaQueueParams_MaxFieldDescriptor();
                return retval;
        }
    }

    internal class SlaQueueParams_MinFieldDescriptor : FieldDescriptor<SlaShaperParams, SlaQueueParams>
    {
        public SlaQueueParams_MinFieldDescriptor()
            : base("Min", "Min", "Min shaper settings")
        {
        }

        public override SlaShaperParams GetValue(SlaQueueParams parent)
        {
            return parent.Min;
        }

        /// <summary>
        /// Goes through the Min setter, so a null value throws ArgumentNullException and an equal
        /// value raises no change event.
        /// </summary>
        public override void SetValue(SlaQueueParams parent, SlaShaperParams value)
        {
            parent.Min = value;
        }
    }

    internal class SlaQueueParams_MaxFieldDescriptor : FieldDescriptor<SlaShaperParams, SlaQueueParams>
    {
        public SlaQueueParams_MaxFieldDescriptor()
            : base("Max", "Max", "Max shaper settings")
        {
        }

        public override SlaShaperParams GetValue(SlaQueueParams parent)
        {
            return parent.Max;
        }

        /// <summary>
        /// Same as for Min: the Max setter rejects null.
        /// </summary>
        public override void SetValue(SlaQueueParams parent, SlaShaperParams value)
        {
            parent.Max = value;
        }
    }
}
