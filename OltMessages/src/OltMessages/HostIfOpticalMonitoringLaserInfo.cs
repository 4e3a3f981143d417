/*
 * A get request, fixed in the constructor with the GetOpticalMonitoringLaserInfo id, for one port
 * target. The target is followed by a long run of transceiver description fields: type, connector
 * and encoding enums, rate and link-length bytes, a 16-bit wavelength, vendor identity buffers,
 * diagnostic and option enums, and two check-code bytes. Every field after the target carries only
 * NoUserDefined, without AllowAddresses or IgnoreMsgLength.
 */
using AutoPacker;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace OltMessages
{
    public class HostIfOpticalMonitoringLaserInfo : AutoPackMessage
    {
        public HostIfOpticalMonitoringLaserInfo()
        {
            SetType(MessageTypes.GetRequest, MessageIds.GetOpticalMonitoringLaserInfo);
        }

        [MessageField(PackAttributes.NoUserDefined | PackAttributes.AllowAddresses | PackAttributes.IgnoreMsgLength)]
        public TaggedLabel target = new OltTaggedPortLabel(PortLabel.Default);

        [MessageField(PackAttributes.NoUserDefined)]
        public LaserInfoTransceiverType transceiverType;

        [MessageField(PackAttributes.NoUserDefined)]
        public LaserInfoExtTransceiverType extTransceiverType;

        [MessageField(PackAttributes.NoUserDefined)]
        public LaserInfoConnector connectorType;

        [MessageField(PackAttributes.NoUserDefined)]
        public LaserInfoCompatibility compatibility;

        [MessageField(PackAttributes.NoUserDefined)]
        public LaserInfoSerialEncoding encoding;

        [MessageField(PackAttributes.NoUserDefined)]
        public byte nominalSignallingRate;

        [MessageField(PackAttributes.NoUserDefined)]
        public LaserInfoRateIdentifier rateIdentifier;

        [MessageField(PackAttributes.NoUserDefined)]
        public byte linkLenSingleModeKM;

        [MessageField(PackAttributes.NoUserDefined)]
        public byte linkLenSingleMode100M;

        [MessageField(PackAttributes.NoUserDefined)]
        public byte linkLenOM2;

        [MessageField(PackAttributes.NoUserDefined)]
        public byte linkLenOM1;

        [MessageField(PackAttributes.NoUserDefined)]
        public byte linkLenCopper;

        [MessageField(PackAttributes.NoUserDefined)]
        public byte linkLenOM3;

        [MessageField(PackAttributes.NoUserDefined)]
        public byte reserved1;

        [MessageField(PackAttributes.NoUserDefined)]
        public ushort wavelength;

        [MessageField(PackAttributes.NoUserDefined)]
        public byte reserved2;

        [MessageField(PackAttributes.NoUserDefined)]
        public byte checkCodeBaseID;

        [MessageField(PackAttributes.NoUserDefined)]
        public LaserInfoOptions options;

        [MessageField(PackAttributes.NoUserDefined)]
        public byte upperBitRateMargin;

        [MessageField(PackAttributes.NoUserDefined)]
        public byte lowerBitRateMargin;

        /// <summary>
        /// Vendor name, part number, revision, serial number and date code are raw byte arrays
        /// allocated here at 16, 16, 4, 16 and 8 bytes; turning them into text is left to the
        /// caller.
        /// </summary>
        [MessageField(PackAttributes.NoUserDefined)]
        public byte[] vendorName = new byte[16];

        /// <summary>
        /// Initialised to a new Oui, so the field starts non-null.
        /// </summary>
        [MessageField(PackAttributes.NoUserDefined)]
        public Oui vendorOui = new Oui();

        [MessageField(PackAttributes.NoUserDefined)]
        public byte[] vendorPartNumber = new byte[16];

        [MessageField(PackAttributes.NoUserDefined)]
        public byte[] vendorRevision = new byte[4];

        [MessageField(PackAttributes.NoUserDefined)]
        public byte[] vendorSerialNumber = new byte[16];

        [MessageField(PackAttributes.NoUserDefined)]
        public byte[] vendorDateCode = new byte[8];

        [MessageField(PackAttributes.NoUserDefined)]
        public LaserInfoDiagMonitoringType diagMonitoringType;

        [MessageField(PackAttributes.NoUserDefined)]
        public LaserInfoEnhancedOptions enhancedOptions;

        [MessageField(PackAttributes.NoUserDefined)]
        public LaserInfoSff8472Compliance sff8472Compliance;

        /// <summary>
        /// Allocated at 32 bytes here, and the next array at 128; like the other arrays, each
        /// starts zero-filled.
        /// </summary>
        [MessageField(PackAttributes.NoUserDefined)]
        public byte[] vendorSpecific = new byte[32];

        [MessageField(PackAttributes.NoUserDefined)]
        public byte[] reservedSff8079 = new byte[128];

        [MessageField(PackAttributes.NoUserDefined)]
        public byte checkCodeExtID;
    }
}
