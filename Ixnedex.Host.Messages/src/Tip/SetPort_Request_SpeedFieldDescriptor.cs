/*
 * Exposes the request's port speed as a PortSpeed field named "Speed", with the getter and setter
 * passing straight through to SetPortRequest.Speed.
 */
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetPort_Request_SpeedFieldDescriptor : FieldDescriptor<PortSpeed, SetPortRequest>
    {		
	public SetPort_Request_SpeedFieldDescriptor()
            : base("Speed", "Speed", "Port speed")
    	{
        }

        public override PortSpeed GetValue(SetPortRequest parent)
        {
	    return parent.Speed;
        }

        public override void SetValue(SetPortRequest parent, PortSpeed value)
        {
	    parent.Speed = value;
        }
    }
}
