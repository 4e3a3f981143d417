/*
 * Defines multicast messages for ONU ports, split into per-port group handling and VLAN handling.
 * Most group messages come in two forms: the Ni variants address the ONU by MacAddress, and the
 * others by a port label type. Each class carries only entity and data fields, and its SetTo
 * methods pick the message type and id. The clear messages set the Delete type from
 * SetToGetMessage.
 */
using System;
using AutoPacker;
using Utilities;


namespace OltMessages
{
    #region TELBEZO_LOCAL

    /// <summary>
    /// Reads or sets the maximum group count for one port as a single byte.
    /// </summary>
    public class TelbezoGroupMaxMessage : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.TelbezoGetGroupNumMax);
        }
        public void SetToSetMessage()
        {
            this.SetType(MessageTypes.Set, MessageIds.TelbezoSetGroupNumMax);
        }
        /// <summary>
        /// Null by default, like every TelbezoPortLabelBase field in this file, and stays null
        /// until a caller assigns one.
        /// </summary>
        [MessageField(PackAttributes.OnuEntity)]
        public TelbezoPortLabelBase onuPort;

        [MessageField(PackAttributes.Data)]
        public byte max;
    }

    /// <summary>
    /// Clears every group on a port; the Delete type is set from SetToGetMessage.
    /// </summary>
    public class TelbezoMcastClearGroupsMessage : AutoPackMessage, IGetMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Delete, MessageIds.TelbezoClearMulticastGroups);
        }

        [MessageField(PackAttributes.OnuEntity)]
        public TelbezoPortLabelBase onuPort;
    }

    /// <summary>
    /// Same clear as above, but the ONU is given by MAC and a separate Ni message id is used.
    /// </summary>
    public class TelbezoMcastClearGroupsMessageNi : AutoPackMessage, IGetMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Delete, MessageIds.TelbezoClearMulticastGroupsNi);
        }

        [MessageField(PackAttributes.OnuEntity)]
        public MacAddress onu = MacAddress.Default;
    }

    
    /// <summary>
    /// Adds or deletes the groups in one group set for an ONU given by MAC. The set starts as a new
    /// TelbezoHostIgmpGroupSetBase.
    /// </summary>
    public class TelbezoMcastAddDelGroupsMessageNi : AutoPackMessage, IDeleteMessage, IAddMessage
    {
        public void SetToDeleteMessage()
        {
            this.SetType(MessageTypes.Delete, MessageIds.TelbezoDeleteMulticastGroupsNi);
        }
        public void SetToAddMessage()
        {
            this.SetType(MessageTypes.Add, MessageIds.TelbezoAddMulticastGroupsNi);
        }

        [MessageField(PackAttributes.OnuEntity)]
        public MacAddress onuMac = MacAddress.Default;

        [MessageField(PackAttributes.Data)]
        public TelbezoHostIgmpGroupSetBase groups = new TelbezoHostIgmpGroupSetBase();
    }

    /// <summary>
    /// Port-label form of the add and delete message; its entity is a PortLabel rather than a
    /// TelbezoPortLabelBase.
    /// </summary>
    public class TelbezoMcastAddDelGroupsMessage : AutoPackMessage, IDeleteMessage, IAddMessage
    {
        public void SetToDeleteMessage()
        {
            this.SetType(MessageTypes.Delete, MessageIds.TelbezoDeleteMulticastGroups);
        }
        public void SetToAddMessage()
        {
            this.SetType(MessageTypes.Add, MessageIds.TelbezoAddMulticastGroups);
        }

        [MessageField(PackAttributes.OnuEntity)]
        public PortLabel onuPort = PortLabel.Default;

        [MessageField(PackAttributes.Data)]
        public TelbezoHostIgmpGroupSetBase groups = new TelbezoHostIgmpGroupSetBase();
    }

    public class TelbezoMcastGroupsGetMessageNi : AutoPackMessage, IGetMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.TelbezoGetMulticastGroupsNi);
        }

        [MessageField(PackAttributes.OnuEntity)]
        public MacAddress onuMac = MacAddress.Default;

        /// <summary>
        /// Array-tagged with no count field, and starts empty.
        /// </summary>
        [MessageField(PackAttributes.Data | PackAttributes.Array)]
        public HostTelbezoMcastGroupBase[] groups = new HostTelbezoMcastGroupBase[0];
    }

    public class TelbezoMcastGroupsGetMessage : AutoPackMessage, IGetMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.TelbezoGetMulticastGroups);
        }

        [MessageField(PackAttributes.OnuEntity)]
        public TelbezoPortLabelBase onuPort;

        [MessageField(PackAttributes.Data | PackAttributes.Array)]
        public HostTelbezoMcastGroupBase[] groups = new HostTelbezoMcastGroupBase[0];
    }
    #endregion

    #region TELBEZO_GLOBAL

    /// <summary>
    /// Clears the multicast VLANs of one port, again through SetToGetMessage with the Delete type.
    /// </summary>
    public class TelbezoMcastClearVlansMessage : AutoPackMessage, IGetMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Delete, MessageIds.TelbezoClearMulticastVlans);
        }

        [MessageField(PackAttributes.OnuEntity)]
        public TelbezoPortLabelBase onuPort;
    }


    /// <summary>
    /// One class covers get, add and delete of multicast VLANs. The vlans array holds 16-bit values
    /// and starts empty.
    /// </summary>
    public class TelbezoMcastVlanMessage : AutoPackMessage, IGetMessage, IDeleteMessage, IAddMessage
    {
        
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.TelbezoGetMulticastVlans);
        }
        public void SetToDeleteMessage()
        {
            this.SetType(MessageTypes.Delete, MessageIds.TelbezoDeleteMulticastVlan);
        }

        public void SetToAddMessage()
        {
            this.SetType(MessageTypes.Add, MessageIds.TelbezoAddMulticastVlan);
        }

        [MessageField(PackAttributes.OnuEntity)]
        public TelbezoPortLabelBase onuPort;

        [MessageField(PackAttributes.Data | PackAttributes.Array)]
        public ushort[] vlans = new ushort[0];
    }
    #endregion
}
