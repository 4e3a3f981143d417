/*
 * Declares host-interface messages for OLT and ONU Pps clock transport and for a port's
 * auto-negotiation capabilities. Each class gets its MessageTypes and MessageIds only from
 * SetToGetMessage or SetToSetMessage, so one of them must run before the object is sent.
 */
using System;
using AutoPacker;
using Utilities;
using OltMessages.HostUtilities;
using OltCommunicationLib;

namespace OltMessages
{
    public class HostIfOltPpsTransport : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageField(PackAttributes.UnsignedByte)]
        public byte enabled;

        [MessageField(PackAttributes.UnsignedByte)]
        public byte pulseMsgFreq;

        /// <summary>
        /// Signed 32-bit and packed as Integer, so negative values are carried as is.
        /// </summary>
        [MessageField(PackAttributes.Integer)]
        public Int32 fudge;

        [MessageField(PackAttributes.UnsignedByte)]
        public byte sendOnUnicastLink;

        #region IGetMessage Members

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request, MessageIds.SetOltClockTransportConfiguration);
        }

        #endregion

        #region ISetMessage Members

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetOnuClockTransportConfiguration);
        }

        #endregion
    }

    public class HostIfOnuPpsTransport : AutoPackMessage, IGetMessage, ISetMessage
    {
        /// <summary>
        /// Signed like fudge above, so negative adjustments are allowed.
        /// </summary>
        [MessageField(PackAttributes.Integer)]
        public Int32 adjust;

        /// <summary>
        /// The ONU is addressed by MAC here rather than by port label. It is declared after adjust
        /// and defaults to MacAddress.Default.
        /// </summary>
        [MessageField(PackAttributes.SkipForSimple | PackAttributes.Explicit)]
        public MacAddress Onu = MacAddress.Default;
        #region IGetMessage Members

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request, MessageIds.SendOltClockTransportTodString);
        }

        #endregion

        #region ISetMessage Members

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetOnuPpsTransportProv);
        }

        #endregion
    }
    public class HostIfPortAutoNegotiationCapabilities : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageFieldAttribute(PackAttributes.SkipForSimple | PackAttributes.Explicit)]
        public PortLabel port = PortLabel.Default;

        /// <summary>
        /// Both capability sets are packed as unsigned shorts.
        /// </summary>
        [MessageField(PackAttributes.UnsignedShort)]
        public OltMessages.PortCapabilities currentCaps;

        /// <summary>
        /// Only physicalCaps carries NonZeroStuff.
        /// </summary>
        [MessageField(PackAttributes.NonZeroStuff | PackAttributes.UnsignedShort)]
        public OltMessages.PortCapabilities physicalCaps;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request, MessageIds.GetPortAutoNegotiationCapabilities);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetPortAutoNegotiationCapabilities);
        }
    }
}
