/*
 * Describes TelbezoDbaQueueSet to the framework as two fields, the one-byte Reported bitmap and
 * the Thresholds list, in the order the structure packs them. Both field descriptors read and
 * write through the structure's properties. The list field reports its fixed entry bounds through
 * GetListInfo.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class TelbezoDbaQueueSetDescriptor : StructureDescriptor<TelbezoDbaQueueSet>
    {
        /// <summary>
        /// Basic constructor
        /// </summary>
        public TelbezoDbaQueueSetDescriptor()
            : base("TelbezoDbaQueueSet", ("Telbezo Dba Queue Set"), ("Single queue set for the get/set link TELBEZO DBA parameters message"), Categories.Telbezo)
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order matches Pack: Reported (1 byte) followed by eight 2-byte thresholds, 17
            // bytes in all.
            IFieldDescriptor[] fields = new IFieldDescriptor[2];
            fields[0] = new TelbezoDbaQueueSet_ReportedFieldDescriptor();
            fields[1] = new TelbezoDbaQueueSet_ThresholdsFieldDescriptor();
            return fields;
        }
    }
    class TelbezoDbaQueueSet_ReportedFieldDescriptor : FieldDescriptor<System.Byte, TelbezoDbaQueueSet>
    {
        public TelbezoDbaQueueSet_ReportedFieldDescriptor()
            : base("Reported", ("Reported"), ("Bitmap of which of the following thresholds are to be used"))
        {
        }

        public override Byte GetValue(TelbezoDbaQueueSet parent) 
        { 
            return parent.Reported;
        }
        /// <summary>
        /// Assigning a value equal to the current one is ignored and raises no change event.
        /// </summary>
        public override void SetValue(TelbezoDbaQueueSet parent, Byte value) 
        {
            parent.Reported = value;
        }
    }
    class TelbezoDbaQueueSet_ThresholdsFieldDescriptor : FieldDescriptor<BoundedList<System.UInt16>, TelbezoDbaQueueSet>
    {
        public TelbezoDbaQueueSet_ThresholdsFieldDescriptor()
            : base("Thresholds", ("Thresholds"), ("Reporting thresholds 0-7"))
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // These bounds must match the 8-entry list in TelbezoDbaQueueSet, or the property setter
            // will reject the value.
            return new ListFieldInfo<System.UInt16>(8, 8);
        }

        public override BoundedList<UInt16> GetValue(TelbezoDbaQueueSet parent) 
        { 
            return parent.Thresholds;
        }
        /// <summary>
        /// The setter ignores the same list instance and throws ArgumentNullException on null. It
        /// throws ArgumentException when the list's minimum or maximum entry count differs from the
        /// current 8.
        /// </summary>
        public override void SetValue(TelbezoDbaQueueSet parent, BoundedList<UInt16> value) 
        {
            parent.Thresholds = value;
        }
    }
}
