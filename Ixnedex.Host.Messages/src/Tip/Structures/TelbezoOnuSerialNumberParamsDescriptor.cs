/*
 * Describes the serial-number parameter structure to the message framework under the Telbezo
 * category, with no parent structure given. GetFields returns one field descriptor per property,
 * in the same order that Pack writes and Unpack reads them. It creates new descriptor instances on
 * each call, so callers never share them.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;

    internal class TelbezoOnuSerialNumberParamsDescriptor : StructureDescriptor<TelbezoOnuSerialNumberParams>
    {
        /// <summary>
        /// Describes TelbezoOnuSerialNumberParams for display and editing.
        /// </summary>
        public TelbezoOnuSerialNumberParamsDescriptor() : base("TelbezoOnuSerialNumberParams", "Telbezo ONU Serial Number Params", "Parameters for TELBEZO \"get ONU serial number\" TLV", Categories.Telbezo, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                   {
                       new TelbezoOnuSerialNumberParams_VendorIdFieldDescriptor(),
                       new TelbezoOnuSerialNumberParams_OnuModelFieldDescriptor(),
                       new TelbezoOnuSerialNumberParams_OnuMacFieldDescriptor(),
                       new TelbezoOnuSerialNumberParams_HwVersionFieldDescriptor(),
                       new TelbezoOnuSerialNumberParams_SwVersionFieldDescriptor(),
                   };
        }
    }

}
