/*
 * Describes the multicast VLAN provisioning structure to the message framework by its Operation
 * field. The descriptor gives one common field, the operation, whose field descriptor reads and
 * writes the parent's Operation property. It also gives a table of five subclass entries: four
 * keyed by an operation value and one carrying no key.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Maps each operation value to its subclass so editors and unpacking pick the right type.
    /// </summary>
    internal class TelbezoMulticastVlanProvDescriptor : ClassifiedStructureDescriptor<TelbezoMulticastVlanProv, TelbezoMulticastVlanOperation>
    {
        /// <summary>
        /// The constructor gives the base its own operation field descriptor, separate from the
        /// instance that GetCommonFields builds on each call.
        /// </summary>
        public TelbezoMulticastVlanProvDescriptor()
            : base("TelbezoMulticastVlanProv", "TELBEZO Multicast VLAN Prov", "", Categories.Misc, null, new TelbezoMulticastVlanProv_OperationFieldDescriptor())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            // A new array is built on every call, so a caller changing the result alters no shared
            // list.
            var retVal = new IFieldDescriptor[1];
            retVal[0] = new TelbezoMulticastVlanProv_OperationFieldDescriptor();

            return retVal;
        }

        public override IEnumerable<SubStructureDescriptor<TelbezoMulticastVlanOperation>> GetSubStructures()
        {
            // Keep this array size in step with the number of entries below.
            var retVal = new SubStructureDescriptor<TelbezoMulticastVlanOperation>[5];

            // Fallback for operation values with no dedicated subclass.
            retVal[0] = new SubStructureDescriptor<TelbezoMulticastVlanOperation>(typeof(TelbezoMulticastVlanProvUnknown));
             retVal[1] = new SubStructureDescriptor<TelbezoMulticastVlanOperation>(typeof(TelbezoMulticastVlanProvDelete), TelbezoMulticastVlanOperation.Delete);
             retVal[2] = new SubStructureDescriptor<TelbezoMulticastVlanOperation>(typeof(TelbezoMulticastVlanProvAdd), TelbezoMulticastVlanOperation.Add);
             retVal[3] = new SubStructureDescriptor<TelbezoMulticastVlanOperation>(typeof(TelbezoMulticastVlanProvClear), TelbezoMulticastVlanOperation.Clear);
             // The List operation maps to the Get subclass, not to a subclass named after List.
             retVal[4] = new SubStructureDescriptor<TelbezoMulticastVlanOperation>(typeof(TelbezoMulticastVlanProvGet), TelbezoMulticastVlanOperation.List);

            return retVal;
        }
    }

    internal class TelbezoMulticastVlanProv_OperationFieldDescriptor : FieldDescriptor<TelbezoMulticastVlanOperation, TelbezoMulticastVlanProv>
    {
        public TelbezoMulticastVlanProv_OperationFieldDescriptor()
            : base("Operation", "Operation", "")
        {
        }

        /// <summary>
        /// Reads straight from the parent, so a null parent throws here.
        /// </summary>
        public override TelbezoMulticastVlanOperation GetValue(TelbezoMulticastVlanProv parent)
        {
            return parent.Operation;
        }

        /// <summary>
        /// Writes straight to the parent's Operation property, so any checks in its setter apply.
        /// </summary>
        public override void SetValue(TelbezoMulticastVlanProv parent, TelbezoMulticastVlanOperation value)
        {
            parent.Operation = value;
        }
    }
}
