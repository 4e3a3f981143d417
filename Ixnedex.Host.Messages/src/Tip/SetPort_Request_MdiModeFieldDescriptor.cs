/*
 * Exposes the request's MDI mode as an MdiMode field named "MdiMode", with the getter and setter
 * passing straight through to SetPortRequest.MdiMode.
 */
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetPort_Request_MdiModeFieldDescriptor : FieldDescriptor<MdiMode, SetPortRequest>
    {		
	public SetPort_Request_MdiModeFieldDescriptor()
            : base("MdiMode", "Mdi Mode", "MDI mode")
    	{
        }

        public override MdiMode GetValue(SetPortRequest parent)
        {
	    return parent.MdiMode;
        }

        public override void SetValue(SetPortRequest parent, MdiMode value)
        {
	    parent.MdiMode = value;
        }
    }
}
