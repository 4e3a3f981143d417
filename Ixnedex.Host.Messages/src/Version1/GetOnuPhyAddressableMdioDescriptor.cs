/*
 * Describes the Mask and Val fields of GetOnuPhyAddressableMdioResponseBase to the message
 * framework, each a ushort read and written directly through that type's properties. Neither
 * descriptor overrides DisplayMode, so both use the base class's default display.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// RegField descriptor for GetOnuPhyAddressableMdio.Response's Mask field.
    /// </summary>
    internal class GetOnuPhyAddressableMdio_Response_MaskFieldDescriptor
        : FieldDescriptor<ushort, GetOnuPhyAddressableMdioResponseBase>
    {
        /// <summary>
        /// The three strings are the field key, display name and description.
        /// </summary>
        public GetOnuPhyAddressableMdio_Response_MaskFieldDescriptor()
            : base(
                "Mask", 
                "Mask", 
                "Register bit mask"
            )
        {
        }

        /// <summary>
        /// Returns the response's Mask unchanged.
        /// </summary>
        public override ushort GetValue(GetOnuPhyAddressableMdioResponseBase parent)
        {
            return parent.Mask;
        }

        /// <summary>
        /// Writes straight to the response's Mask property.
        /// </summary>
        public override void SetValue(GetOnuPhyAddressableMdioResponseBase parent, ushort value)
        {
            parent.Mask = value;
        }
    }

    /// <summary>
    /// RegField descriptor for GetOnuPhyAddressableMdio.Response's Val field.
    /// </summary>
    internal class GetOnuPhyAddressableMdio_Response_ValFieldDescriptor
        : FieldDescriptor<ushort, GetOnuPhyAddressableMdioResponseBase>
    {
        /// <summary>
        /// Val holds the register's value; its strings follow the same key, name and description
        /// order as Mask.
        /// </summary>
        public GetOnuPhyAddressableMdio_Response_ValFieldDescriptor()
            : base(
                "Val", 
                "Val", 
                "Register value"
            )
        {
        }

        /// <summary>
        /// Returns the response's Val unchanged.
        /// </summary>
        public override ushort GetValue(GetOnuPhyAddressableMdioResponseBase parent)
        {
            return parent.Val;
        }

        /// <summary>
        /// Writes straight to the response's Val property.
        /// </summary>
        public override void SetValue(GetOnuPhyAddressableMdioResponseBase parent, ushort value)
        {
            parent.Val = value;
        }
    }
}
