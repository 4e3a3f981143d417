using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// A class to describe a TELBEZO MxU SNMP Params Unknown.
    /// </summary>
    internal class TelbezoMxuSnmpParamsUnknownDescriptor : StructureDescriptor<TelbezoMxuSnmpParamsUnknown>
    {
        /// <summary>
        /// Constructs a TelbezoMxuSnmpParamsUnknownDescriptor
        /// Default Constructor.
        /// </summary>
        public TelbezoMxuSnmpParamsUnknownDescriptor()
            : base("TelbezoMxuSnmpParamsUnknown", "TELBEZO MxU SNMP Params Unknown", "", Categories.Misc, null)
        {
        }

		/// <summary>
		/// Return enumerable collection of field descriptors.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[1];

			fields[0] = new TelbezoMxuSnmpParamsUnknown_UnknownFieldDescriptor();

			return fields;
		}
	}
}
