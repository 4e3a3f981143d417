/*
 * Get or Set request for the MPCP deregistration timeout of one OLT EPON port, held as a 32-bit
 * millisecond count.
 */
using AutoPacker;

namespace OltMessages
{
public class MessageMpcpOltDeregistrationTimeout : AutoPackMessage, IGetMessage, ISetMessage
{
    public void SetToGetMessage() 
    {
        SetType(MessageTypes.Get, MessageIds.GetMpcpDeregistrationTimeout);
	}
    public void SetToSetMessage() 
	{
        SetType(MessageTypes.Set, MessageIds.SetMpcpDeregistrationTimeout);
	}

    [MessageField(MessageFieldAttribute.ObjectLabel)]
    public Utilities. PortLabel oltEpon = Utilities. PortLabel.Default;
    /// <summary>
    /// Milliseconds, so 1000 is one second; the uint range tops out near 49.7 days.
    /// </summary>
    [MessageField(MessageFieldAttribute.UInt32)]
    public uint timeToWaitBeforeDeregMs;
}
}
