namespace Ixnedex.Host.Messages.Tip {
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;

    /// <summary>
    /// Exposes the frame-copy setting for other received frames. The value is stored and returned
    /// by reference, not copied.
    /// </summary>
    [FieldDescriptorAttribute]
    internal class GetOltIPMulticastHostCopy_Response_RecvOtherFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerDir, GetOltIPMulticastHostCopyResponseBase> {
        
        /// <summary>
        /// Initializes a new instance of the GetOltIPMulticastHostCopy_Response_RecvOtherFieldDescriptor class.
        /// </summary>
        public GetOltIPMulticastHostCopy_Response_RecvOtherFieldDescriptor() :
                base("RecvOther", "Recv Other", "Other frames received") {
        }
        
        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The message part to use.</param>
        /// <returns>The field value.</returns>
        public override OltIgmpFwdConPerDir GetValue(GetOltIPMulticastHostCopyResponseBase parent) {
            return parent.RecvOther;
        }
        
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The message part to use.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(GetOltIPMulticastHostCopyResponseBase parent, OltIgmpFwdConPerDir value) {
            // The structure is stored by reference, so later edits to the passed value change the
            // response.
            parent.RecvOther = value;
        }
    }
}
