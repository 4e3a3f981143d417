namespace Ixnedex.Host.Messages.Tip {
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Reserved is a single byte placed last in the response. Its description asks for 0, but the
    /// setter accepts any byte.
    /// </summary>
    [FieldDescriptorAttribute]
    internal class GetOltIPMulticastHostCopy_Response_ReservedFieldDescriptor : FieldDescriptor<byte, GetOltIPMulticastHostCopyResponseBase> {
        
        /// <summary>
        /// Initializes a new instance of the GetOltIPMulticastHostCopy_Response_ReservedFieldDescriptor class.
        /// </summary>
        public GetOltIPMulticastHostCopy_Response_ReservedFieldDescriptor() :
                base("Reserved", "Reserved", "Reserved -- set to 0") {
        }
        
        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The message part to use.</param>
        /// <returns>The field value.</returns>
        public override byte GetValue(GetOltIPMulticastHostCopyResponseBase parent) {
            return parent.Reserved;
        }
        
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The message part to use.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(GetOltIPMulticastHostCopyResponseBase parent, byte value) {
            // No range check is made, so tools can write nonzero values, and ToSetRequest passes
            // them on.
            parent.Reserved = value;
        }
    }
}
