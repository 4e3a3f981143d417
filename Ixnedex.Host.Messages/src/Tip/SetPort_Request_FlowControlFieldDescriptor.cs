/*
 * Exposes SetPortRequest.FlowControl as a Boolean field named "FlowControl", reading and writing
 * the request property directly so that generic field code can toggle flow control.
 */
using System;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetPort_Request_FlowControlFieldDescriptor : FieldDescriptor<Boolean, SetPortRequest>
    {		
	public SetPort_Request_FlowControlFieldDescriptor()
            : base("FlowControl", "Flow Control", "Is flow control enabled?")
    	{
        }

        public override Boolean GetValue(SetPortRequest parent)
        {
	    return parent.FlowControl;
        }

        public override void SetValue(SetPortRequest parent, Boolean value)
        {
	    parent.FlowControl = value;
        }
    }
}
