using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This is a descriptor for the EnableOlt message
    /// </summary>
    sealed class EnableOltDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Type of request this messages uses
        /// </summary>
        public override Type RequestType
        {
            // The request type is paired with the response type below under message ID 8.
            get { return typeof(EnableOltRequest); }
        }

        /// <summary>
        /// Type of response this messages uses
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(EnableOltResponse); }
        }

        /// <summary>
        /// ID of the message
        /// </summary>
        public override ushort MessageID
        {
            // This must equal the MessageID of EnableOltRequest and EnableOltResponse, which is
            // 0x0008.
            get { return 8; }
        }

        /// <summary>
        /// Short Name of the message
        /// </summary>
        public override string ShortName
        {
            get { return "EnableOlt"; }
        }

        /// <summary>
        /// Full Name of the message
        /// </summary>
        public override string LongName
        {
            get { return "Enable OLT"; }
        }

        /// <summary>
        /// Description of the message
        /// </summary>
        public override string Description
        {
            get { return @"Enable an OLT"; }
        }

        /// <summary>
        /// Message Category
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.OltManagement; }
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
                // An empty list, because there is no related request to convert to. The message
                // also has no fields, so no field descriptors are listed.
                IMessageConverter[] converters = new IMessageConverter[]{ 
                    };
                return converters;
            }
        }



    }
}
