namespace VelvaLin.Loopback
{
    using AutoPacker;

    using MeldeRo;

    /// <summary>
    /// Parameters for manual loopback
    /// </summary>
    [Comment("Parameters for manual loopback")]
    public class TkManualLoopbackParams : TkAutoConstruct
    {
        /// <summary>
        /// Gets or sets the loopback location.
        /// </summary>
        [Comment("Loopback location")]
        [MessageField(PackAttributes.Integer 
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst 
                              | PackAttributes.Request) ]
        public TkLoopbackLocation loc;


        /// <summary>
        /// Gets or sets the loopback direction.
        /// </summary>
        [Comment("Loopback direction")]
        [MessageField(PackAttributes.Integer 
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst 
                              | PackAttributes.Request) ]
        public TkLoopbackDirection dir;
    }


    /// <summary>
    /// The set (enable) loopback message.  
    /// </summary>
    [TkMessageClassifier(
        (ushort)LoopbackMsgTypes.EnableLoopback, 
        (MessageTypes)MessageHandling.TypeRecvFlags)]
    [Comment("Manually enable loopback for an OLT port, an ONU port or an ONU link")]
    public class TkEnableLoopback : TkMessage
    {
        /// <summary>
        /// Gets or sets the message destination - target to perform loopback on.
        /// </summary>
        [Comment("Target OLT port, ONU port or ONU link")]
        [MessageField(PackAttributes.Structured
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst)]
        public TkTaggedLabelBase target;


        /// <summary>
        /// Gets or sets the loopback parameters
        /// </summary>
        [Comment("Loopback parameters")]
        [MessageField(PackAttributes.Structured
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst)]
        public TkManualLoopbackParams param;
    }


    /// <summary>
    /// The clear (disable) loopback message.  
    /// </summary>
    [Comment("Manually disable loopback for an OLT port, an ONU port or an ONU link")]
    [TkMessageClassifier(
        (ushort)LoopbackMsgTypes.DisableLoopback, 
        (MessageTypes)MessageHandling.TypeRecvFlags)]
    public class TkDisableLoopback : TkMessage
    {
        /// <summary>
        /// Gets or sets the message destination - target to disable loopback on.
        /// </summary>
        [MessageField(PackAttributes.Structured
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst)]
        [Comment("Target OLT port, ONU port or ONU link")]
        public TkTaggedLabelBase target;


        /// <summary>
        /// Gets or sets the loopback parameters
        /// </summary>
        [Comment("Loopback parameters")]
        [MessageField(PackAttributes.Structured
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst)]
        public TkManualLoopbackParams param;
    }
}
