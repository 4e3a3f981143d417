/*
 * Two FEC messages for an ONU and a multicast group entry. HostIfOnuFec reads or sets an ONU's FEC
 * state through its SetTo methods. HostIfGetOnuFecAbility fixes its Get type and id in its
 * constructor. OnuIgmpGroup pairs a group IP address with a port bitmap.
 */
namespace OltMessagesObsolete
{
    using System;
    public class HostIfOnuFec : OltMessages.AutoPackMessage, OltMessages.IGetMessage, OltMessages.ISetMessage
    {
        [AutoPacker.MessageField(AutoPacker.MessageFieldAttribute.MacAddress)]
        public Utilities.MacAddress onu = Utilities.MacAddress.Default;
        /// <summary>
        /// Defaults to FecEnableState.Unknown until it is assigned or read back.
        /// </summary>
        [AutoPacker.MessageField(AutoPacker.MessageFieldAttribute.Byte)]
        public FecEnableState fec = FecEnableState.Unknown;
        public void SetToGetMessage()
        {
            this.SetType(AutoPacker.MessageTypes.Get, OltMessages.MessageIds.GetOnuFec);
        }
        
        public void SetToSetMessage()
        {
            this.SetType(AutoPacker.MessageTypes.Set, OltMessages.MessageIds.SetOnuFec);
        }
    }
    
    public class HostIfGetOnuFecAbility : OltMessages.AutoPackMessage
    {
        [AutoPacker.MessageField(AutoPacker.MessageFieldAttribute.MacAddress)]
        public Utilities.MacAddress onu = Utilities.MacAddress.Default;
        [AutoPacker.MessageField(AutoPacker.MessageFieldAttribute.Byte)]
        public FecEnableState fecAbility = FecEnableState.Unknown;
        /// <summary>
        /// Every new instance is already a Get for the FEC-ability id; there are no SetTo methods
        /// to change that.
        /// </summary>
        public HostIfGetOnuFecAbility()
        {
            this.SetType(AutoPacker.MessageTypes.Get, OltMessages.MessageIds.GetOnuFecAbility);
        }
    }


    public class OnuIgmpGroup : AutoPacker.AutoPackable
    {
        [AutoPacker.MessageField(AutoPacker.MessageFieldAttribute.IpAddress)]
        public Utilities.IpAddress grp = Utilities.IpAddress.Default;
        /// <summary>
        /// The OnuIgmpGroupBitmap value is tagged with the Int16 flag.
        /// </summary>
        [AutoPacker.MessageField(AutoPacker.MessageFieldAttribute.Int16)]
        public OltMessages.OnuIgmpGroupBitmap ports;

        /// <summary>
        /// Leaves grp at IpAddress.Default and ports at the enum's zero value.
        /// </summary>
        public OnuIgmpGroup()
        {
        }

        /// <summary>
        /// Builds an entry in one call from a group address and its port bitmap.
        /// </summary>
        public OnuIgmpGroup(Utilities.IpAddress grp, OltMessages.OnuIgmpGroupBitmap ports)
        {
            this.grp = grp;
            this.ports = ports;
        }
    }
}
