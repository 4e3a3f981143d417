/*
 * Describes OnuInfoTlvTelbezo for the message framework. It routes its one editable field through
 * a field descriptor that reads and writes the TelbezoTlvData property.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
#pragma warning disable 1591


namespace Ixnedex.Host.Messages.Tip.Structures {
    /// <summary>
    /// Exposes only the TELBEZO data field; the OUI is fixed and is not listed.
    /// </summary>
    internal class OnuInfoTlvTelbezoDescriptor : StructureDescriptor<OnuInfoTlvTelbezo> {
        public OnuInfoTlvTelbezoDescriptor() : base("OnuInfoTlvTelbezo", "ONU Info Tlv Telbezo", "Parameters for TELBEZO ONU information TLVs", Categories.OnuManagement) {

        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
                new OnuInfoTlvTelbezo_TelbezoTlvDataFieldDescriptor(),
            };
        }
    }
    /// <summary>
    /// Generic arguments give the field type first and the owning structure second.
    /// </summary>
    internal class OnuInfoTlvTelbezo_TelbezoTlvDataFieldDescriptor : FieldDescriptor<TelbezoTlvDataBase, OnuInfoTlvTelbezo> {

        public OnuInfoTlvTelbezo_TelbezoTlvDataFieldDescriptor() : base("TelbezoTlvData", "Telbezo Tlv Data", "TELBEZO ONU Tlv Data") {
        }

        public override TelbezoTlvDataBase GetValue(OnuInfoTlvTelbezo parent) {
            return parent.TelbezoTlvData;
        }
        /// <summary>
        /// The value goes through the property setter, not the field. Setting the same instance
        /// does nothing and raises no event, a null value throws ArgumentNullException, and any
        /// other value raises PropertyChanged.
        /// </summary>
        public override void SetValue(OnuInfoTlvTelbezo parent, TelbezoTlvDataBase value) {
            parent.TelbezoTlvData = value;
        }
    }
}
#pragma warning restore 1591
