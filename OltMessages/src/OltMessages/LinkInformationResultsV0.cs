using System;
using System.Collections.Generic;
using AutoPacker;
using Utilities;
using System.Reflection;

namespace OltMessages
{
    /// <summary>
    /// The class <i> GetLinkInformationBaseV0 </i> Implements the results of the <i> GetOnuInformationMessageV0 </i>.
    /// </summary>
    ///
    /// <remarks>
    /// The get functions for this class are purposly left out since this is just the result of the String get message not an
    /// actual messaging getting messsage.
    /// </remarks>
    public abstract class GetLinkInformationBaseV0 : AutoPackMessage, ILinkLabel
    {

        /// <summary>
        /// ONU product code.
        /// </summary>
        [MessageField()]
        public ushort productCode;

        /// <summary>
        /// ONU product version.
        /// </summary>
        [MessageField()]
        public ushort productVersion;

        /// <summary>
        /// LLID assigned to this ONU.
        /// </summary>
        [MessageField()]
        public UInt16 llidAssigned;

        /// <summary>
        /// Range value for this ONU.
        /// </summary>
        [MessageField()]
        public UInt16 rangeValue;

        /// <summary>
        /// ONU MAC address.
        /// </summary>
        [MessageField()]
        public MacAddress linkMac = MacAddress.Default;

        /// <summary>
        /// Organizationally unique identifier obtained from Mac Address
        /// </summary>
        [MessageField()]
        public byte[] IEEOui = new byte[3];
  

        /// <summary>
        /// extended ONU information
        /// </summary>
        [MessageField()]
        public TekInfoTlvBaseV0 tekExt = new TekInfoTlvBaseV0();

        /// <summary>
        /// This consumes all remaining bytes as vendor records, so it must stay the last declared
        /// field. With no records present it stays an empty array.
        /// </summary>
        [MessageField(PackAttributes.ArraySizeAny)]
        public InfoTlvV0[] tlvs = new InfoTlvV0[0];


        public GetLinkInformationBaseV0()
        {
        }
        /// <summary>
        /// The base constructor records the MAC, so any later lookup keyed on LinkLabel sees it.
        /// </summary>
        public GetLinkInformationBaseV0(MacAddress linkMac)
        {
            this.linkMac = linkMac;
        }

        /// <summary>
        /// Get set the link label
        /// </summary>
        public MacAddress LinkLabel
        {
            get
            {
                return linkMac;
            }
            set
            {
                linkMac = value;
            }
        }
        #region tek stuff
        /// <summary>
        /// Whether the Tek extension information is present.
        /// </summary>
        public bool HasTekTlv()
        {
            // This is false when extentionsSupported was 0, because decoding then yields
            // TekInfoNotExistV0.
            return tekExt is TekInfoTlvV0;
        }

        /// <summary>
        /// Every Tek property below goes through here. Reading one on a unit without the extension
        /// throws, so check HasTekTlv first.
        /// </summary>
        private TekInfoTlvV0 getTek
        {
            get
            {
                if (!HasTekTlv())
                {
                    throw new Exception("ONU doesn't support ixnedex mode! -- Tek attributes not available");
                }
                return (TekInfoTlvV0)tekExt;
            }
        }
        /// <summary>
        /// Firmware Version.
        /// </summary>
        public ushort firmwareVersion
        {
            get
            {
                return getTek.firmwareVersion;
            }
        }

        /// <summary>
        /// Vendor Information.
        /// </summary>
        public byte[] vendorInfo
        {
            get
            {
                return getTek.vendorInfo;
            }
        }

        /// <summary>
        /// MAC Address.
        /// </summary>
        public MacAddress onuMac
        {
            get
            {
                return getTek.onuMac;
            }
            // This writes into the decoded Tek record itself, and throws just as the getters do
            // when it is absent.
            set
            {
                getTek.onuMac = value;
            }
        }

        /// <summary>
        /// Maximum Number of Links.
        /// </summary>
        public byte maxLinks
        {
            get
            {
                return getTek.maxLinks;
            }
        }

        /// <summary>
        /// Number of Ports.
        /// </summary>
        public byte numPorts
        {
            get
            {
                return getTek.numPorts;
            }
        }

        /// <summary>
        /// Upstream Asn Queues.
        /// </summary>
        public byte numAssignableUpstreamQueues
        {
            get
            {
                return getTek.numAssignableUpstreamQueues;
            }
        }

        /// <summary>
        /// Maximum Number of Queues.
        /// </summary>
        public byte maxQueuesPerLinkUpstream
        {
            get
            {
                return getTek.maxQueuesPerLinkUpstream;
            }
        }

        /// <summary>
        /// Upstream Queue Increment.
        /// </summary>
        public byte queueIncrementUpstream
        {
            get
            {
                return getTek.queueIncrementUpstream;
            }
        }
        /// <summary>
        /// Downstream Asn Queues.
        /// </summary>
        public byte numAssignableDownstreamQueues
        {
            get
            {
                return getTek.numAssignableDownstreamQueues;
            }
        }

        /// <summary>
        /// Maximum Number of Queues.
        /// </summary>
        public byte maxQueuesPerLinkDownstream
        {
            get
            {
                return getTek.maxQueuesPerLinkDownstream;
            }
        }

        /// <summary>
        /// Downstream Queue Increment.
        /// </summary>
        public byte queueIncrementDownstream
        {
            get
            {
                return getTek.queueIncrementDownstream;
            }
        }
        /// <summary>
        /// Upstream Buffer Size.
        /// </summary>
        public ushort kbytesUpstreamBufferAvailable
        {
            get
            {
                return getTek.kbytesUpstreamBufferAvailable;
            }
        }

        /// <summary>
        /// Downstream Buffer Size.
        /// </summary>
        public ushort kbytesDownstreamBufferAvailable
        {
            get
            {
                return getTek.kbytesDownstreamBufferAvailable;
            }
        }

        /// <summary>
        /// JDEC ID.
        /// </summary>
        public ushort jdecId
        {
            get
            { 
                return getTek.jdecId;
            }
        }
        
        /// <summary>
        /// chip ID.
        /// </summary>
        public ushort chipId
        {
            get
            {
                return getTek.chipId;
            }
        }

        /// <summary>
        /// Chip Version.
        /// </summary>
        public uint chipVer
        {
            get
            {
                return getTek.chipVer;                
            }
        }
        #endregion
    }

    /// <summary>
    /// The <i> GetOnuInformationMessageV0 </i> is a message that allows for the return the link information. It is basically the
    /// same as a get olt information. 
    /// </summary>
    public class GetOnuInformationMessageV0 : GetLinkInformationBaseV0, IGetMessage, ICloneable
    {
        #region constructor stuff
        public GetOnuInformationMessageV0()
        {
        }
        public GetOnuInformationMessageV0(MacAddress linkMac)
            : base(linkMac)
        {
            this.linkMac = linkMac;
        }
        #endregion
        #region extensions
        /// <summary>
        /// This looks only at the vendor records in tlvs. The Tek extension held in tekExt is not
        /// counted here.
        /// </summary>
        public bool SupportsExtension(Oui extOui)
        {
            foreach (InfoTlvV0 tlv in tlvs)
            {
                if (tlv.vendorOui == extOui)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Info, MessageIds.GetOnuInfoV0);
        }

        public object Clone()
        {
            GetOnuInformationMessageV0 ret = new GetOnuInformationMessageV0();
            foreach (FieldInfo field in FieldGetter.GetFieldsInDeclareOrder(GetType(), BindingFlags.Instance | BindingFlags.Public))
            {
                
                field.SetValue(ret,field.GetValue(this));
            }
            return ret;
        }
    
   }
}
