/*
 * Presents OltRuleActionSetQueue to the framework as a Classification structure with one field,
 * Queue. That field's descriptor gets and sets the value through the action's property.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class OltRuleActionSetQueueDescriptor : StructureDescriptor<OltRuleActionSetQueue>
    {
        public OltRuleActionSetQueueDescriptor()
            : base("OltRuleActionSetQueue",
                        "OLT Rule Action Set Queue",
                        "OLT rule action for 'SetQueue'",
                        Categories.Classification)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new OltRuleActionSetQueue_QueueFieldDescriptor() };
        }
    }


    class OltRuleActionSetQueue_QueueFieldDescriptor : FieldDescriptor<OltQueueLabel, OltRuleActionSetQueue>
    {
        public OltRuleActionSetQueue_QueueFieldDescriptor()
            : base("Queue", "Queue", "Destination queue")
        {
        }

        public override OltQueueLabel GetValue(OltRuleActionSetQueue parent)
        {
            return parent.Queue;
        }

        /// <summary>
        /// The value goes through the Queue setter, so null throws ArgumentNullException and an
        /// equal label raises no change event.
        /// </summary>
        public override void SetValue(OltRuleActionSetQueue parent, OltQueueLabel value)
        {
            parent.Queue = value;
        }
    }
}
