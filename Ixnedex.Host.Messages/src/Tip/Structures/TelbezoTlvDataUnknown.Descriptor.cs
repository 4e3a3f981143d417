/*
 * Describes TelbezoTlvDataUnknown to the framework as a Telbezo-category structure with no fields
 * of its own.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class TelbezoTlvDataUnknownDescriptor : StructureDescriptor<TelbezoTlvDataUnknown>
    {
            public TelbezoTlvDataUnknownDescriptor()
                : base("TelbezoTlvDataUnknown", "Telbezo Tlv Data Unknown", "Unknown TELBEZO TLV data", Categories.Telbezo, null)
            {
            }

            /// <summary>
            /// Returns the fields of this structure.
            /// </summary>
            public override IEnumerable<IFieldDescriptor> GetFields()
            {
                // Empty because TelbezoTlvDataUnknown reads no classified bytes and reports a
                // specific length of 0. Its packed total is therefore only the 1-byte version.
                return new IFieldDescriptor[]
                           {
                            };
            }

    }
}
