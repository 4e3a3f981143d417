using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Ixnedex.Host.MessageCodeGenerator", "")]
    internal class TelbezoOnuCapabilitiesParamsDescriptor :
        StructureDescriptor<TelbezoOnuCapabilitiesParams>
    {
        public TelbezoOnuCapabilitiesParamsDescriptor() :
            base("TelbezoOnuCapabilitiesParams", "Telbezo ONU Capabilities Params", "Parameters for TELBEZO \"get ONU capabilities\" TLV", Categories.Telbezo, null)
        {
        }

        /// <summary>
        /// Gets all of the field descriptors in this structure type.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoOnuCapabilitiesParams_ServicesFieldDescriptor(),
                new TelbezoOnuCapabilitiesParams_NumGePortsFieldDescriptor(),
                new TelbezoOnuCapabilitiesParams_GePortMapFieldDescriptor(),
                new TelbezoOnuCapabilitiesParams_NumFePortsFieldDescriptor(),
                new TelbezoOnuCapabilitiesParams_FePortMapFieldDescriptor(),
                new TelbezoOnuCapabilitiesParams_NumPotsPortsFieldDescriptor(),
                new TelbezoOnuCapabilitiesParams_NumE1PortsFieldDescriptor(),
                new TelbezoOnuCapabilitiesParams_NumUpstreamQueuesFieldDescriptor(),
                new TelbezoOnuCapabilitiesParams_NumQueuesPerPortUpMaxFieldDescriptor(),
                new TelbezoOnuCapabilitiesParams_NumDownstreamQueuesFieldDescriptor(),
                new TelbezoOnuCapabilitiesParams_NumQueuesPerPortDnMaxFieldDescriptor(),
                new TelbezoOnuCapabilitiesParams_BatteryBackupFieldDescriptor(),
			};
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Ixnedex.Host.MessageCodeGenerator", "")]
    internal class TelbezoOnuCapabilitiesParams_ServicesFieldDescriptor : 
        FieldDescriptor<TelbezoOnuServicesSupported, TelbezoOnuCapabilitiesParams>
    {
        public TelbezoOnuCapabilitiesParams_ServicesFieldDescriptor():
            base("Services", "Services", "Services supported by this ONU")
        {
        }

        public override TelbezoOnuServicesSupported GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            return parent.Services;
        }

        public override void SetValue(TelbezoOnuCapabilitiesParams parent, TelbezoOnuServicesSupported value)
        {
            parent.Services = value;
        }
    }
}
