/*
 * Registers the firmware restart message with the message framework. The descriptor ties the
 * request type to the response type under the FirmwareRestart message ID, supplies names, a
 * description and a category, and offers no converters in either direction.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using URE = Ixnedex.Host.Messages.Version1.FirmwareRestartResponse;
using URM = Ixnedex.Host.Messages.Version1.FirmwareRestartRequest;

namespace Ixnedex.Host.Messages.Version1
{
    internal class FirmwareRestartDescriptor : MessageDescriptor
    {
        public FirmwareRestartDescriptor() : base(typeof(URM), 
                                                    typeof(URE), 
                                                    (ushort)Messages.FirmwareRestart, 
                                                    "FirmwareRestart", 
                                                    "Firmware Restart",
                                                    "Request OLT Firmware restart",
                                                    Categories.NetworkParams)
        {}

        // message converter collections
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // no converters
            get
            {
                // An empty array rather than null, so callers can enumerate the converters without
                // a null check and simply find none.
                return new IMessageConverter[] { };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            // no converters
            get
            {
                return new IMessageConverter[] { };
            }
        }

    
    }
}
