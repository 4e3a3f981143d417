namespace VelvaLin.Loopback
{
    using AutoPacker;

    using MeldeRo;

    /// <summary>
    /// Request parameters for loopback testing.
    /// </summary>
    [Comment("Loopback test request parameters.")]
    public class TkLoopbackTestRequestParams : TkAutoConstruct
    {
        /// <summary>
        /// Gets or sets the number of frames to send.
        /// </summary>
        [Comment("Number of frames to send")]
        [MessageField(PackAttributes.Integer 
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst 
                              | PackAttributes.Request) ]
        public ushort numFrames;


        /// <summary>
        /// Gets or sets the length of frame payload (in bytes).  
        /// </summary>
        [Comment("Length of the frame payload (in bytes)")]
        [MessageField(PackAttributes.Integer 
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst 
                              | PackAttributes.Request) ]
        public ushort payloadLen;


        /// <summary>
        /// Gets or sets the type of the frame payload.  
        /// </summary>
        [MessageField(PackAttributes.Integer 
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst 
                              | PackAttributes.Request) ]
        [Comment("Type of the frame payload")]
        public TkLoopbackPayloadType payloadType;


        /// <summary>
        /// Gets or sets the VLAN-ID of VLAN tagged frame.  
        /// The VLAN ID is included in the frame VLAN tag (set to zero for 
        /// an untagged frame).
        /// </summary>
        [Comment("VLAN ID of frame VLAN tag (0 for untagged frames)")]
        [MessageField(PackAttributes.Integer 
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst 
                              | PackAttributes.Request) ]
        public ushort vid;


        /// <summary>
        /// Gets or sets the bitmap options for the performed loopback test.
        /// </summary>
        [MessageField(PackAttributes.Integer 
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst 
                              | PackAttributes.Request) ]
        [Comment("Options bitmap")]
        public TkLoopbackOption options;
    }


    /// <summary>
    /// Returned loopback test result.  
    /// </summary>
    [Comment("Returned loopback test result")]
    public class TkLoopbackTestResult : TkAutoConstruct
    {
        /// <summary>
        /// Gets or sets the number of frames sent.
        /// </summary>
        [MessageField(PackAttributes.Integer 
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst
                              | PackAttributes.MonitorPoll
                              | PackAttributes.ResponseOnly) ]
        [Comment("Number of frames sent")]
        public ushort framesSent;


        /// <summary>
        /// Gets or sets the number of frames received OK.
        /// </summary>
        [Comment("Number of frames received OK")]
        [MessageField(PackAttributes.Integer 
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst
                              | PackAttributes.MonitorPoll
                              | PackAttributes.ResponseOnly) ]
        public ushort framesReceived;


        /// <summary>
        /// Gets or sets the number of frames received corrupted.
        /// </summary>
        [Comment("Number of frames received corrupted")]
        [MessageField(PackAttributes.Integer 
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst
                              | PackAttributes.MonitorPoll
                              | PackAttributes.ResponseOnly) ]
        public ushort framesCorrupted;


        /// <summary>
        /// Gets or sets the minimum frame delay measurement (in us).
        /// </summary>
        [Comment("Minimum frame delay (in us)")]
        [MessageField(PackAttributes.Integer 
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst
                              | PackAttributes.MonitorPoll
                              | PackAttributes.ResponseOnly) ]
        public ushort minDelay; 


        /// <summary>
        /// Gets or sets the maximum frame delay measurement (in us).
        /// </summary>
        [Comment("Maximum frame delay (in us)")]
        [MessageField(PackAttributes.Integer 
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst
                              | PackAttributes.MonitorPoll
                              | PackAttributes.ResponseOnly) ]
        public ushort maxDelay;


        /// <summary>
        /// Gets or sets the average frame delay measurement (in us).
        /// </summary>
        [MessageField(PackAttributes.Integer 
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst
                              | PackAttributes.MonitorPoll
                              | PackAttributes.ResponseOnly) ]
        [Comment("Average frame delay (in us)")]
        public ushort averageDelay;
    }


    /// <summary>
    /// The ONU loopback test message.  
    /// </summary>
    [TkMessageClassifier(
        (ushort)LoopbackMsgTypes.OnuLoopbackTest, 
        (MessageTypes)(MessageHandling.TypeRecvFlags | MessageHandling.TypeSendFlags))]
    [Comment("ONU port/link integrated atomic loopback test")]
    public class TkOnuLoopbackTest : TkMessage
    {
        /// <summary>
        /// Gets or sets the target to test.
        /// </summary>
        [Comment("Target ONU port or link")]
        [MessageField(PackAttributes.Structured
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst)]
        public TkTaggedLabelBase target;


        /// <summary>
        /// Gets or sets the loopback location.
        /// </summary>
        [Comment("Loopback location")]
        [MessageField(PackAttributes.Structured
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst)]
        public TkLoopbackLocation loc;


        /// <summary>
        /// This named information collection contains test request parameters.  
        /// </summary>
        [Comment("Test parameters")]
        [MessageField(PackAttributes.Structured
                      | PackAttributes.Optional
                      | PackAttributes.Request
                      | PackAttributes.MostSigFirst)]
        public TkLoopbackTestRequestParams testInfo;


        /// <summary>
        /// This named information collection contains test response parameters.  
        /// </summary>
        [Comment("Test result")]
        [MessageField(PackAttributes.Structured
                      | PackAttributes.Optional
                      | PackAttributes.MonitorPoll
                      | PackAttributes.ResponseOnly
                      | PackAttributes.MostSigFirst)]
        public TkLoopbackTestResult result;
    }
}
