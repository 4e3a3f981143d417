/*
 * Exposes SetPortRequest.Duplex as a Boolean field named "Duplex", with the getter and setter
 * passing straight through to the request property, so generic field code can read or change
 * full-duplex mode.
 */
using System;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetPort_Request_DuplexFieldDescriptor : FieldDescriptor<Boolean, SetPortRequest>
    {		
	public SetPort_Request_DuplexFieldDescriptor()
            : base("Duplex", "Duplex", "Is the port full-duplex?")
    	{
        }

        public override Boolean GetValue(SetPortRequest parent)
        {
	    return parent.Duplex;
        }

        public override void SetValue(SetPortRequest parent, Boolean value)
        {
	    parent.Duplex = value;
        }
    }
}
