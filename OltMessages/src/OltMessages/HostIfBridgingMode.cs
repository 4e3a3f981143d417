/*
 * Describes an OLT bridging-mode request whose one field layout serves both get and set. The
 * caller picks the direction with SetToGetMessage or SetToSetMessage, which stamp the request type
 * and message id. The AutoPacker attributes on the fields then drive how they are packed. An
 * optional link can narrow the request to a single link.
 */
using System;

namespace OltMessages
{
    /// <summary>
    /// Parsed Message Type.
    /// Gets or sets the bridging mode of the OLT,
    /// optionally for a given link.
    /// </summary>
    public class HostIfBridgingMode : AutoPackMessage, ISetMessage, IGetMessage
    {
        #region IMessaging Members

        public void SetToGetMessage()
        {
            SetType(AutoPacker.MessageTypes.GetRequest, MessageIds.GetOltBridgingMode);
        }

        public void SetToSetMessage()
        {
            SetType(AutoPacker.MessageTypes.SetRequest, MessageIds.SetOltBridgingMode);
        }
        [AutoPacker.MessageField(AutoPacker.PackAttributes.normal)]
        public BridgeModes bridgingMode;
        [AutoPacker.MessageField(AutoPacker.PackAttributes.normal)]
        public ushort macEntries;
        /// <summary>
        /// Unlike the normal fields, link carries the Set, Get and optionalField flags, and it
        /// defaults to MacAddress.Default.
        /// </summary>
        [AutoPacker.MessageField(AutoPacker.PackAttributes.Set | AutoPacker.PackAttributes.optionalField | AutoPacker.PackAttributes.Get)]
        public Utilities.MacAddress link = Utilities.MacAddress.Default;
        [AutoPacker.MessageField(AutoPacker.PackAttributes.normal)]
        public LabelOltQueue downstreamEndPoint = new LabelOltQueue();
        [AutoPacker.MessageField(AutoPacker.PackAttributes.normal)]
        public LabelOltQueue upstreamEndPoint = new LabelOltQueue();
        [AutoPacker.MessageField(AutoPacker.PackAttributes.normal)]
        public LabelOltQueue floodingEndPoint = new LabelOltQueue();

        #endregion

        /// <summary>
        /// Sets only link, so the result matches a parameterless instance in every other field.
        /// </summary>
        public HostIfBridgingMode(Utilities.MacAddress linkLabel): this()
        {
            link = linkLabel;
        }
        public HostIfBridgingMode()
        {
        }
    }
}
