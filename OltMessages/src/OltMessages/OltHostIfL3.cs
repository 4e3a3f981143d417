/*
 * Layer-3 and DHCP host-interface messages built on AutoPacker. The parameter and Option 82
 * classes can be either GET or SET, chosen through SetToGetMessage or SetToSetMessage before use.
 * The static-IP, dynamic-entry and delete classes fix their type and id in the constructor.
 * Messages about one link start with its six-octet MAC. Static-IP set and delete share the same
 * link, VID and address layout.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfLayer3DhcpParameters : AutoPackMessage , IGetMessage, ISetMessage
    {
        [MessageField( PackAttributes.ONE_OCTET )]
        public SharedLayer3Modes mode;

        [MessageField( PackAttributes.TWO_OCTETS )]
        public ushort maxLearningEntries;

        [MessageField( PackAttributes.TWO_OCTETS )]
        public ushort dhcpTimerInterval;

        [MessageField( PackAttributes.TWO_OCTETS )]
        public ushort dhcpResponseTimerTicks;

        [MessageField( PackAttributes.TWO_OCTETS )]
        public ushort arpReplyTicks;

        [MessageField( PackAttributes.FOUR_OCTETS )]
        public uint maxDhcpLeaseTime;

        /// <summary>
        /// Option bits and the reserved word that follows take two octets each, ahead of the
        /// four-octet relay-agent address.
        /// </summary>
        [MessageField( PackAttributes.TWO_OCTETS )]
        public ExtendedLayer3Options extendedOptionBits;

        [MessageField( PackAttributes.TWO_OCTETS )]
        public ushort reserved;

        /// <summary>
        /// Four octets; it starts as IpAddress.Default until the caller sets it.
        /// </summary>
        [MessageField( PackAttributes.FOUR_OCTETS )]
        public IpAddress dhcpRelayAgentIpSa = IpAddress.Default;

        public void SetToGetMessage()
        {
            SetType( MessageTypes.MSG_TYPE_GET, MessageIds.GetLayer3SwitchingParameters );
        }

        public void SetToSetMessage()
        {
            SetType( MessageTypes.MSG_TYPE_SET, MessageIds.SetLayer3SwitchingParameters );
        }
    }

    public class HostIfDhcpOption82Data : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageField( PackAttributes.SIX_OCTETS )]
        public MacAddress link = MacAddress.Default;

        /// <summary>
        /// A one-octet count field declared just before the variable-length option82Data array,
        /// which starts empty.
        /// </summary>
        [MessageField( PackAttributes.TGIT_COUNT | PackAttributes.ONE_OCTET )]
        public byte option82Length;

        [MessageField( PackAttributes.VARIABLE_LENGTH )]
        public byte[] option82Data = new byte[ 0 ];

        public void SetToGetMessage()
        {
            SetType( MessageTypes.MSG_TYPE_GET, MessageIds.GetDhcpOption82Data );
        }

        public void SetToSetMessage()
        {
            SetType( MessageTypes.MSG_TYPE_SET, MessageIds.SetDhcpOption82Data );
        }
    }

    public class HostIfSetL3StaticIp : AutoPackMessage
    {
        [MessageField( PackAttributes.SIX_OCTETS )]
        public MacAddress link = MacAddress.Default;

        /// <summary>
        /// Two-octet VID between the link MAC and the four-octet address. HostIfDeleteL3StaticIp
        /// below uses the same layout.
        /// </summary>
        [MessageField( PackAttributes.TWO_OCTETS )]
        public ushort netVid;

        [MessageField( PackAttributes.FOUR_OCTETS )]
        public IpAddress addr = IpAddress.Default;

        public HostIfSetL3StaticIp()
        {
            SetType( MessageTypes.MSG_TYPE_SET, MessageIds.SetLayer3DhcpStaticIP );
        }
    }

    public class HostIfDeleteL3StaticIp : AutoPackMessage
    {
        [MessageField( PackAttributes.SIX_OCTETS )]
        public MacAddress link = MacAddress.Default;

        [MessageField( PackAttributes.TWO_OCTETS )]
        public ushort netVid;

        [MessageField( PackAttributes.FOUR_OCTETS )]
        public IpAddress addr = IpAddress.Default;

        public HostIfDeleteL3StaticIp()
        {
            // Same fields as the static-IP set message, but sent with the DELETE type and its own
            // id.
            SetType( MessageTypes.MSG_TYPE_DELETE, MessageIds.DeleteLayer3DhcpStaticIP );
        }
    }

    public class HostIfGetL3DynamicEntries : AutoPackMessage
    {
        [MessageField( PackAttributes.SIX_OCTETS )]
        public MacAddress link = MacAddress.Default;

        [MessageField( PackAttributes.TWO_OCTETS )]
        public ushort reserved;

        /// <summary>
        /// A two-octet count field ahead of the entries array. The array is marked as an object
        /// array with variable count and starts empty.
        /// </summary>
        [MessageField( PackAttributes.TGIT_COUNT | PackAttributes.TWO_OCTETS )]
        public ushort entryCount;

        [MessageField( PackAttributes.TGIT_OBJECT_ARRAY | PackAttributes.VARIABLE_COUNT )]
        public DhcpEntry[] entries = new DhcpEntry[ 0 ];

        public HostIfGetL3DynamicEntries()
        {
            SetType( MessageTypes.MSG_TYPE_GET, MessageIds.GetLayer3DhcpDynamicEntries );
        }
    }

    public class HostIfDeleteL3DynamicEntries : AutoPackMessage
    {
        [MessageField( PackAttributes.SIX_OCTETS )]
        public MacAddress link = MacAddress.Default;

        public HostIfDeleteL3DynamicEntries()
        {
            // Carries only the link MAC, sent with the DELETE type to remove that link's dynamic
            // DHCP entries.
            SetType( MessageTypes.MSG_TYPE_DELETE, MessageIds.DeleteLayer3DhcpDynamicEntries );
        }
    }   
}
