/*
 * Exposes the request's Raman mitigation setting as a RamanMitigationMode field named
 * "RamanMitigation", with the getter and setter passing straight through to the SetPortRequest
 * property.
 */
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetPort_Request_RamanMitigationFieldDescriptor : FieldDescriptor<RamanMitigationMode, SetPortRequest>
    {		
	public SetPort_Request_RamanMitigationFieldDescriptor()
            : base("RamanMitigation", "Raman Mitigation", "Raman Mitigation mode")
    	{
        }

        public override RamanMitigationMode GetValue(SetPortRequest parent)
        {
	    return parent.RamanMitigation;
        }

        public override void SetValue(SetPortRequest parent, RamanMitigationMode value)
        {
	    parent.RamanMitigation = value;
        }
    }
}
