/*
 * A get-or-set message for a port target with a nested parameter block. The constructor sets no
 * type; SetToGetMessage and SetToSetMessage choose the request type and matching id.
 */
using System;
using AutoPacker;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace OltMessages
{
    public class HostIfOpticalMonitoringConfiguration : AutoPackMessage, IGetMessage, ISetMessage
    {
        public HostIfOpticalMonitoringConfiguration()
        {
        }

        [MessageField(PackAttributes.NoUserDefined | PackAttributes.AllowAddresses | PackAttributes.IgnoreMsgLength)]
        public TaggedLabel target = new OltTaggedPortLabel(PortLabel.Default);

        [MessageField(PackAttributes.NoUserDefined)]
        public OltOpticalMonitoringParams param = new OltOpticalMonitoringParams();

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetRequest, MessageIds.GetOpticalMonitoringConfiguration);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetOpticalMonitoringConfiguration);
        }
    }

    /// <summary>
    /// The parameter block is an AutoPackable holding a hardware type enum, five single-byte
    /// settings and five 32-bit values; every field is marked AllowAddresses.
    /// </summary>
    public class OltOpticalMonitoringParams : AutoPackable
    {
        [MessageField(PackAttributes.AllowAddresses)]
        public OltOpticalHardwareType hardwareType;

        [MessageField(PackAttributes.AllowAddresses)]
        public byte bus;

        [MessageField(PackAttributes.AllowAddresses)]
        public byte speed;

        [MessageField(PackAttributes.AllowAddresses)]
        public byte device;

        [MessageField(PackAttributes.AllowAddresses)]
        public byte register;

        [MessageField(PackAttributes.AllowAddresses)]
        public byte length;

        /// <summary>
        /// The single attribute applies to each of the five fields declared here, so pwr4 through
        /// pwr0 are all MessageField members.
        /// </summary>
        [MessageField(PackAttributes.AllowAddresses)]
        public UInt32 pwr4, pwr3, pwr2, pwr1, pwr0;
    }
}
