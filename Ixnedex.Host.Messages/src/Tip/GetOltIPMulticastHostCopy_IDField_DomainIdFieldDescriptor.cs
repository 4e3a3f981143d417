namespace Ixnedex.Host.Messages.Tip {
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// One descriptor serves both request and response, so DomainId is shown and edited the same
    /// way on each side.
    /// </summary>
    [FieldDescriptorAttribute]
    internal class GetOltIPMulticastHostCopy_IDField_DomainIdFieldDescriptor : FieldDescriptor<ushort, GetOltIPMulticastHostCopyRequestBase, GetOltIPMulticastHostCopyResponseBase> {
        
        /// <summary>
        /// Initializes a new instance of the GetOltIPMulticastHostCopy_IDField_DomainIdFieldDescriptor class.
        /// </summary>
        public GetOltIPMulticastHostCopy_IDField_DomainIdFieldDescriptor() :
                base("DomainId", "Domain ID", "IGMP proxy domain ID") {
        }
        
        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The message part to use.</param>
        /// <returns>The field value.</returns>
        public override ushort GetValue(GetOltIPMulticastHostCopyRequestBase parent) {
            return parent.DomainId;
        }

        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The message part to use.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(GetOltIPMulticastHostCopyRequestBase parent, ushort value) {
            parent.DomainId = value;
        }
        
        /// <summary>
        /// This response-side accessor lets tools edit the echoed ID. Sending a mismatched value
        /// causes IDFieldMismatchException.
        /// </summary>
        public override ushort GetValue(GetOltIPMulticastHostCopyResponseBase parent) {
            return parent.DomainId;
        }
        
        public override void SetValue(GetOltIPMulticastHostCopyResponseBase parent, ushort value) {
            parent.DomainId = value;
        }
    }
}
