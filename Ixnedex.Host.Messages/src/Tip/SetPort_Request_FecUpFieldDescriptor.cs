/*
 * Exposes the request's upstream FEC mode as a FecMode field named "FecUp", with the getter and
 * setter passing straight through to SetPortRequest.FecUp.
 */
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetPort_Request_FecUpFieldDescriptor : FieldDescriptor<FecMode, SetPortRequest>
    {		
	public SetPort_Request_FecUpFieldDescriptor()
            : base("FecUp", "Fec Up", "Upstream FEC mode")
    	{
        }

        public override FecMode GetValue(SetPortRequest parent)
        {
	    return parent.FecUp;
        }

        public override void SetValue(SetPortRequest parent, FecMode value)
        {
	    parent.FecUp = value;
        }
    }
}
