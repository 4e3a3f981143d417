/*
 * Exposes the LinkMac value of both GetHostOamDebug request and response objects to the message
 * framework under the name "LinkMac". It reads and writes the property directly on whichever
 * parent type is passed in.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam
{
    internal class GetHostOamDebug_IDField_LinkMacFieldDescriptor : FieldDescriptor<MacAddress, GetHostOamDebugRequestBase, GetHostOamDebugResponseBase>
    {
        public GetHostOamDebug_IDField_LinkMacFieldDescriptor()
            : base("LinkMac", "Link MAC", "The link")
        {
        }

        public override MacAddress GetValue(GetHostOamDebugRequestBase parent)
        {
            return parent.LinkMac;
        }

        public override void SetValue(GetHostOamDebugRequestBase parent, MacAddress value)
        {
            parent.LinkMac = value;
        }


        /// <summary>
        /// The response overloads mirror the request ones, so one descriptor instance serves both
        /// message directions.
        /// </summary>
        public override MacAddress GetValue(GetHostOamDebugResponseBase parent)
        {
            return parent.LinkMac;
        }

        public override void SetValue(GetHostOamDebugResponseBase parent, MacAddress value)
        {
            parent.LinkMac = value;
        }
    }
}
