/*
 * Maps the NumGEPorts property of the ONU capabilities structure to the framework's typed get, set
 * and presence calls.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor class for the TelbezoExtAttributeValueOnuCapabilities1.NumGEPorts field.
    /// </summary>
    class TelbezoExtAttributeValueOnuCapabilities1_NumGEPortsFieldDescriptor : FieldDescriptor<Byte,TelbezoExtAttributeValueOnuCapabilities1>
    {
        /// <summary>
        /// Registers the field as NumGEPorts with display name Num GE Ports and an empty
        /// description.
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities1_NumGEPortsFieldDescriptor()
			:base("NumGEPorts","Num GE Ports","")


        {
        }


		public override Byte GetValue(TelbezoExtAttributeValueOnuCapabilities1 parent)
        {
            return parent.NumGEPorts;
        }

		public override void SetValue(TelbezoExtAttributeValueOnuCapabilities1 parent, Byte value)
        {
            // Goes through the property, so PropertyChanged fires only when the value changes.
            parent.NumGEPorts = value;
        }

		public override Boolean GetHasValue(TelbezoExtAttributeValueOnuCapabilities1 parent)
		{
            // Follows HasNumGEPorts, which is false whenever the structure's width byte is 128 or
            // more.
            return parent.HasNumGEPorts;
		}

	}
}
