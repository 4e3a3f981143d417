/*
 * Exposes a holdover config's width to the message framework as a field that can be read but not
 * set. Its value comes from the Width property.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Width in bytes [computed upon pack].
    /// </summary>
    internal class TelbezoExtAttributeValueHoldoverConfig_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueHoldoverConfig>
    {
        public TelbezoExtAttributeValueHoldoverConfig_WidthFieldDescriptor()
            : base("Width",
                   "Width",
                   "")
        {
        }

        /// <summary>
        /// The framework cannot set the width, because Width is recomputed from the content unless
        /// a width of 128 or more was read.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override byte GetValue(TelbezoExtAttributeValueHoldoverConfig parent)
        {
            return parent.Width;
        }
    }
}
