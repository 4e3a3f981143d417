/*
 * Maps the NumE1Ports property of the ONU capabilities structure to the framework's typed get, set
 * and presence calls.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor class for the TelbezoExtAttributeValueOnuCapabilities1.NumE1Ports field.
    /// </summary>
    class TelbezoExtAttributeValueOnuCapabilities1_NumE1PortsFieldDescriptor : FieldDescriptor<Byte,TelbezoExtAttributeValueOnuCapabilities1>
    {
        /// <summary>
        /// Registers the field as NumE1Ports with display name Num E1 Ports and an empty
        /// description.
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities1_NumE1PortsFieldDescriptor()
			:base("NumE1Ports","Num E1 Ports","")


        {
        }


		public override Byte GetValue(TelbezoExtAttributeValueOnuCapabilities1 parent)
        {
            return parent.NumE1Ports;
        }

		public override void SetValue(TelbezoExtAttributeValueOnuCapabilities1 parent, Byte value)
        {
            // Goes through the property, so PropertyChanged fires only when the value changes.
            parent.NumE1Ports = value;
        }

		public override Boolean GetHasValue(TelbezoExtAttributeValueOnuCapabilities1 parent)
		{
            // Follows HasNumE1Ports, which is false whenever the structure's width byte is 128 or
            // more.
            return parent.HasNumE1Ports;
		}

	}
}
