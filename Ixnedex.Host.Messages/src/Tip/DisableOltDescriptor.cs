/*
 * Registers the DisableOlt message with the framework. The descriptor ties DisableOltRequest to
 * DisableOltResponse under message ID 0x0009 in the OLT management category, and it declares no
 * request or response converters.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    internal class DisableOltDescriptor : MessageDescriptor
    {
        public DisableOltDescriptor() : 
            base(typeof(DisableOltRequest), typeof(DisableOltResponse), (ushort)0x0009, "DisableOlt", "Disable OLT", "Disable an OLT", Categories.OltManagement)
        {
        }   
        /// <summary>
        /// Each read returns a new, empty array, so callers that iterate the converters find none
        /// and cannot change a shared list.
        /// </summary>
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
    }
}
