using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Contains the field descriptor for the 
    /// <see cref="TelbezoEmptyVarContainerUnknown.Error">TelbezoEmptyVarContainerUnknown.Error</see> 
    /// field.
    /// </summary>
    
    [LanguageAgnostic]
    internal class TelbezoEmptyVarContainerUnknown_ErrorFieldDescriptor : 
        FieldDescriptor<OamErrorCode, TelbezoEmptyVarContainerUnknown>
    {
        /// <summary>
        /// Describes the one-byte error code of an unknown reply.
        /// </summary>
        public 
        TelbezoEmptyVarContainerUnknown_ErrorFieldDescriptor()
            : base("Error", 
                    "Error", 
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
        public override OamErrorCode 
        GetValue(TelbezoEmptyVarContainerUnknown parent)
        {
            // Returns the stored code, even one with no named member.
            return parent.Error;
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
        SetValue(TelbezoEmptyVarContainerUnknown parent, OamErrorCode value)
        {
            // Goes through the property, so a changed value raises PropertyChanged.
            parent.Error = value;
        }
    }
}
