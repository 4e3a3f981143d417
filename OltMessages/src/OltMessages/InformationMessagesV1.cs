/*
 * Declares the Tek extension types built on the newer InfoTlv base that GetOnuInformationMessage
 * carries in its tlvs array. TekInfoNotExist is tied to the extension value 0x0000. TekInfoTlv is
 * the record type that the tekExt property there casts to and appends.
 */
using System;
using AutoPacker;
using Utilities;
using OltMessages;

namespace OltMessages
{
    #region Tlv Defintions
    //------------------------------------------------------------------------
    [TekInfoClassifier((ushort)0x0000)]
    public class  TekInfoNotExist : TekInfoTlvBase
    {}
    //------------------------------------------------------------------------
    [InfoTlvClassifier(0)]
    public class TekInfoTlv : InfoTlv
    {
        /// <summary>
        /// Compared with TekInfoTlvV0, this record starts with extenionVer and adds laserInfo, one
        /// byte carrying MessageContinueOnlyIfDataLeft(1), after chipVer.
        /// </summary>
        [MessageField()]
        public UInt16 extenionVer;

        [MessageField()]
        public UInt16 firmwareVersion;

        [MessageField()]
        public byte maxLinks;

        [MessageField()]
        public byte numPorts;

        [MessageField()]
        public byte numAssignableUpstreamQueues;

        [MessageField()]
        public byte maxQueuesPerLinkUpstream;

        [MessageField()]
        public byte queueIncrementUpstream;

        [MessageField()]
        public byte numAssignableDownstreamQueues;

        [MessageField()]
        public byte maxQueuesPerLinkDownstream;

        [MessageField()]
        public byte queueIncrementDownstream;

        [MessageField()]
        public UInt16 kbytesUpstreamBufferAvailable;

        [MessageField()]
        public UInt16 kbytesDownstreamBufferAvailable;

        [MessageContinueOnlyIfDataLeft(2), MessageField()]
        public UInt16 jdecId;

        [MessageContinueOnlyIfDataLeft(2), MessageField()]
        public UInt16 chipId;

        [MessageContinueOnlyIfDataLeft(4), MessageField()]
        public UInt32 chipVer;

        [MessageContinueOnlyIfDataLeft(1), MessageField()]
        public byte laserInfo;

        /// <summary>
        /// The Tek OUI returned here is also the value that the tekExt setter stamps on the record
        /// before storing it.
        /// </summary>
        public static Object GetClassifier()
        {
            return Oui.Tek;
        }

        [MessageField()]
        public byte[] vendorInfo = new byte[64];

        [MessageField()]
        public MacAddress onuMac = MacAddress.Default;

        /// <summary>
        /// Takes all remaining bytes after onuMac, possibly none.
        /// </summary>
        [MessageField(PackAttributes.ArraySizeAny)]
        public byte[] leftOver12 = new byte[0];
    }

    #endregion
}
