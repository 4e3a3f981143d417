namespace Ixnedex.Host.Messages.Tip {
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;

    /// <summary>
    /// Exposes the received-report frame-copy setting for generic tools. The value is stored and
    /// returned by reference, not copied.
    /// </summary>
    [FieldDescriptorAttribute]
    internal class GetOltIPMulticastHostCopy_Response_RecvReportFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerDir, GetOltIPMulticastHostCopyResponseBase> {
        
        /// <summary>
        /// Initializes a new instance of the GetOltIPMulticastHostCopy_Response_RecvReportFieldDescriptor class.
        /// </summary>
        public GetOltIPMulticastHostCopy_Response_RecvReportFieldDescriptor() :
                base("RecvReport", "Recv Report", "Report frames received") {
        }
        
        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The message part to use.</param>
        /// <returns>The field value.</returns>
        public override OltIgmpFwdConPerDir GetValue(GetOltIPMulticastHostCopyResponseBase parent) {
            return parent.RecvReport;
        }
        
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The message part to use.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(GetOltIPMulticastHostCopyResponseBase parent, OltIgmpFwdConPerDir value) {
            // The structure is stored by reference, so later edits to the passed value change the
            // response.
            parent.RecvReport = value;
        }
    }
}
