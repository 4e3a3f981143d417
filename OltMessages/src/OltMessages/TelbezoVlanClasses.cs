/*
 * Builds the port VLAN requests. HostIfTelbezoVlan reads or writes one port's VLAN mode through a
 * TLV from the HostTelbezoVlanTlvBase family. HostIfTelbezoMulticastVlan gets, adds or deletes
 * multicast VLANs, depending on which SetTo method is called. HostIfClearTelbezoMulticastVlans
 * fixes a Delete request in its constructor and carries only the port.
 */
using OltCommunicationLib;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    #region HostIfTelbezoVlan
    public class HostIfTelbezoVlan : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request | MessageTypes.Get, MessageIds.TelbezoGetVlan);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.Request | MessageTypes.Set, MessageIds.TelbezoSetVlan);
        }

        /// <summary>
        /// Left null until a caller assigns a port label, as in the other requests here.
        /// </summary>
        [MessageField(PackAttributes.Pack_MultipleOf8 | PackAttributes.HideFromCliPrintout)]
        public TelbezoPortLabelBase onuPort;
        /// <summary>
        /// Starts as a bare base instance; assign a mode subclass such as HostTelbezoVlanTlvTag to
        /// carry real settings.
        /// </summary>
        [MessageField(PackAttributes.Pack_4_Bytes)]
        public HostTelbezoVlanTlvBase config = new HostTelbezoVlanTlvBase();
    }
    #endregion

    #region HostIfTelbezoMulticastVlan
    public class HostIfTelbezoMulticastVlan : AutoPackMessage, IGetMessage, IDeleteMessage, IAddMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request | MessageTypes.Get, MessageIds.TelbezoGetMulticastVlans);
        }
        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.Request | MessageTypes.Delete, MessageIds.TelbezoDeleteMulticastVlan);
        }
        public void SetToAddMessage()
        {
            SetType(MessageTypes.Request | MessageTypes.Add, MessageIds.TelbezoAddMulticastVlan);
        }
        [MessageField(PackAttributes.Pack_MultipleOf8 | PackAttributes.HideFromCliPrintout)]
        public TelbezoPortLabelBase onuPort;
        /// <summary>
        /// No count field precedes this array in the class.
        /// </summary>
        [MessageField(PackAttributes.Pack_MultipleOf8)]
        public VlanTag[] vlans = new VlanTag[0];
    }

    public class HostIfClearTelbezoMulticastVlans : AutoPackMessage
    {
        public HostIfClearTelbezoMulticastVlans()
        {
            SetType(MessageTypes.Request | MessageTypes.Delete, MessageIds.TelbezoClearMulticastVlans);
        }
        [MessageField(PackAttributes.Pack_MultipleOf8 | PackAttributes.HideFromCliPrintout)]
        public TelbezoPortLabelBase onuPort;
    }
    #endregion
}
