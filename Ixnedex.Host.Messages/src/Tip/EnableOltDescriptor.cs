using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Class to describe the request and response for the Enable_Olt_Response message.
    /// </summary>
    internal class EnableOltDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Constructor for Message Descriptor.
        /// </summary>
         
        public EnableOltDescriptor()
            :
            base(typeof(EnableOltRequest), typeof(EnableOltResponse), MessageId,
            "EnableOlt", "Enable OLT", "Enable an OLT", Categories.OltManagement)
        {
        }

        /// <summary>
        /// Message ID
        /// </summary>
        public new const ushort MessageId = 0x0008;




        /// <summary>
        /// Gets the converters for converting the request to/from bytes.
        /// </summary>
        /// <returns>converters</returns>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            {
                // Neither direction has a payload, so no converters are needed.
                return new IMessageConverter[0] ;
            }
        }
        
        /// <summary>
        /// Gets the converters for converting the response to/from bytes.
        /// </summary>
        /// <returns>converters</returns>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[0] ;
            }
        }
        
    }
}
