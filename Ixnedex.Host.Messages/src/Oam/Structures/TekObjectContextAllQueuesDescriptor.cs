/*
 * Describes TekObjectContextAllQueues to the message framework as three UInt16 fields: port, link
 * and queue number. Its descriptors forward reads, writes and presence checks to the structure's
 * properties. The fields are listed in the order Pack writes them, two bytes each, giving six
 * bytes after the base context when all three are present.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class TekObjectContextAllQueuesDescriptor : StructureDescriptor<TekObjectContextAllQueues>
    {
        public TekObjectContextAllQueuesDescriptor() 
            : base("TekObjectContextAllQueues", "Tek Object Context All Queues", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Presence for all three fields comes from the same test on the structure, lengthCache
            // below 128, so either all of them are encoded or none. For example, with lengthCache
            // at 128 the specific byte length drops from 6 to 0.
            IFieldDescriptor[] fields = new IFieldDescriptor[] {
                new TekObjectContextAllQueues_PortNumberFieldDescriptor(),
                new TekObjectContextAllQueues_LinkNumberFieldDescriptor(),
                new TekObjectContextAllQueues_QueueNumberFieldDescriptor()
                };

            return fields;
        }
    }

    class TekObjectContextAllQueues_PortNumberFieldDescriptor : FieldDescriptor<UInt16, TekObjectContextAllQueues>
    {
        public TekObjectContextAllQueues_PortNumberFieldDescriptor() : base("PortNumber", "Port Number", "") { }
        public override UInt16 GetValue(TekObjectContextAllQueues parent) { return parent.PortNumber; }
        /// <summary>
        /// Setting through this descriptor goes through the PortNumber setter, which raises
        /// PropertyChanged only when the number actually changes. The link and queue descriptors
        /// behave the same way.
        /// </summary>
        public override void SetValue(TekObjectContextAllQueues parent, UInt16 value) { parent.PortNumber = value; }
        public override bool GetHasValue(TekObjectContextAllQueues parent) { return parent.HasPortNumber; }
    }

    class TekObjectContextAllQueues_LinkNumberFieldDescriptor : FieldDescriptor<UInt16, TekObjectContextAllQueues>
    {
        public TekObjectContextAllQueues_LinkNumberFieldDescriptor() : base("LinkNumber", "Link Number", "") { }
        public override UInt16 GetValue(TekObjectContextAllQueues parent) { return parent.LinkNumber; }
        public override void SetValue(TekObjectContextAllQueues parent, UInt16 value) { parent.LinkNumber = value; }
        public override bool GetHasValue(TekObjectContextAllQueues parent) { return parent.HasLinkNumber; }
    }

    class TekObjectContextAllQueues_QueueNumberFieldDescriptor : FieldDescriptor<UInt16, TekObjectContextAllQueues>
    {
        public TekObjectContextAllQueues_QueueNumberFieldDescriptor() : base("QueueNumber", "Queue Number", "") { }
        public override UInt16 GetValue(TekObjectContextAllQueues parent) { return parent.QueueNumber; }
        public override void SetValue(TekObjectContextAllQueues parent, UInt16 value) { parent.QueueNumber = value; }
        public override bool GetHasValue(TekObjectContextAllQueues parent) { return parent.HasQueueNumber; }
    }
}
