/*
 * Shared layout for link information messages: a link MAC, an OltLinkInfo block and a trailing
 * array of InfoTlv entries, packed in network order by the AutoPack attributes. Most public
 * properties read or write the matching member of oltInfo, so that block is the only copy of those
 * values. The Tek properties instead search tlvs for a TekInfoTlv on every read and throw when
 * none is present. Callers can check HasTekTlv first to avoid that.
 */
using System;
using AutoPacker;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace OltMessages
{
    public abstract class GetLinkInformationBase : AutoPackMessage, ILinkLabel
    {
        /*
        Response payload format:
        link label
        ieee oui
        product code
        product version
        llid assigned
        rtt
        eponPort
        vendorType
        reportingFmts
        pendingGrants
        upstreamSpeeds
        upstreamEponPort
        tlvCount
        tlvs */
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.LINK_ADDRESS)]
        public MacAddress linkMac = MacAddress.Default;
        #region LinkTlvs
        /// <summary>
        /// This block backs the pass-through properties below, so replacing the object changes
        /// every value they report.
        /// </summary>
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.SINGLE_FIELD)]
        public OltLinkInfo oltInfo = new OltLinkInfo();

        /// <summary>
        /// Starts empty rather than null, so HasTekTlv and the Tek lookups can iterate it before
        /// any unpack.
        /// </summary>
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.NO_ZERO_PAD | PackAttributes.SINGLE_FIELD)]
        public InfoTlv[] tlvs = new InfoTlv[0];


        /// <summary>
        /// Read-only here; the value comes from the block itself.
        /// </summary>
        public UInt16 length { get { return oltInfo.length; } }
        /// <summary>
        /// Setting replaces vendorOui with a new Oui built from the given bytes. Getting returns
        /// that Oui's ouiBytes array itself.
        /// </summary>
        public Byte[] IEEOui
        {
            get { return oltInfo.vendorOui.ouiBytes; }
            set { oltInfo.vendorOui = new Oui(value); }
        }
        public UInt16 productCode
        {
            get { return oltInfo.productCode; }
            set { oltInfo.productCode = value; }
        }
        public UInt16 productVersion
        {
            get { return oltInfo.productVersion; }
            set { oltInfo.productVersion = value; }
        }
        public UInt16 llidAssigned
        {
            get { return oltInfo.llid; }
            set { oltInfo.llid = value; }
        }
        public UInt16 rangeValue
        {
            get { return oltInfo.rtt; }
            set { oltInfo.rtt = value; }
        }
        public byte eponPort
        {
            get { return oltInfo.eponPort; }
            set { oltInfo.eponPort = value; }
        }

        public OnuVendorTypes VendorType
        {
            get { return oltInfo.vendorType; }
            set { oltInfo.vendorType = value; }
        }
        public OnuReportingFormats ReportingFormats
        {
            get { return oltInfo.reportingFormats; }
            set { oltInfo.reportingFormats = value; }
        }
        public byte PendingGrantsLimit
        {
            get { return oltInfo.pendingGrantsLimit; }
            set { oltInfo.pendingGrantsLimit = value; }
        }
        public EponSpeeds UpstreamSpeeds
        {
            get { return oltInfo.upstreamSpeeds; }
            set { oltInfo.upstreamSpeeds = value; }
        }
        public byte UpstreamEponPort
        {
            get { return oltInfo.upstreamEponPort; }
            set { oltInfo.upstreamEponPort = value; }
        }
        #endregion LinkTlvs

        /// <summary>
        /// Leaves linkMac at the MacAddress.Default set by its field initializer.
        /// </summary>
        public GetLinkInformationBase() { }
        public GetLinkInformationBase(MacAddress linkMac)
            :base()
        {
            this.linkMac = linkMac;
        }
        #region Interface Implementations


        /// <summary>
        /// ILinkLabel view of linkMac; both names read and write the same field.
        /// </summary>
        public MacAddress LinkLabel
        {
            get { return this.linkMac; }
            set { this.linkMac = value; }
        }
        #endregion

        /// <summary>
        /// Returns true as soon as any entry is a TekInfoTlv, and false for an empty array.
        /// </summary>
        public bool HasTekTlv()
        {
            foreach (InfoTlv t in tlvs)
            {
                if (t is TekInfoTlv)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Every Tek property below goes through here, so each read scans tlvs twice: once in
        /// HasTekTlv and once to fetch the entry. When two TekInfoTlv entries exist, the first in
        /// array order is used. When there are none, the System.Exception reaches the caller of the
        /// property.
        /// </summary>
        private TekInfoTlv getTek
        {
            get
            {
                if (!HasTekTlv())
                {
                    throw new System.Exception("ONU doesn't support ixnedex mode! -- Tek attributes not available");
                }
                foreach (InfoTlv t in tlvs)
                {
                    if (t is TekInfoTlv)
                    {
                        return (TekInfoTlv)t;
                    }
                }
                throw new System.Exception("Impossible");
            }
        }

        /// <summary>
        /// Like every Tek property from here down, this throws when tlvs holds no TekInfoTlv.
        /// </summary>
        public UInt16 firmwareVersion
        {
            get { return getTek.firmwareVersion; }
        }
        public byte[] vendorInfo
        {
            get { return getTek.vendorInfo; }
        }
        /// <summary>
        /// The setter writes into the TekInfoTlv object held in tlvs, so later reads and packing
        /// see the new MAC. It throws like the getters when no Tek entry exists.
        /// </summary>
        public MacAddress onuMac 
        {
            get { return getTek.onuMac; }
            set { getTek.onuMac = value; }
        }
        public byte maxLinks
        {
            get { return getTek.maxLinks; }
        }
        public byte numPorts
        {
            get { return getTek.numPorts; }
        }
        public byte numAssignableUpstreamQueues
        {
            get { return getTek.numAssignableUpstreamQueues; }
        }
        public byte maxQueuesPerLinkUpstream
        {
            get { return getTek.maxQueuesPerLinkUpstream; }
        }
        public byte queueIncrementUpstream
        {
            get { return getTek.queueIncrementUpstream; }
        }
        public byte numAssignableDownstreamQueues
        {
            get { return getTek.numAssignableDownstreamQueues; }
        }
        public byte maxQueuesPerLinkDownstream
        {
            get { return getTek.maxQueuesPerLinkDownstream; }
        }
        public byte queueIncrementDownstream
        {
            get { return getTek.queueIncrementDownstream; }
        }
        public UInt16 kbytesUpstreamBufferAvailable
        {
            get { return getTek.kbytesUpstreamBufferAvailable; }
        }
        public UInt16 kbytesDownstreamBufferAvailable
        {
            get { return getTek.kbytesDownstreamBufferAvailable; }
        }
        public UInt16 jdecId
        {
            get { return getTek.jdecId; }
        }
        public UInt16 chipId
        {
            get { return getTek.chipId; }
        }
        public UInt32 chipVer
        {
            get { return getTek.chipVer; }
        }
    }
}
