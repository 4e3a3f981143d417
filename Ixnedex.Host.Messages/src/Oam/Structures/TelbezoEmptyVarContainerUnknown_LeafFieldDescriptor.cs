using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Contains the field descriptor for the 
    /// <see cref="TelbezoEmptyVarContainerUnknown.Leaf">TelbezoEmptyVarContainerUnknown.Leaf</see> 
    /// field.
    /// </summary>
    
    [LanguageAgnostic]
    internal class TelbezoEmptyVarContainerUnknown_LeafFieldDescriptor : 
        FieldDescriptor<ushort, TelbezoEmptyVarContainerUnknown>
    {
        /// <summary>
        /// Describes the raw 16-bit leaf code of an unknown reply.
        /// </summary>
        public 
        TelbezoEmptyVarContainerUnknown_LeafFieldDescriptor()
            : base("Leaf", 
                    "Leaf", 
                    "")
        { }
        
        /// <summary>
        /// Gets the value of this field from the given 
        /// <see cref="TelbezoEmptyVarContainerUnknown"/>.
        /// </summary>
        /// <param name="parent">
        /// The <see cref="TelbezoEmptyVarContainerUnknown"/> from which to get the field's value.
        /// </param>
        /// <returns>
        /// The value of this field contained in <paramref name="parent"/>.
        /// </returns>
        public override ushort 
        GetValue(TelbezoEmptyVarContainerUnknown parent)
        {
            // Returns the raw code, which need not be a known attribute.
            return parent.Leaf;
        }
        
        /// <summary>
        /// Sets the value of this field in the given 
        /// <see cref="TelbezoEmptyVarContainerUnknown"/>.
        /// </summary>
        /// <param name="parent">
        /// The <see cref="TelbezoEmptyVarContainerUnknown"/> in which to set the field's value.
        /// </param>
        /// <param name="value">
        /// The new value of this field in <paramref name="parent"/>.
        /// </param>
        /// <exception cref="MessageFrameworkOperationException">
        /// If <see cref="CanSetValue">CanSetValue</see> is false, or the value is invalid.
        /// </exception>
        public override void 
        SetValue(TelbezoEmptyVarContainerUnknown parent, ushort value)
        {
            // Any 16-bit value is accepted.
            parent.Leaf = value;
        }
    }
}
