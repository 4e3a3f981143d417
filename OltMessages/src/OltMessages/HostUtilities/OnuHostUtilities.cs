/*
 * Enumerations of ONU host configuration values: queue reset modes, sixteen rule priorities, ONU
 * ports, link and queue destinations, and rule action codes. The action codes are split into enums
 * by the parameter each action takes (VID, destination, CoS or none), and their values do not
 * overlap across those enums.
 */
namespace OltMessages.HostUtilities
{
    public enum QueueConfigAction
    {
        None,
        Reset,
        ResetAndWaitForLinkRegistration,
    }

    public enum RulePriority
    {
        Pri0,
        Pri1,
        Pri2,
        Pri3,
        Pri4,
        Pri5,
        Pri6,
        Pri7,
        Pri8,
        Pri9,
        Pri10,
        Pri11,
        Pri12,
        Pri13,
        Pri14,
        Pri15,
    }

    public enum EnumOnuPort : byte
    {
        EPON = 0x00,
        UNI1 = 0x01,
        UNI2 = 0x02,
        UNI3 = 0x03,
        UNI4 = 0x04,
        UNI5 = 0x05,
        UNI6 = 0x06,
        UNI7 = 0x07,
        UNI8 = 0x08,
    }

    public enum LinkDest : byte
    {
        Link0 = 0,
        Link1	= 1,
        Link2 = 2,
        Link3 = 3,
        Link4 = 4,
        Link5 = 5,
        Link6 = 6,
        Link7 = 7,
        Link8 = 8,
    }

    public enum QueueDest : byte
    {
        Queue0 = 0,
        Queue1,
        Queue2,
        Queue3,
        Queue4,
        Queue5,
        Queue6,
        Queue7,
        Queue8,
        Queue9,
        Queue10,
    }

    public enum PortDest 
    {
        Port1 = 1,
        Port2,
        /// <summary>
        /// Shares value 2 with Port2, so the two compare equal and ToString of 2 may yield either
        /// name.
        /// </summary>
        NumberOfPorts = 2

    }

    public enum VidRuleAction
    {
        SetVidAddVlanTag = 5,
        DeleteTagAddTagSetVid = 8,
        /// <summary>
        /// Each forwarding variant is its base code plus 16: 5 becomes 21 and 8 becomes 24, as do
        /// SetDestinationForward and SetCosForward.
        /// </summary>
        SetVidAddTagForward = 21,
        DeleteTagAddTagSetVidForward = 24,
    }

    public enum DestinationRuleAction
    {
        SetDestination = 2,
        SetDestinationForward = 18,
    }
    
    public enum NoParamRuleAction
    {
        DeleteVlanTag = 4,
        ClearAddTag = 9,
        ClearDelTag = 10,
        ClearDelTagAndAddTag = 11,
        Discard = 14,
     }

    public enum CosRuleAction
    {
        SetCos = 6,
        SetCosForward = 22,
    }
}
