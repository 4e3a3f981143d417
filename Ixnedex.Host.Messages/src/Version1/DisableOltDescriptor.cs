/*
 * Registers the Disable OLT request and response with code 0x09, which matches the MessageID 9
 * that both classes return, under OLT management. Both converter lists are empty, and no field
 * lists are overridden, since neither class packs any bytes.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    class DisableOltDescriptor : MessageDescriptor
    {
        public DisableOltDescriptor()
            : base(
                  typeof(DisableOltRequest),
                  typeof(DisableOltResponse),
                  0x09,
                  "DisableOlt",
                  "Disable OLT",
                  "Disable an OLT",
                  Categories.OltManagement)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }
    }
}
