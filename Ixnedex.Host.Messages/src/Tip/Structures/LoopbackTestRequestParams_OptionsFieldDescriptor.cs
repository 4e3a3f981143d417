/*
 * Exposes the Options bitmap of LoopbackTestRequestParams as a LoopbackOption field, forwarding
 * reads and writes to the property; on the wire the value is packed as two bytes.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class LoopbackTestRequestParams_OptionsFieldDescriptor
        : FieldDescriptor<LoopbackOption, LoopbackTestRequestParams>
    {
        public LoopbackTestRequestParams_OptionsFieldDescriptor()
            : base("Options", "Options", "Options bitmap")
        {
        }

        public override LoopbackOption GetValue(LoopbackTestRequestParams parent)
        {
            return parent.Options;
        }

        public override void SetValue(LoopbackTestRequestParams parent, LoopbackOption value)
        {
            parent.Options = value;
        }
    }
}
