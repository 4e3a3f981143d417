/*
 * Exposes SetPortRequest.Autonegotiate as a Boolean field named "Autonegotiate", reading and
 * writing the request property directly so that generic field code can edit it without knowing the
 * request type.
 */
using System;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetPort_Request_AutonegotiateFieldDescriptor : FieldDescriptor<Boolean, SetPortRequest>
    {		
	public SetPort_Request_AutonegotiateFieldDescriptor()
            : base("Autonegotiate", "Autonegotiate", "Is auto-negotiation enabled?")
    	{
        }

        public override Boolean GetValue(SetPortRequest parent)
        {
	    return parent.Autonegotiate;
        }

        public override void SetValue(SetPortRequest parent, Boolean value)
        {
	    parent.Autonegotiate = value;
        }
    }
}
