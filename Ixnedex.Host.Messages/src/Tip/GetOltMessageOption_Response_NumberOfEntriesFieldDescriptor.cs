namespace Ixnedex.Host.Messages.Tip {
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Describes the entry count of a get-message-option response for generic tools. The value is
    /// read-only and comes straight from the response, so it always matches what was unpacked.
    /// </summary>
    [FieldDescriptorAttribute]
    internal class GetOltMessageOption_Response_NumberOfEntriesFieldDescriptor : FieldDescriptor<ushort, GetOltMessageOptionResponseBase> {
        
        /// <summary>
        /// Initializes a new instance of the GetOltMessageOption_Response_NumberOfEntriesFieldDescriptor class.
        /// </summary>
        public GetOltMessageOption_Response_NumberOfEntriesFieldDescriptor() :
                base("NumberOfEntries", "Number Of Entries", "") {
        }
        
        /// <summary>
        /// Gets a value indicating whether CanSetValue is true.
        /// </summary>
        public override bool CanSetValue {
            // A count field is never edited directly. It follows from the list it counts, so
            // setting it separately could disagree with the entries.
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The message part to use.</param>
        /// <returns>The field value.</returns>
        public override ushort GetValue(GetOltMessageOptionResponseBase parent) {
            return parent.NumberOfEntries;
        }
    }
}
