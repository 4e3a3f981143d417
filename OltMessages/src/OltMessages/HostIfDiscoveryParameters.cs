/*
 * Carries an OLT port's discovery period and window. No type is set at construction, so a caller
 * chooses get or set by calling the matching method.
 */
using System;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfDiscoveryParameters : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageField(PackAttributes.TaggedOnuLabel | PackAttributes.NoMarshal)]
        public PortLabel oltEpon = PortLabel.Default;

        [MessageField(PackAttributes.Word | PackAttributes.NoMarshal)]
        public ushort discoveryPeriod;

        /// <summary>
        /// discoveryWindow is a 32-bit value packed as a double word, while discoveryPeriod is a
        /// 16-bit word.
        /// </summary>
        [MessageField(PackAttributes.DoubleWord | PackAttributes.NoMarshal)]
        public UInt32 discoveryWindow;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Resource | MessageTypes.OLTSpecific, MessageIds.GetDiscoveryParameters);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetOnePart | MessageTypes.OLTSpecific, MessageIds.SetDiscoveryParameters);
        }
    }
}
