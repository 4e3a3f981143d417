/*
 * Gives the message framework read and write access to the DebugActive flag of a GetHostOamDebug
 * response, registered as "DebugActive" with the description "On / Off"; unlike the LinkMac
 * descriptor, it has no request side.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam
{
    internal class GetHostOamDebug_Response_DebugActiveFieldDescriptor : FieldDescriptor<bool, GetHostOamDebugResponseBase>
    {
        public GetHostOamDebug_Response_DebugActiveFieldDescriptor()
            : base("DebugActive", "Debug Active", "On / Off")
        {
        }

        public override bool GetValue(GetHostOamDebugResponseBase parent)
        {
            return parent.DebugActive;
        }

        public override void SetValue(GetHostOamDebugResponseBase parent, bool value)
        {
            parent.DebugActive = value;
        }
    }
}
