using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Represents a descriptor of the CapturedFrameFromHost message
    /// </summary>
    internal class CapturedFrameFromHostDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CapturedFrameFromHostDescriptor" /> class.
        /// </summary>
        public CapturedFrameFromHostDescriptor()
            : base(
                null,
                typeof (CapturedFrameFromHostMessage),
                0x8015,
                "CapturedFrameFromHost",
                "Captured Frame from Host",
                "A frame that was captured by the OLT and sent to the host",
                Categories.Classification)
        {
        }

        /// <summary>
        /// Gets the request message converters.
        /// </summary>
        /// <returns>A list of request message converters</returns>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // Nothing converts into this message, so the list is empty.
            get
            {
                return new IMessageConverter[]
                           {

                           };
            }
        }

        /// <summary>
        /// Gets response message converters.
        /// </summary>
        /// <returns>A list of response message converters</returns>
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
        /// Gets a list of all field descriptors used in the message
        /// </summary>
        /// <returns>A list of all field descriptors used in the message.</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The order here is the order the fields are packed in.
            return new IFieldDescriptor[]
                       {

                           new CapturedFrameFromHost_Response_SourceFieldDescriptor(),
                           new CapturedFrameFromHost_Response_FrameFieldDescriptor(),
                       };
        }

        /// <summary>
        /// Gets the response message's fields
        /// </summary>
        /// <returns>A list of response field descriptors</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Only the response lists fields, because the request type given to the base
            // constructor is null.
            return new IFieldDescriptor[]
                       {

                           new CapturedFrameFromHost_Response_SourceFieldDescriptor(),
                           new CapturedFrameFromHost_Response_FrameFieldDescriptor(),
                       };
        }
    }
}
