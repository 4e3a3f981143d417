using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Describes the <see cref="ResetOltMessage"/> messages and their field contents.
    /// </summary>
    class ResetOltDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public ResetOltDescriptor()
            : base(
                typeof(ResetOltMessage), null,
                0x06, "ResetOlt", "Reset OLT", "Request OLT reset", Categories.NetworkParams)
        {
        }

        /// <summary>
        /// Gets the message options
        /// </summary>
        public override MessageOptions Options
        {
            // NoSync is set for this message only; the meaning of the option is defined by
            // MessageOptions.
            get { return MessageOptions.NoSync; }
        }

        /// <summary>
        /// Gets the collection of converters for converting Reset Olt 
        /// Request into Get requests and responses.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // No converters are listed, because a reset has no Get counterpart.
                return new IMessageConverter[]
                {
                };
            }
        }

        /// <summary>
        /// Gets the collection of converters for converting Reset Olt 
        /// Response into Get requests and responses.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }
    }
}
