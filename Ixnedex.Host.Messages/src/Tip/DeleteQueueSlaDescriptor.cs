/*
 * Describes the DeleteQueueSla message pair to the message framework: the base constructor ties
 * DeleteQueueSlaRequest and DeleteQueueSlaResponse to ID 0x183, and every field list below names a
 * single Target descriptor.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    partial class DeleteQueueSlaDescriptor : MessageDescriptor
    {
        /// <summary>
        /// 0x183 is 387 in decimal, the same ID that both message classes return from
        /// IMessagePart.MessageID.
        /// </summary>
        public DeleteQueueSlaDescriptor()
            : base(typeof(DeleteQueueSlaRequest), typeof(DeleteQueueSlaResponse), 0x183, "DeleteQueueSla", "Delete Queue SLA",
                "Delete queue SLA", Categories.SlaControl)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // There are no converters; each call returns a new empty array.
                return new IMessageConverter[] { 
				};
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { 
				};
            }
        }
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
				new DeleteQueueSla_IDField_TargetFieldDescriptor (),
			};
        }

        /// <summary>
        /// Target is the ID field and also the whole packed body of both request and response, so
        /// the same descriptor appears in all four lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
				new DeleteQueueSla_IDField_TargetFieldDescriptor (),
			};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
				new DeleteQueueSla_IDField_TargetFieldDescriptor (),
			};
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
				new DeleteQueueSla_IDField_TargetFieldDescriptor (),
			};
        }
    }
}
