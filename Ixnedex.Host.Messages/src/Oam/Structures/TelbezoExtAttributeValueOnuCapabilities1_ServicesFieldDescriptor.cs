/*
 * Maps the Services property of the ONU capabilities structure to the framework's typed get, set
 * and presence calls, using the enum type rather than the byte it is packed as.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor class for the TelbezoExtAttributeValueOnuCapabilities1.Services field.
    /// </summary>
    class TelbezoExtAttributeValueOnuCapabilities1_ServicesFieldDescriptor : FieldDescriptor<TelbezoSupportedServices,TelbezoExtAttributeValueOnuCapabilities1>
    {
        /// <summary>
        /// Registers the field as Services with the same display name and an empty description.
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities1_ServicesFieldDescriptor()
			:base("Services","Services","")


        {
        }


		public override TelbezoSupportedServices GetValue(TelbezoExtAttributeValueOnuCapabilities1 parent)
        {
            return parent.Services;
        }

		public override void SetValue(TelbezoExtAttributeValueOnuCapabilities1 parent, TelbezoSupportedServices value)
        {
            // Goes through the property, so PropertyChanged fires only when the value changes.
            parent.Services = value;
        }

		public override Boolean GetHasValue(TelbezoExtAttributeValueOnuCapabilities1 parent)
		{
            // Follows HasServices, which is false whenever the structure's width byte is 128 or
            // more.
            return parent.HasServices;
		}

	}
}
