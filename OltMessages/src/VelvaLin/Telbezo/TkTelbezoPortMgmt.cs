using MeldeRo;
using AutoPacker;

namespace VelvaLin.Telbezo
{
    #region Ethernet port management messages

    /// <summary>
    /// Get the status of an ONU ethernet port
    /// </summary>
    [Comment("Get the status of an ONU ethernet port")]
    [TkMessageClassifier(305, MessageTypes.Get)]
    public class TkTelbezoOnuEthPortStatus : TkMessage
    {
        /// <summary>
        /// Target ONU port
        /// </summary>
        [Comment("Target ONU port")]
        [MessageField(PackAttributes.Header)]
        public TkTelbezoOnuPortLabel targetPort;
        /// <summary>
        /// Link UP or DOWN (true implies UP)
        /// </summary>
        [Comment("Link UP or DOWN (true implies UP)")]
        [MessageField(PackAttributes.Payload)]
        public bool linked = false;
        /// <summary>
        /// Flow control enabled
        /// </summary>
        [Comment("Flow control enabled")]
        [MessageField(PackAttributes.Payload)]
        public bool flowControlEnabled = false;
        /// <summary>
        /// PHY enabled
        /// </summary>
        [Comment("PHY enabled")]
        [MessageField(PackAttributes.Payload)]
        public bool phyEnabled = false;
        /// <summary>
        /// Auto-negotiation enabled
        /// </summary>
        [Comment("Auto-negotiation enabled")]
        [MessageField(PackAttributes.Payload)]
        public bool autoNegoEnabled = false;
        /// <summary>
        /// Local auto-negotiation abilities
        /// </summary>
        [Comment("Local auto-negotiation abilities")]
        [TkMaxLength(32)]
        [MessageField(PackAttributes.Payload)]
        public readonly TkCountListU8<TkTelbezoOnuAutoCaps> abilities;
        /// <summary>
        /// Advertised auto-negotiation abilities
        /// </summary>
        [Comment("Advertised auto-negotiation abilities")]
        [TkMaxLength(32)]
        [MessageField(PackAttributes.Payload)]
        public readonly TkCountListU8<TkTelbezoOnuAutoCaps> advertised;
    }

    /// <summary>
    /// Sets the status of an ONU ethernet port
    /// </summary>
    [Comment("Sets the status of an ONU ethernet port")]
    [TkMessageClassifier(299, MessageTypes.Set)]
    public class TkTelbezoOnuEthPortControl : TkMessage
    {
        /// <summary>
        /// Target ONU port
        /// </summary>
        [Comment("Target ONU port")]
        [MessageField(PackAttributes.Header)]
        public TkTelbezoOnuPortLabel targetPort;
        /// <summary>
        /// Flow control enable
        /// </summary>
        [Comment("Flow control enable")]
        [MessageField(PackAttributes.Payload)]
        public bool flowControlEnable = false;
        /// <summary>
        /// Auto-negotiation enable
        /// </summary>
        [Comment("Auto-negotiation enable")]
        [MessageField(PackAttributes.Payload)]
        public bool autoNegoEnable = false;
        /// <summary>
        /// Restart auto-negotiation
        /// </summary>
        [Comment("Restart auto-negotiation")]
        [MessageField(PackAttributes.Payload)]
        public bool restartAutoNego = false;
        /// <summary>
        /// PHY enable
        /// </summary>
        [Comment("PHY enable")]
        [MessageField(PackAttributes.Payload)]
        public bool phyEnable = false;
    }

    #endregion

    #region Ethernet policing management messages

    /// <summary>
    /// Manage the policing policy of an ONU ethernet port
    /// </summary>
    [Comment("Manage the policing policy of an ONU ethernet port")]
    [TkMessageClassifier(270, MessageTypes.Get)]
    [TkMessageClassifier(271, MessageTypes.Set)]
    public class TkTelbezoOnuEthPortPolicing : TkMessage
    {
        /// <summary>
        /// Target ONU port
        /// </summary>
        [Comment("Target ONU port")]
        [MessageField(PackAttributes.Header)]
        public TkTelbezoOnuPortLabel targetPort;
        /// <summary>
        /// Port policing enabled
        /// </summary>
        [Comment("Port policing enabled")]
        [MessageField(PackAttributes.Payload)]
        public bool policingEnabled = false;
        /// <summary>
        /// Committed information rate in Kbps
        /// </summary>
        [Comment("Committed information rate in Kbps")]
        [MessageField(PackAttributes.Payload)]
        public readonly TkU24 cir;
        /// <summary>
        /// Depth of this token bucket 
        /// </summary>
        [Comment("Depth of this token bucket")]
        [MessageField(PackAttributes.Payload)]
        public readonly TkU24 policeBucket;
        /// <summary>
        /// Extra burst size
        /// </summary>
        [Comment("Extra burst size")]
        [MessageField(PackAttributes.Payload)]
        public readonly TkU24 extraBucket;
    }

    #endregion

    #region Ethernet statistics messages

    /// <summary>
    /// Check the enabled status of an ONU port
    /// </summary>
    [Comment("Check the enabled status of an ONU port")]
    [TkMessageClassifier(274, MessageTypes.Get)]
    public class TkTelbezoOnuPortStatus : TkMessage
    {
        /// <summary>
        /// Target ONU port
        /// </summary>
        [Comment("Target ONU port")]
        [MessageField(PackAttributes.Header)]
        public TkTelbezoOnuPortLabel targetPort;
        /// <summary>
        /// Port enabled state
        /// </summary>
        [Comment("Port enabled state")]
        [MessageField(PackAttributes.Payload)]
        public bool enabled = false;
    }

    #endregion
}
