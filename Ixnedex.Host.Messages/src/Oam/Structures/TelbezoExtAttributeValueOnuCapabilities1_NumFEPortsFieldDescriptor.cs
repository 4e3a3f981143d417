/*
 * Maps the NumFEPorts property of the ONU capabilities structure to the framework's typed get, set
 * and presence calls.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor class for the TelbezoExtAttributeValueOnuCapabilities1.NumFEPorts field.
    /// </summary>
    class TelbezoExtAttributeValueOnuCapabilities1_NumFEPortsFieldDescriptor : FieldDescriptor<Byte,TelbezoExtAttributeValueOnuCapabilities1>
    {
        /// <summary>
        /// Registers the field as NumFEPorts with display name Num FE Ports and an empty
        /// description.
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities1_NumFEPortsFieldDescriptor()
			:base("NumFEPorts","Num FE Ports","")


        {
        }


		public override Byte GetValue(TelbezoExtAttributeValueOnuCapabilities1 parent)
        {
            return parent.NumFEPorts;
        }

		public override void SetValue(TelbezoExtAttributeValueOnuCapabilities1 parent, Byte value)
        {
            // Goes through the property, so PropertyChanged fires only when the value changes.
            parent.NumFEPorts = value;
        }

		public override Boolean GetHasValue(TelbezoExtAttributeValueOnuCapabilities1 parent)
		{
            // Follows HasNumFEPorts, which is false whenever the structure's width byte is 128 or
            // more.
            return parent.HasNumFEPorts;
		}

	}
}
