/*
 * Exposes the structure's computed Width to the framework as a read-only byte field.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor class for the TelbezoExtAttributeValueOnuCapabilities1.Width field.
    /// </summary>
    class TelbezoExtAttributeValueOnuCapabilities1_WidthFieldDescriptor : FieldDescriptor<Byte,TelbezoExtAttributeValueOnuCapabilities1>
    {
        public TelbezoExtAttributeValueOnuCapabilities1_WidthFieldDescriptor()
			:base("Width","Width","")


        {
        }

        /// <summary>
        /// Width is derived from the other fields and the unparsed bytes, so the framework may not
        /// set it.
        /// </summary>
        public override Boolean CanSetValue { get { return false; } }

		public override Byte GetValue(TelbezoExtAttributeValueOnuCapabilities1 parent)
        {
            // Uses the computed getter, which returns 0 for exactly 128 bytes and throws above
            // 128.
            return parent.Width;
        }

    }
}
