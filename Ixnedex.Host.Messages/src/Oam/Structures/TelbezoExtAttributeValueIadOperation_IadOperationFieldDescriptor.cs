using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Contains the field descriptor for the 
    /// <see cref="TelbezoExtAttributeValueIadOperation.IadOperation">TelbezoExtAttributeValueIadOperation.IadOperation</see> 
    /// field.
    /// </summary>
    
    [LanguageAgnostic]
    internal class TelbezoExtAttributeValueIadOperation_IadOperationFieldDescriptor : 
        FieldDescriptor<TelbezoIadOperation, TelbezoExtAttributeValueIadOperation>
    {
        /// <summary>
        /// Describes the four-byte operation code inside the IAD Operation attribute value.
        /// </summary>
        public 
        TelbezoExtAttributeValueIadOperation_IadOperationFieldDescriptor()
            : base("IadOperation", 
                    "IAD Operation", 
                    "TELBEZO IAD Operation")
        { }
        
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
        public override TelbezoIadOperation 
        GetValue(TelbezoExtAttributeValueIadOperation parent)
        {
            {
                // Returns the stored value even when the field is absent, which is then the
                // default or the last value set.
                return parent.IadOperation;
            }
        }
        
        /// <summary>
        /// Sets the value of this field in the given 
        /// <see cref="TelbezoExtAttributeValueIadOperation"/>.
        /// </summary>
        /// <param name="parent">
        /// The <see cref="TelbezoExtAttributeValueIadOperation"/> in which to set the field's value.
        /// </param>
        /// <param name="value">
        /// The new value of this field in <paramref name="parent"/>.
        /// </param>
        /// <exception cref="MessageFrameworkOperationException">
        /// If <see cref="CanSetValue">CanSetValue</see> is false, or the value is invalid.
        /// </exception>
        public override void 
        SetValue(TelbezoExtAttributeValueIadOperation parent, TelbezoIadOperation value)
        {
            // Goes through the property, so a changed value raises PropertyChanged. Presence is
            // not affected, because that depends on the width.
            parent.IadOperation = value;
        }
        
        /// <summary>
        /// Gets the HasValue field in the given 
        /// <see cref="TelbezoExtAttributeValueIadOperation"/>
        /// </summary>
        /// <param name="parent">
        /// The <see cref="TelbezoExtAttributeValueIadOperation"/> from which 
        /// to get the HasValue field
        /// </param>
        /// <returns>
        /// The value of the field contains in <paramref name="parent"/>.
        /// </returns>
        public override bool GetHasValue(TelbezoExtAttributeValueIadOperation parent)
        {
            // False when the unpacked width was 128 or more.
            return parent.HasIadOperation;
        }
    }
}
