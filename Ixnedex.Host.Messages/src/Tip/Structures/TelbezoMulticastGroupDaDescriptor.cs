/*
 * Registers metadata for the IdDa multicast group in the Telbezo category, exposing its MAC
 * destination address as an editable field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class TelbezoMulticastGroupDaDescriptor : StructureDescriptor<TelbezoMulticastGroupDa>
    {
        public TelbezoMulticastGroupDaDescriptor()
            : base("TelbezoMulticastGroupDa", "Telbezo Multicast Group Da", "Multicast label that is just a user ID and MAC DA", Categories.Telbezo, null)
        {
        }

        /// <summary>
        /// Lists only Da; no descriptors for the inherited fields are listed here.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                    new  TelbezoMulticastGroupDa_DaFieldDescriptor()
				};
        }

    }
     internal class  TelbezoMulticastGroupDa_DaFieldDescriptor : FieldDescriptor<MacAddress, TelbezoMulticastGroupDa>
    {
        public TelbezoMulticastGroupDa_DaFieldDescriptor()
            : base("Da", "Da", "MAC destination address")
        {
        }

        public override MacAddress GetValue(TelbezoMulticastGroupDa parent)
        {
            return parent.Da;
        }

        /// <summary>
        /// Goes through the Da setter, so a null value throws and a new MacAddress replaces the
        /// stored reference.
        /// </summary>
        public override void SetValue(TelbezoMulticastGroupDa parent, MacAddress value)
        {
            parent.Da = value;
        }

    }
}
