namespace Ixnedex.Host.Messages.Tip {
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;

    /// <summary>
    /// Exposes the generated-report frame-copy setting for generic display and editing. The value
    /// is a per-direction structure shared with the response, not copied.
    /// </summary>
    [FieldDescriptorAttribute]
    internal class GetOltIPMulticastHostCopy_Response_GenReportFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerDir, GetOltIPMulticastHostCopyResponseBase> {
        
        /// <summary>
        /// Initializes a new instance of the GetOltIPMulticastHostCopy_Response_GenReportFieldDescriptor class.
        /// </summary>
        public GetOltIPMulticastHostCopy_Response_GenReportFieldDescriptor() :
                base("GenReport", "Gen Report", "Report frames generated") {
        }
        
        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The message part to use.</param>
        /// <returns>The field value.</returns>
        public override OltIgmpFwdConPerDir GetValue(GetOltIPMulticastHostCopyResponseBase parent) {
            return parent.GenReport;
        }
        
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The message part to use.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(GetOltIPMulticastHostCopyResponseBase parent, OltIgmpFwdConPerDir value) {
            // The structure is stored by reference, so later edits to the passed value change the
            // response.
            parent.GenReport = value;
        }
    }
}
