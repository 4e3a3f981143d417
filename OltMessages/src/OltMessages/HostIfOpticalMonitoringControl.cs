/*
 * A get-or-set message for a port target that carries a run mode, two 32-bit strobe values and a
 * link MAC address. The constructor sets no type; SetToGetMessage and SetToSetMessage pick the
 * request type and matching id.
 */
using System;
using AutoPacker;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace OltMessages
{
    public class HostIfOpticalMonitoringControl : AutoPackMessage, IGetMessage, ISetMessage
    {
        public HostIfOpticalMonitoringControl()
        {
        }

        [MessageField(PackAttributes.NoUserDefined | PackAttributes.AllowAddresses | PackAttributes.IgnoreMsgLength)]
        public TaggedLabel target = new OltTaggedPortLabel(PortLabel.Default);

        [MessageField(PackAttributes.NoUserDefined)]
        public OltOpticalRunMode newRunMode;

        [MessageField(PackAttributes.NoUserDefined)]
        public UInt32 startStrobe;

        [MessageField(PackAttributes.NoUserDefined)]
        public UInt32 endStrobe;

        /// <summary>
        /// Initialised to a new MacAddress, so the field starts non-null.
        /// </summary>
        [MessageField(PackAttributes.NoUserDefined)]
        public MacAddress linkMac = new MacAddress();

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetRequest, MessageIds.GetOpticalMonitoringControl);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetOpticalMonitoringControl);
        }
    }
}
