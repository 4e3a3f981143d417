/*
 * Describes AutonomousMultiPartTestMessage to the message framework: its ID, names, help text and
 * category, and its single RecData field. The message is marked ResponseOnly, and the descriptor
 * supplies no converters in either direction. The field descriptor reads and writes RecData
 * through the message's property, so the setter's null and bounds checks apply to edits made
 * through the framework.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class AutonomousMultiPartTestDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID given here is the same value that AutonomousMultiPartTestMessage reports as its
        /// MessageID.
        /// </summary>
        public AutonomousMultiPartTestDescriptor() : base(null, typeof(AutonomousMultiPartTestMessage), 0x8017, @"AutonomousMultiPartTest", @"Autonomous Multi Part Test", @"Autonomous message that is received as the result of a 'TkOltMultiPartAutonomousTest'", Categories.Developer)
        {
        }
        public override MessageOptions Options
        {
            get
            {
                return MessageOptions.ResponseOnly;
            }
        }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
{
};
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
{
};
            }
        }
        /// <summary>
        /// The full field list and the response field list hold the same single descriptor, because
        /// the message is ResponseOnly.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
{
new AutonomousMultiPartTest_Response_RecDataFieldDescriptor()
};
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
{
new AutonomousMultiPartTest_Response_RecDataFieldDescriptor()
};
        }
    }
    internal class AutonomousMultiPartTest_Response_RecDataFieldDescriptor : FieldDescriptor<BoundedList<byte>, AutonomousMultiPartTestMessage>
    {
        public AutonomousMultiPartTest_Response_RecDataFieldDescriptor() : base(@"RecData", @"Rec Data", @"The received data -- should be incrementing bytes")
        {
        }
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Advanced;
            }
        }
        public override IListFieldInfo GetListInfo()
        {
            // Every list limit is passed as null.
            return new ListFieldInfo<byte>(null, null, null, (object)null);
        }
        /// <summary>
        /// Returns the message's own list rather than a copy, so changing it in place alters the
        /// message without raising a property notification.
        /// </summary>
        public override BoundedList<byte> GetValue(AutonomousMultiPartTestMessage parent)
        {
            return parent.RecData;
        }
        /// <summary>
        /// Assignment goes through the RecData setter, so a null or differently bounded list
        /// throws.
        /// </summary>
        public override void SetValue(AutonomousMultiPartTestMessage parent, BoundedList<byte> value)
        {
            parent.RecData = value;
        }
    }
}
