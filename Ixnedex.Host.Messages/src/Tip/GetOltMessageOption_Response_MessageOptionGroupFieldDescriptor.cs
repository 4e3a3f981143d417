namespace Ixnedex.Host.Messages.Tip {
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;

    /// <summary>
    /// Describes the list of message options in the response. The entry count is reported through
    /// the descriptor given in the list info, not as a field of its own.
    /// </summary>
    [FieldDescriptorAttribute]
    internal class GetOltMessageOption_Response_MessageOptionGroupFieldDescriptor : FieldDescriptor<BoundedList<OltMessageOption>, GetOltMessageOptionResponseBase> {
        
        /// <summary>
        /// Initializes a new instance of the GetOltMessageOption_Response_MessageOptionGroupFieldDescriptor class.
        /// </summary>
        public GetOltMessageOption_Response_MessageOptionGroupFieldDescriptor() :
                base("MessageOptionGroup", "Message Option Group", "") {
        }
        
        /// <summary>
        /// Gets information about the lists value.
        /// </summary>
        /// <returns>The list information.</returns>
        public override IListFieldInfo GetListInfo() {
            // The third argument ties this list to its NumberOfEntries descriptor, so tools can
            // show the count next to the entries. The other slots are left null.
            return new ListFieldInfo<OltMessageOption>(null, null, new GetOltMessageOption_Response_NumberOfEntriesFieldDescriptor(), null);
        }
        
        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The message part to use.</param>
        /// <returns>The field value.</returns>
        public override BoundedList<OltMessageOption> GetValue(GetOltMessageOptionResponseBase parent) {
            return parent.MessageOptionGroup;
        }
        
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The message part to use.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(GetOltMessageOptionResponseBase parent, BoundedList<OltMessageOption> value) {
            // Whatever rules the parent's MessageOptionGroup setter enforces apply here too.
            parent.MessageOptionGroup = value;
        }
    }
}
