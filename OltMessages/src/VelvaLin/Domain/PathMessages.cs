namespace VelvaLin.Domain
{
    using AutoPacker;

    using MeldeRo;

    /// <summary>
    /// A single endpoint of a path
    /// </summary>
    [Comment("A single endpoint of a path")]
    public class TkPathEndpoint : TkAutoConstruct
    {
        /// <summary>
        /// Gets or sets the OLT port number.
        /// </summary>
        [Comment("OLT port number")]
        [MessageField(PackAttributes.Integer
                            | PackAttributes.Keyed
                            | PackAttributes.MostSigFirst
                            | PackAttributes.SetGetRequest)]
        public ushort portNum;


        /// <summary>
        /// Gets the FIFO queue sizes of the port.
        /// </summary>
        [Comment("FIFO queue sizes")]
        [MessageField(PackAttributes.Integer 
                                | PackAttributes.MostSigFirst
                                | PackAttributes.SetGetRequest)]
        [TkMaxLength(1000)]
        public readonly TkCountListU16<ushort> queueSizes;
    }


    /// <summary>
    /// Set/Get/Clear user-defined path label.  
    /// </summary>
    [Comment("Manage user-defined path labels")]
    [TkMessageClassifier(
        (ushort)MessageTypes.SetGetClearBoth,
        (MessageTypes)(MessageHandling.TypeSendFlags | MessageHandling.TypeRecvFlags))]
    [TkMessageClassifier(
        (ushort)MessageTypes.PathInfoExt,
        (MessageTypes)MessageHandling.TypeReprocessFlags)]
    public class TkPath : TkMessage
    {
        /// <summary>
        /// Gets or sets the path ID (OLT or host-defined).
        /// </summary>
        [MessageField(PackAttributes.Integer 
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst)]
        [Comment("Path ID (OLT or host-defined)")]
        public ushort id;


        /// <summary>
        /// Gets or sets the path A endpoint.
        /// </summary>
        [MessageField(PackAttributes.Structured 
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst
                              | PackAttributes.SetGetRequest)]
        [Comment("Path endpoint A")]
        public TkPathEndpoint endpointA; 


        /// <summary>
        /// Gets or sets the path B endpoint.
        /// </summary>
        [Comment("Path endpoint B")]
        [MessageField(PackAttributes.Structured 
                              | PackAttributes.Keyed
                              | PackAttributes.MostSigFirst
                              | PackAttributes.SetGetRequest)]
        public TkPathEndpoint endpointB;


        /// <summary>
        /// Gets the path usage count, the number of ONU assigned to this path.  
        /// </summary>
        [Comment("Usage count (included only in the get response)")]
        [MessageField(PackAttributes.Integer                          
                              | PackAttributes.Keyed
                              | PackAttributes.ResponseOnly
                              | PackAttributes.MostSigFirst)]
        public ushort usageCount;
    }
}
