using System;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    /// <summary>
    /// The class <i> OltLinkInfo </i> allows for the storing of all of the information
    /// returned on get_olt_info. It is the results and you cannot get it from this class 
    /// </summary>
    public class OltLinkInfo
    {
        /// <summary>
        /// length of all the amn attributes
        /// </summary>
        [FieldIsTlvLength(0)]
        [MessageField()]
        public UInt16 length;

        ///<summary>
        /// OUI of the vendor
        /// </summary>
        [MessageField()]
        public Oui vendorOui;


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
        public ushort llid;

        /// <summary>
        /// Range value for this ONU.
        /// </summary>
        [MessageField()]
        public ushort rtt;

        /// <summary>
        /// Upstream EPON port this ONU communicates on.
        /// </summary>
        [MessageField()]
        public byte eponPort;

        /// <summary>
        /// Vendor specific ONU type
        /// </summary>
        [MessageContinueOnlyIfDataLeft(2)]
        [MessageField()]
        public Ixnedex.Host.Messages.Tip.Structures.OnuVendorTypes vendorType;

        /// <summary>
        /// Reporting options supported by this ONU.
        /// </summary>
        [MessageContinueOnlyIfDataLeft(1)]
        [MessageField()]
        public Ixnedex.Host.Messages.Tip.Structures.OnuReportingFormats reportingFormats;

        /// <summary>
        /// Maximum number of grants that may be pending on this ONU
        /// </summary>
        [MessageContinueOnlyIfDataLeft(1)]
        [MessageField()]
        public byte pendingGrantsLimit;

        /// <summary>
        /// Bitfield of upstream rates supported
        /// </summary>
        [MessageContinueOnlyIfDataLeft(1)]
        [MessageField()]
        public Ixnedex.Host.Messages.Tip.Structures.EponSpeeds upstreamSpeeds;

        /// <summary>
        /// Upstream EPON port this ONU communicates on segment 0 = 0, segment 1 = 16 ,etc.
        /// </summary>
        [MessageContinueOnlyIfDataLeft(1)]
        [MessageField()]
        public byte upstreamEponPort;

        /// <summary>
        /// This absorbs any trailing bytes beyond the known fields, so newer units that append data
        /// still decode. Because it takes everything that is left, it must remain the last declared
        /// field. The optional fields above it are read only when their byte count remains, so a
        /// short reply leaves them at zero and this array empty.
        /// </summary>
        [MessageField(PackAttributes.ArraySizeAny)]
        public byte[] extraBytes = new byte[0];
    }
    
}
