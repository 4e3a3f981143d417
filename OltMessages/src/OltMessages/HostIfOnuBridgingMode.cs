using AutoPacker;
using Utilities;

namespace OltMessages
{
    /// <summary>
    /// This message gets or sets the bridging mode for an ONU.
    /// </summary>
    public class HostIfOnuBridgingMode : AutoPackMessage, IGetMessage, ISetMessage
    {
        /// <summary>
        /// The number of learning entries allowed on the ONU.
        /// </summary>
        [MessageField(PackAttributes.Leu16)]
        public ushort learningEntryLimit;
        /// <summary>
        /// The oldest age for a learning entry - when the value is 0, 
        /// entries never age.
        /// </summary>
        [MessageField(PackAttributes.Leu16)]
        public ushort entryAgeLimit;
        /// <summary>
        /// current bridging mode.
        /// </summary>
        [MessageField(PackAttributes.Leu16)]
        public OnuBridgingForwardingMode mode;
        /// <summary>
        /// This is extra data which may be passed - a min learning limit.
        /// </summary>
        [MessageField(PackAttributes.Leu16), MessageContinueOnlyIfDataLeft(2)]
        public ushort minLearningLimit;
        /// <summary>
        /// This is the ONU uni - only valid on the 3120.
        /// </summary>
        [MessageField(PackAttributes.IgnoreOnSend)]
        public PortLabel onuUni = PortLabel.Default;

        /// <summary>
        /// Sets the message type to a GET message.
        /// </summary>
        public void SetToGetMessage()
        {
            // The same object serves as a GET or a SET depending on which of these two calls was
            // made last.
            SetType(MessageTypes.Get, MessageIds.GetBridgingMode);
        }

        /// <summary>
        /// Sets the message to a SET message.
        /// </summary>
        public void SetToSetMessage()
        {
            // The SET carries the fields in declaration order.
            SetType(MessageTypes.Set, MessageIds.SetBridgingMode);
        }
    }


    /// <summary>
    /// This message sets the VLAN priority options for an EPON link.
    /// </summary>
    public class HostIfSetPriorityVlan : AutoPackMessage
    {
        /// <summary>
        /// This is the link we are interested in.
        /// </summary>
        [MessageField(PackAttributes.IgnoreOnSend)]
        public MacAddress link = MacAddress.Default;
        /// <summary>
        /// This is the VLAN id we are interested in.
        /// </summary>
        [MessageField(PackAttributes.Leu16)]
        public VlanTag vlan = new VlanTag();
        /// <summary>
        /// This is the field in the priority queue that we use to map packets into the queue.
        /// </summary>
        [MessageField(PackAttributes.Leu16)]
        public Priority upstreamCos;
        /// <summary>
        /// This is the field in the priority queue that we use to map packets into the queue.
        /// </summary>
        [MessageField(PackAttributes.Leu8)]
        public PriVlanSelector switchOnTosOrCos;
        /// <summary>
        /// When there is no COS or TOS field available, this is the minimum downstream
        /// priority numbers we will send - for standard queues, this is a value 0-7 and
        /// we will set it to the minPri if the frame does not have a cos and then use a
        /// linear function to map those valuse into the upsteam queues availablt, and
        /// as such, this value must range from 0-7.
        /// </summary>
        [MessageField(PackAttributes.Leu8)]
        public Priority minPriDownstream;
        /// <summary>
        /// When there is no COS or TOS field available, this is the maximum downstream
        /// priority numbers we will send - for standard queues, this is a value 0-7 and
        /// we will set it to the maxPri if the frame does not have a cos and then use a
        /// linear function to map those valuse into the upsteam queues availablt, and
        /// as such, this value must range from 0-7.
        /// </summary>
        [MessageField(PackAttributes.Leu8)]
        public Priority maxPriDownstream;
        /// <summary>
        /// This flag determines how we behave when we receive a cos/tos frame, but the
        /// the cos/tos priority bit is opposite to what we are expecting, for example,
        /// we are expecting a TOS bit mapping, but all upstream frames are COS tagged.
        /// </summary>
        [MessageField(PackAttributes.Leu8)]
        public PriVlanNonTos transmitNonTosFrames;

        /// <summary>
        /// The message type is fixed at construction, so no SetTo call is needed before sending.
        /// </summary>
        public HostIfSetPriorityVlan()
        {
            SetType(MessageTypes.Set, MessageIds.SetPriorityVLAN);
        }
    }

    /// <summary>
    /// This message gets the VLAN priority options for an EPON link.
    /// </summary>
    public class HostIfGetPriorityVlan : AutoPackMessage
    {
        /// <summary>
        /// This is the link we are interested in.
        /// </summary>
        [MessageField(PackAttributes.IgnoreOnSend)]
        public MacAddress link = MacAddress.Default;

        /// <summary>
        /// This is the VLAN id we are interested in.
        /// </summary>
        [MessageField(PackAttributes.Leu16)]
        public VlanTag vlan = new VlanTag();

        /// <summary>
        /// This is the field in the priority queue that we use to map packets into the queue.
        /// </summary>
        [MessageField(PackAttributes.Leu16)]
        public Priority upstreamCos;

        /// <summary>
        /// This is the field in the priority queue that we use to map packets into the queue.
        /// </summary>
        [MessageField(PackAttributes.Leu8)]
        public PriVlanSelector switchOnTosOrCos;
        /// <summary>
        /// When there is no COS or TOS field available, this is the minimum downstream
        /// priority numbers we will send - for standard queues, this is a value 0-7 and
        /// we will set it to the minPri if the frame does not have a cos and then use a
        /// linear function to map those valuse into the upsteam queues availablt, and
        /// as such, this value must range from 0-7.
        /// </summary>
        [MessageField(PackAttributes.Leu8)]
        public Priority minPriDownstream;
        /// <summary>
        /// When there is no COS or TOS field available, this is the maximum downstream
        /// priority numbers we will send - for standard queues, this is a value 0-7 and
        /// we will set it to the maxPri if the frame does not have a cos and then use a
        /// linear function to map those valuse into the upsteam queues availablt, and
        /// as such, this value must range from 0-7.
        /// </summary>
        [MessageField(PackAttributes.Leu8)]
        public Priority maxPriDownstream;
        /// <summary>
        /// This flag determines how we behave when we receive a cos/tos frame, but the
        /// the cos/tos priority bit is opposite to what we are expecting, for example,
        /// we are expecting a TOS bit mapping, but all upstream frames are COS tagged.
        /// </summary>
        [MessageField(PackAttributes.Leu8)]
        public PriVlanNonTos transmitNonTosFrames;

        /// <summary>
        /// Fixed as a GET at construction. link is marked IgnoreOnSend like the other messages
        /// here.
        /// </summary>
        public HostIfGetPriorityVlan()
        {
            SetType(MessageTypes.Get, MessageIds.GetPriorityVLAN);
        }
    }

    /// <summary>
    /// This message deletes the VLAN priority options for an EPON link.
    /// </summary>
    public class HostIfDeletePriorityVlan : AutoPackMessage
    {
        /// <summary>
        /// This is the link we are interested in.
        /// </summary>
        [MessageField(PackAttributes.IgnoreOnSend)]
        public MacAddress link = MacAddress.Default;

        /// <summary>
        /// This is the VLAN id we are interested in.
        /// </summary>
        [MessageField(PackAttributes.Leu16)]
        public VlanTag vlan = new VlanTag();

        /// <summary>
        /// This is the field in the priority queue that we use to map packets into the queue.
        /// </summary>
        [MessageField(PackAttributes.Leu16)]
        public Priority upstreamCos;

        /// <summary>
        /// Only vlan and upstreamCos are packed, so the entry is chosen by that pair.
        /// </summary>
        public HostIfDeletePriorityVlan()
        {
            SetType(MessageTypes.Delete, MessageIds.DeletePriorityVLAN);
        }
    }

    /// <summary>
    /// This message allows us to set a single VLAN tag translation on a link.
    /// </summary>
    public class HostIfSetVlanTag : AutoPackMessage
    {
        /// <summary>
        /// This is the link we are setting.
        /// </summary>
        [MessageField(PackAttributes.IgnoreOnSend)]
        public MacAddress link = MacAddress.Default;

        /// <summary>
        /// This is the VLAN tag we are interested in.
        /// </summary>
        [MessageField(PackAttributes.Leu16)]
        public VlanTranslation tag = new VlanTranslation();

        /// <summary>
        /// Sets the message type.
        /// </summary>
        public HostIfSetVlanTag()
        {
            // Fixed as a SET at construction. Only the tag translation is packed, since link is
            // IgnoreOnSend.
            SetType(MessageTypes.Set, MessageIds.SetVLANTag);
        }
    }

    /// <summary>
    /// This message allows us to delete a single VLAN tag translation on a link.
    /// </summary>
    public class HostIfDeleteVlanTag : AutoPackMessage
    {
        /// <summary>
        /// This is the link we are setting.
        /// </summary>
        [MessageField(PackAttributes.IgnoreOnSend)]
        public MacAddress link = MacAddress.Default;

        /// <summary>
        /// This is the VLAN tag we are interested in deleting.
        /// </summary>
        [MessageField(PackAttributes.Leu16)]
        public VlanTag tag = new VlanTag();

        /// <summary>
        /// Sets the message type
        /// </summary>
        public HostIfDeleteVlanTag()
        {
            // Deletes by VlanTag alone, while the set message carries a full VlanTranslation.
            SetType(MessageTypes.Delete, MessageIds.DeleteVLANTag);
        }
    }

    /// <summary>
    /// This message allows us to get the VLAN tag translations on a link.
    /// </summary>
    public class HostIfGetVlanTagsForLogicalLink : AutoPackMessage
    {
        /// <summary>
        /// This is the link we are getting.
        /// </summary>
        [MessageField(PackAttributes.IgnoreOnSend)]
        public MacAddress link = MacAddress.Default;

        /// <summary>
        /// This holds the number of VLAN tags we are using for this link.
        /// </summary>
        [AutoPacker.MessageField(PackAttributes.Lsb | PackAttributes.Leu16)]
        public ushort tagCount;

        /// <summary>
        /// This is the VLAN tag we are interested in.
        /// </summary>
        [MessageField(PackAttributes.Leu16)]
        public VlanTranslation[] tags = new VlanTranslation[] { };

        /// <summary>
        /// Sets the message type.
        /// </summary>
        public HostIfGetVlanTagsForLogicalLink()
        {
            // tagCount is declared ahead of tags and is packed before the array in the reply.
            SetType(MessageTypes.Get, MessageIds.GetVLANTagsforLogicalLink);
        }
    }
}
