using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This is a descriptor for the ResetOlt message
    /// </summary>
    sealed class ResetOltDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Type of request this messages uses
        /// </summary>
        public override Type RequestType
        {
            // This request has no paired response type.
            get { return typeof(ResetOltMessage); }
        }

        /// <summary>
        /// Type of response this messages uses
        /// </summary>
        public override Type ResponseType
        {
            // Null signals that there is no reply message, together with the NoResponse option
            // below.
            get { return null; }
        }

        /// <summary>
        /// ID of the message
        /// </summary>
        public override ushort MessageID
        {
            // This must equal the MessageID that ResetOltMessage reports, 0x0006.
            get { return 6; }
        }

        /// <summary>
        /// Short Name of the message
        /// </summary>
        public override string ShortName
        {
            get { return "ResetOlt"; }
        }

        /// <summary>
        /// Full Name of the message
        /// </summary>
        public override string LongName
        {
            get { return "Reset OLT"; }
        }

        /// <summary>
        /// Description of the message
        /// </summary>
        public override string Description
        {
            get { return @"Request OLT reset"; }
        }

        /// <summary>
        /// Message Category
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.NetworkParams; }
        }

        /// <summary>
        /// Tells generic senders not to wait for a reply to this request.
        /// </summary>
        public override MessageOptions Options
        {
            get
            {
                // This must stay in step with ResetOltMessage.Send, which passes a null response.
                return MessageOptions.NoResponse;
            }
        }


//Generate request/response converters

        /// <summary>
        /// Get an enumerable list of request message converters
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get {
                // An empty list, because there is no related message to convert to.
                IMessageConverter[] converters = new IMessageConverter[]{ 
                    };
                return converters;
            }
        }




        /// <summary>
        /// Get an enumerable list of response message converters
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // An empty list, because there is no response type to convert from.
                IMessageConverter[] converters = new IMessageConverter[]{ 
                    };
                return converters;
            }
        }



    }
}
