/*
 * Exposes the request's downstream FEC mode as a FecMode field named "FecDown", with the getter
 * and setter passing straight through to SetPortRequest.FecDown.
 */
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetPort_Request_FecDownFieldDescriptor : FieldDescriptor<FecMode, SetPortRequest>
    {		
	public SetPort_Request_FecDownFieldDescriptor()
            : base("FecDown", "Fec Down", "Downstream FEC mode")
    	{
        }

        public override FecMode GetValue(SetPortRequest parent)
        {
	    return parent.FecDown;
        }

        public override void SetValue(SetPortRequest parent, FecMode value)
        {
	    parent.FecDown = value;
        }
    }
}
