namespace Ixnedex.Host.Messages.Tip {
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;

    /// <summary>
    /// Exposes the received-query frame-copy setting for generic tools. The value is stored and
    /// returned by reference, not copied.
    /// </summary>
    [FieldDescriptorAttribute]
    internal class GetOltIPMulticastHostCopy_Response_RecvQueryFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerDir, GetOltIPMulticastHostCopyResponseBase> {
        
        /// <summary>
        /// Initializes a new instance of the GetOltIPMulticastHostCopy_Response_RecvQueryFieldDescriptor class.
        /// </summary>
        public GetOltIPMulticastHostCopy_Response_RecvQueryFieldDescriptor() :
                base("RecvQuery", "Recv Query", "Query frames received") {
        }
        
        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The message part to use.</param>
        /// <returns>The field value.</returns>
        public override OltIgmpFwdConPerDir GetValue(GetOltIPMulticastHostCopyResponseBase parent) {
            return parent.RecvQuery;
        }
        
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The message part to use.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(GetOltIPMulticastHostCopyResponseBase parent, OltIgmpFwdConPerDir value) {
            // The structure is stored by reference, so later edits to the passed value change the
            // response.
            parent.RecvQuery = value;
        }
    }
}
