/*
 * Exposes SetPortRequest.LengthErrorDiscard as a Boolean field named "LengthErrorDiscard", reading
 * and writing the request property directly, so generic field code can set whether frames with
 * length errors are discarded.
 */
using System;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetPort_Request_LengthErrorDiscardFieldDescriptor : FieldDescriptor<Boolean, SetPortRequest>
    {		
	public SetPort_Request_LengthErrorDiscardFieldDescriptor()
            : base("LengthErrorDiscard", "Length Error Discard", "Does the port discard frames with length errors?")
    	{
        }

        public override Boolean GetValue(SetPortRequest parent)
        {
	    return parent.LengthErrorDiscard;
        }

        public override void SetValue(SetPortRequest parent, Boolean value)
        {
	    parent.LengthErrorDiscard = value;
        }
    }
}
