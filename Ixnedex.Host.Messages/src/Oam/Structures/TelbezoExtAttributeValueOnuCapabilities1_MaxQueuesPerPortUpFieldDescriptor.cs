/*
 * Maps the MaxQueuesPerPortUp property of the ONU capabilities structure to the framework's typed
 * get, set and presence calls.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor class for the TelbezoExtAttributeValueOnuCapabilities1.MaxQueuesPerPortUp field.
    /// </summary>
    class TelbezoExtAttributeValueOnuCapabilities1_MaxQueuesPerPortUpFieldDescriptor : FieldDescriptor<Byte,TelbezoExtAttributeValueOnuCapabilities1>
    {
        /// <summary>
        /// Registers the field with display name Max Queues Per Port Up and an empty description.
        /// </summary>
        public TelbezoExtAttributeValueOnuCapabilities1_MaxQueuesPerPortUpFieldDescriptor()
			:base("MaxQueuesPerPortUp","Max Queues Per Port Up","")


        {
        }


		public override Byte GetValue(TelbezoExtAttributeValueOnuCapabilities1 parent)
        {
            return parent.MaxQueuesPerPortUp;
        }

		public override void SetValue(TelbezoExtAttributeValueOnuCapabilities1 parent, Byte value)
        {
            // Goes through the property, so PropertyChanged fires only when the value changes.
            parent.MaxQueuesPerPortUp = value;
        }

		public override Boolean GetHasValue(TelbezoExtAttributeValueOnuCapabilities1 parent)
		{
            // Follows HasMaxQueuesPerPortUp, which is false whenever the structure's width byte is
            // 128 or more.
            return parent.HasMaxQueuesPerPortUp;
		}

	}
}
