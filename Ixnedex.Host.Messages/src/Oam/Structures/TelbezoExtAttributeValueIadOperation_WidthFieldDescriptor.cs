using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Contains the field descriptor for the 
    /// <see cref="TelbezoExtAttributeValueIadOperation.Width">TelbezoExtAttributeValueIadOperation.Width</see> 
    /// field.
    /// </summary>
    
    [LanguageAgnostic]
    internal class TelbezoExtAttributeValueIadOperation_WidthFieldDescriptor : 
        FieldDescriptor<byte, TelbezoExtAttributeValueIadOperation>
    {
        /// <summary>
        /// Describes the width byte that comes before the operation.
        /// </summary>
        public 
        TelbezoExtAttributeValueIadOperation_WidthFieldDescriptor()
            : base("Width", 
                    "Width", 
                    "")
        { }
        
        /// <summary>
        /// Gets whether or not the value of the field can be set.
        /// </summary>
        /// <value>
        /// True if the value can be set.
        /// </value>
        public override bool 
        CanSetValue
        {
            // Width is worked out from the content, so it can't be set through the descriptor.
            get
            {
                    return false;
            }
        }
        
        /// <summary>
        /// Gets the value of this field from the given 
        /// <see cref="TelbezoExtAttributeValueIadOperation"/>.
        /// </summary>
        /// <param name="parent">
        /// The <see cref="TelbezoExtAttributeValueIadOperation"/> from which to get the field's value.
        /// </param>
        /// <returns>
        /// The value of this field contained in <paramref name="parent"/>.
        /// </returns>
        public override byte 
        GetValue(TelbezoExtAttributeValueIadOperation parent)
        {
            // Reading this can throw InvalidOperationException when the content is larger than 128
            // bytes.
            return parent.Width;
        }
    }
}
