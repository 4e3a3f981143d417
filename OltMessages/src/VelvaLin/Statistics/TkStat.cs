namespace VelvaLin.Statistics
{
    #region Statistics...

    /// <summary>
    /// Statistic elements for the 'NniRx' group.
    /// </summary>
    [Comment("Statistic elements for the 'NniRx' group")]
    public enum TkStatNniRx : byte
    {
        /// <summary>
        /// Common to all groups, this indicates 'not processed'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'not processed'")]
        None                                          = 0,

        /// <summary>
        /// Common to all groups, this indicates 'report all stats in 
        /// this group'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'report all stats in this group'")]
        All                                           = 255,

        /// <summary>
        /// Number of received “good” bytes.
        /// </summary>
        [Comment("Number of received “good” bytes")]
        Bytes                                         = 1,

        /// <summary>
        /// Number of received “good” packets.
        /// </summary>
        [Comment("Number of received “good” packets")]
        Frames                                        = 2,

        /// <summary>
        /// Unicast Frames received.
        /// </summary>
        [Comment("Unicast Frames received")]
        UnicastFrames                                 = 3,

        /// <summary>
        /// Multicast Frames received.
        /// </summary>
        [Comment("Multicast Frames received")]
        MulticastFrames                               = 4,

        /// <summary>
        /// Broadcast Frames received.
        /// </summary>
        [Comment("Broadcast Frames received")]
        BroadcastFrames                               = 5,

        /// <summary>
        /// Number of 64 byte packets received.
        /// </summary>
        [Comment("Number of 64 byte packets received")]
        Rx64ByteFrames                                = 6,

        /// <summary>
        /// Number of packets received with size 65 to 127 bytes.
        /// </summary>
        [Comment("Number of packets received with size 65 to 127 bytes")]
        Rx65_127ByteFrames                            = 7,

        /// <summary>
        /// Number of packets received with size 128 to 255 bytes.
        /// </summary>
        [Comment("Number of packets received with size 128 to 255 bytes")]
        Rx128_255ByteFrames                           = 8,

        /// <summary>
        /// Number of packets received with size 256 to 511 bytes.
        /// </summary>
        [Comment("Number of packets received with size 256 to 511 bytes")]
        Rx256_511ByteFrames                           = 9,

        /// <summary>
        /// Number of packets received with size 512 to 1023 bytes.
        /// </summary>
        [Comment("Number of packets received with size 512 to 1023 bytes")]
        Rx511_1023ByteFrames                          = 10,

        /// <summary>
        /// Number of packets received with size 1024 to 1518 bytes.
        /// </summary>
        [Comment("Number of packets received with size 1024 to 1518 bytes")]
        Rx1024_1518ByteFrames                         = 11,

        /// <summary>
        /// Number of packets received with size greater than 1518 bytes.
        /// </summary>
        [Comment("Number of packets received with size greater than 1518 bytes")]
        Greater1518ByteFrames                         = 12,

        /// <summary>
        /// Number of runt frames received.
        /// </summary>
        [Comment("Number of runt frames received")]
        UndersizeFrames                               = 13,

        /// <summary>
        /// Number of frames received with size greater than the maximum 
        /// allowed size.
        /// </summary>
        [Comment("Number of frames received with size greater than the maximum allowed size")]
        OversizeFrames                                = 14,

        /// <summary>
        /// Number of frames received with a CRC-32 error.
        /// </summary>
        [Comment("Number of frames received with a CRC-32 error")]
        CrcErrors                                     = 15,

        /// <summary>
        /// Number of PAUSE frames received.
        /// </summary>
        [Comment("Number of PAUSE frames received")]
        PauseFrames                                   = 16,

        /// <summary>
        /// Number of frames received with an alignment error.
        /// </summary>
        [Comment("Number of frames received with an alignment error")]
        AlignError                                    = 17,

        /// <summary>
        /// Number of errored bytes received, caused by alignement, CRC-32
        /// or Max. Size.
        /// </summary>
        [Comment("Number of errored bytes received, caused by alignement, CRC-32 or Max. Size")]
        ErroredBytes                                  = 18,

        /// <summary>
        /// Number of code errors received.
        /// </summary>
        [Comment("Number of code errors received")]
        LineCodeErrors                                = 19,
    }

    /// <summary>
    /// Statistic elements for the 'NniTx' group.
    /// </summary>
    [Comment("Statistic elements for the 'NniTx' group")]
    public enum TkStatNniTx : byte
    {
        /// <summary>
        /// Common to all groups, this indicates 'not processed'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'not processed'")]
        None                                          = 0,

        /// <summary>
        /// Common to all groups, this indicates 'report all stats in 
        /// this group'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'report all stats in this group'")]
        All                                           = 255,

        /// <summary>
        /// Number of bytes successfully transmitted.
        /// </summary>
        [Comment("Number of bytes successfully transmitted")]
        Bytes                                         = 1,

        /// <summary>
        /// Number of packets transmitted (Unicast + Multiccast + Broadcast).
        /// </summary>
        [Comment("Number of packets transmitted (Unicast + Multiccast + Broadcast)")]
        Frames                                        = 2,

        /// <summary>
        /// Number of Unicast frames transmitted.
        /// </summary>
        [Comment("Number of Unicast frames transmitted")]
        UnicastFrames                                 = 3,

        /// <summary>
        /// Number of Multicast frames transmitted.
        /// </summary>
        [Comment("Number of Multicast frames transmitted")]
        MulticastFrames                               = 4,

        /// <summary>
        /// Number of Broadcast frames transmitted.
        /// </summary>
        [Comment("Number of Broadcast frames transmitted")]
        BroadcastFrames                               = 5,

        /// <summary>
        /// Number of 64 byte packets transmitted.
        /// </summary>
        [Comment("Number of 64 byte packets transmitted")]
        Tx64ByteFrames                                = 6,

        /// <summary>
        /// Number of packets transmitted with size 65 to 127 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 65 to 127 bytes")]
        Tx65_127ByteFrames                            = 7,

        /// <summary>
        /// Number of packets transmitted with size 128 to 255 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 128 to 255 bytes")]
        Tx128_255ByteFrames                           = 8,

        /// <summary>
        /// Number of packets transmitted with size 256 to 511 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 256 to 511 bytes")]
        Tx256_511ByteFrames                           = 9,

        /// <summary>
        /// Number of packets transmitted with size 512 to 1023 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 512 to 1023 bytes")]
        Tx511_1023ByteFrames                          = 10,

        /// <summary>
        /// Number of packets transmitted with size 1024 to 1518 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 1024 to 1518 bytes")]
        Tx1024_1518ByteFrames                         = 11,

        /// <summary>
        /// Number of packets transmitted with size greater than 1518 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size greater than 1518 bytes")]
        Greater1518ByteFrames                         = 12,

        /// <summary>
        /// Number of packets for which MAC generated CRC-32.
        /// </summary>
        [Comment("Number of packets for which MAC generated CRC-32")]
        CrcGen                                        = 13,

        /// <summary>
        /// Number of PAUSE frames transmitted.
        /// </summary>
        [Comment("Number of PAUSE frames transmitted")]
        PauseFrames                                   = 14,

        /// <summary>
        /// Bytes not transmitted – cause by collision or buffer underrun.
        /// </summary>
        [Comment("Bytes not transmitted – cause by collision or buffer underrun")]
        ErroredBytes                                  = 15,

        /// <summary>
        /// Number of times the transmit buffer underran.
        /// </summary>
        [Comment("Number of times the transmit buffer underran")]
        BufferUnderrun                                = 16,
    }

    /// <summary>
    /// Statistic elements for the 'OltQueue' group.
    /// </summary>
    [Comment("Statistic elements for the 'OltQueue' group")]
    public enum TkStatOltQueue : byte
    {
        /// <summary>
        /// Common to all groups, this indicates 'not processed'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'not processed'")]
        None                                          = 0,

        /// <summary>
        /// Common to all groups, this indicates 'report all stats in 
        /// this group'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'report all stats in this group'")]
        All                                           = 255,

        /// <summary>
        /// Bytes transmitted for data frames.
        /// </summary>
        [Comment("Bytes transmitted for data frames")]
        Bytes                                         = 1,

        /// <summary>
        /// Data frames transmitted.
        /// </summary>
        [Comment("Data frames transmitted")]
        Frames                                        = 2,

        /// <summary>
        /// Bytes dropped in queue (over delay threshold).
        /// </summary>
        [Comment("Bytes dropped in queue (over delay threshold)")]
        DroppedBytes                                  = 3,

        /// <summary>
        /// Frames dropped in queue (over delay threshold).
        /// </summary>
        [Comment("Frames dropped in queue (over delay threshold)")]
        DroppedFrames                                 = 4,

        /// <summary>
        /// Bytes disabled.
        /// </summary>
        [Comment("Bytes disabled")]
        DisabledBytes                                 = 5,

        /// <summary>
        /// Frames disabled.
        /// </summary>
        [Comment("Frames disabled")]
        DisabledFrames                                = 6,

        /// <summary>
        /// Bytes delayed.
        /// </summary>
        [Comment("Bytes delayed")]
        DelayedBytes                                  = 7,

        /// <summary>
        /// Max Packet delay.
        /// </summary>
        [Comment("Max Packet delay")]
        MaxPktDelay                                   = 8,

        /// <summary>
        /// Delay threshold.
        /// </summary>
        [Comment("Delay threshold")]
        DelayThreshold                                = 9,
    }

    /// <summary>
    /// Statistic elements for the 'OnuEponRx' group.
    /// </summary>
    [Comment("Statistic elements for the 'OnuEponRx' group")]
    public enum TkStatOnuEponRx : byte
    {
        /// <summary>
        /// Common to all groups, this indicates 'not processed'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'not processed'")]
        None                                          = 0,

        /// <summary>
        /// Common to all groups, this indicates 'report all stats in 
        /// this group'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'report all stats in this group'")]
        All                                           = 255,

        /// <summary>
        /// Number of bytes successfully received.
        /// </summary>
        [Comment("Number of bytes successfully received")]
        Bytes                                         = 1,

        /// <summary>
        /// Number of packets received (Unicast + Multiccast + Broadcast).
        /// </summary>
        [Comment("Number of packets received (Unicast + Multiccast + Broadcast)")]
        Frames                                        = 2,

        /// <summary>
        /// Unicast Frames received.
        /// </summary>
        [Comment("Unicast Frames received")]
        UnicastFrames                                 = 3,

        /// <summary>
        /// Multicast Frames received.
        /// </summary>
        [Comment("Multicast Frames received")]
        MulticastFrames                               = 4,

        /// <summary>
        /// Broadcast Frames received.
        /// </summary>
        [Comment("Broadcast Frames received")]
        BroadcastFrames                               = 5,

        /// <summary>
        /// Number of 64 byte packets received.
        /// </summary>
        [Comment("Number of 64 byte packets received")]
        Rx64ByteFrames                                = 6,

        /// <summary>
        /// Number of packets received with size 65 to 127 bytes.
        /// </summary>
        [Comment("Number of packets received with size 65 to 127 bytes")]
        Rx65_127ByteFrames                            = 7,

        /// <summary>
        /// Number of packets received with size 128 to 255 bytes.
        /// </summary>
        [Comment("Number of packets received with size 128 to 255 bytes")]
        Rx128_255ByteFrames                           = 8,

        /// <summary>
        /// Number of packets received with size 256 to 511 bytes.
        /// </summary>
        [Comment("Number of packets received with size 256 to 511 bytes")]
        Rx256_511ByteFrames                           = 9,

        /// <summary>
        /// Number of packets received with size 512 to 1023 bytes.
        /// </summary>
        [Comment("Number of packets received with size 512 to 1023 bytes")]
        Rx511_1023ByteFrames                          = 10,

        /// <summary>
        /// Number of packets received with size 1024 to 1518 bytes.
        /// </summary>
        [Comment("Number of packets received with size 1024 to 1518 bytes")]
        Rx1024_1518ByteFrames                         = 11,

        /// <summary>
        /// Number of packets received with size greater than 1518 bytes.
        /// </summary>
        [Comment("Number of packets received with size greater than 1518 bytes")]
        Greater1518ByteFrames                         = 12,

        /// <summary>
        /// Undersized frames received.
        /// </summary>
        [Comment("Undersized frames received")]
        UndersizeFrames                               = 13,

        /// <summary>
        /// FCS errors received.
        /// </summary>
        [Comment("FCS errors received")]
        FcsErrors                                     = 14,

        /// <summary>
        /// Number of received CRC-8 errors.
        /// </summary>
        [Comment("Number of received CRC-8 errors")]
        Crc8Errors                                    = 15,

        /// <summary>
        /// Line code errors received.
        /// </summary>
        [Comment("Line code errors received")]
        LineCodeErr                                   = 16,

        /// <summary>
        /// Bytes dropped.
        /// </summary>
        [Comment("Bytes dropped")]
        DroppedBytes                                  = 17,

        /// <summary>
        /// Frames dropped.
        /// </summary>
        [Comment("Frames dropped")]
        DroppedFrames                                 = 18,

        /// <summary>
        /// Bytes delayed.
        /// </summary>
        [Comment("Bytes delayed")]
        DelayedBytes                                  = 19,

        /// <summary>
        /// Maximum delay.
        /// </summary>
        [Comment("Maximum delay")]
        DelayMax                                      = 20,

        /// <summary>
        /// Delay threshold.
        /// </summary>
        [Comment("Delay threshold")]
        DelayThresh                                   = 21,

        /// <summary>
        /// Errored frames.
        /// </summary>
        [Comment("Errored frames")]
        ErrFrames                                     = 22,

        /// <summary>
        /// Laser power.
        /// </summary>
        [Comment("Laser power")]
        LaserPower                                    = 23,
    }

    /// <summary>
    /// Statistic elements for the 'OnuEponTx' group.
    /// </summary>
    [Comment("Statistic elements for the 'OnuEponTx' group")]
    public enum TkStatOnuEponTx : byte
    {
        /// <summary>
        /// Common to all groups, this indicates 'not processed'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'not processed'")]
        None                                          = 0,

        /// <summary>
        /// Common to all groups, this indicates 'report all stats in 
        /// this group'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'report all stats in this group'")]
        All                                           = 255,

        /// <summary>
        /// Number of bytes successfully transmitted.
        /// </summary>
        [Comment("Number of bytes successfully transmitted")]
        Bytes                                         = 1,

        /// <summary>
        /// Number of packets transmitted (Unicast + Multiccast + Broadcast).
        /// </summary>
        [Comment("Number of packets transmitted (Unicast + Multiccast + Broadcast)")]
        Frames                                        = 2,

        /// <summary>
        /// Number of Unicast frames transmitted.
        /// </summary>
        [Comment("Number of Unicast frames transmitted")]
        UnicastFrames                                 = 3,

        /// <summary>
        /// Number of Multicast frames transmitted.
        /// </summary>
        [Comment("Number of Multicast frames transmitted")]
        MulticastFrames                               = 4,

        /// <summary>
        /// Number of Broadcast frames transmitted.
        /// </summary>
        [Comment("Number of Broadcast frames transmitted")]
        BroadcastFrames                               = 5,

        /// <summary>
        /// Number of 64 byte packets transmitted.
        /// </summary>
        [Comment("Number of 64 byte packets transmitted")]
        Tx64ByteFrames                                = 6,

        /// <summary>
        /// Number of packets transmitted with size 65 to 127 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 65 to 127 bytes")]
        Tx65_127ByteFrames                            = 7,

        /// <summary>
        /// Number of packets transmitted with size 128 to 255 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 128 to 255 bytes")]
        Tx128_255ByteFrames                           = 8,

        /// <summary>
        /// Number of packets transmitted with size 256 to 511 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 256 to 511 bytes")]
        Tx256_511ByteFrames                           = 9,

        /// <summary>
        /// Number of packets transmitted with size 512 to 1023 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 512 to 1023 bytes")]
        Tx511_1023ByteFrames                          = 10,

        /// <summary>
        /// Number of packets transmitted with size 1024 to 1518 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 1024 to 1518 bytes")]
        Tx1024_1518ByteFrames                         = 11,

        /// <summary>
        /// Number of packets transmitted with size greater than 1518 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size greater than 1518 bytes")]
        Greater1518ByteFrames                         = 12,

        /// <summary>
        /// Bytes dropped.
        /// </summary>
        [Comment("Bytes dropped")]
        DroppedBytes                                  = 13,

        /// <summary>
        /// Frames dropped.
        /// </summary>
        [Comment("Frames dropped")]
        DroppedFrames                                 = 14,

        /// <summary>
        /// Bytes delayed.
        /// </summary>
        [Comment("Bytes delayed")]
        DelayedBytes                                  = 15,

        /// <summary>
        /// Maximum delay.
        /// </summary>
        [Comment("Maximum delay")]
        DelayMax                                      = 16,

        /// <summary>
        /// Delay threshold.
        /// </summary>
        [Comment("Delay threshold")]
        DelayThresh                                   = 17,

        /// <summary>
        /// Unused bytes.
        /// </summary>
        [Comment("Unused bytes")]
        UnusedBytes                                   = 18,

        /// <summary>
        /// Laser power.
        /// </summary>
        [Comment("Laser power")]
        LaserPower                                    = 19,

        /// <summary>
        /// Laser VCC.
        /// </summary>
        [Comment("Laser VCC")]
        LaserVcc                                      = 20,

        /// <summary>
        /// Laser bias.
        /// </summary>
        [Comment("Laser bias")]
        LaserBias                                     = 21,

        /// <summary>
        /// Laser temperature.
        /// </summary>
        [Comment("Laser temperature")]
        LaserTemp                                     = 22,
    }

    /// <summary>
    /// Statistic elements for the 'OnuLinkRx' group.
    /// </summary>
    [Comment("Statistic elements for the 'OnuLinkRx' group")]
    public enum TkStatOnuLinkRx : byte
    {
        /// <summary>
        /// Common to all groups, this indicates 'not processed'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'not processed'")]
        None                                          = 0,

        /// <summary>
        /// Common to all groups, this indicates 'report all stats in 
        /// this group'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'report all stats in this group'")]
        All                                           = 255,

        /// <summary>
        /// Number of received “good” bytes.
        /// </summary>
        [Comment("Number of received “good” bytes")]
        Bytes                                         = 1,

        /// <summary>
        /// Number of received “good” packets.
        /// </summary>
        [Comment("Number of received “good” packets")]
        Frames                                        = 2,

        /// <summary>
        /// Unicast Frames received.
        /// </summary>
        [Comment("Unicast Frames received")]
        UnicastFrames                                 = 3,

        /// <summary>
        /// Multicast Frames received.
        /// </summary>
        [Comment("Multicast Frames received")]
        MulticastFrames                               = 4,

        /// <summary>
        /// Broadcast Frames received.
        /// </summary>
        [Comment("Broadcast Frames received")]
        BroadcastFrames                               = 5,

        /// <summary>
        /// Number of 64 byte packets received.
        /// </summary>
        [Comment("Number of 64 byte packets received")]
        Rx64ByteFrames                                = 6,

        /// <summary>
        /// Number of packets received with size 65 to 127 bytes.
        /// </summary>
        [Comment("Number of packets received with size 65 to 127 bytes")]
        Rx65_127ByteFrames                            = 7,

        /// <summary>
        /// Number of packets received with size 128 to 255 bytes.
        /// </summary>
        [Comment("Number of packets received with size 128 to 255 bytes")]
        Rx128_255ByteFrames                           = 8,

        /// <summary>
        /// Number of packets received with size 256 to 511 bytes.
        /// </summary>
        [Comment("Number of packets received with size 256 to 511 bytes")]
        Rx256_511ByteFrames                           = 9,

        /// <summary>
        /// Number of packets received with size 512 to 1023 bytes.
        /// </summary>
        [Comment("Number of packets received with size 512 to 1023 bytes")]
        Rx511_1023ByteFrames                          = 10,

        /// <summary>
        /// Number of packets received with size 1024 to 1518 bytes.
        /// </summary>
        [Comment("Number of packets received with size 1024 to 1518 bytes")]
        Rx1024_1518ByteFrames                         = 11,

        /// <summary>
        /// Number of packets received with size greater than 1518 bytes.
        /// </summary>
        [Comment("Number of packets received with size greater than 1518 bytes")]
        Greater1518ByteFrames                         = 12,

        /// <summary>
        /// Undersized frames received.
        /// </summary>
        [Comment("Undersized frames received")]
        UndersizeFrames                               = 13,

        /// <summary>
        /// Number of received packet errors.
        /// </summary>
        [Comment("Number of received packet errors")]
        FcsErrors                                     = 14,

        /// <summary>
        /// Bytes dropped.
        /// </summary>
        [Comment("Bytes dropped")]
        DroppedBytes                                  = 15,

        /// <summary>
        /// Frames dropped.
        /// </summary>
        [Comment("Frames dropped")]
        DroppedFrames                                 = 16,

        /// <summary>
        /// Bytes delayed.
        /// </summary>
        [Comment("Bytes delayed")]
        DelayedBytes                                  = 17,

        /// <summary>
        /// Maximum delay.
        /// </summary>
        [Comment("Maximum delay")]
        DelayMax                                      = 18,

        /// <summary>
        /// Delay threshold.
        /// </summary>
        [Comment("Delay threshold")]
        DelayThresh                                   = 19,

        /// <summary>
        /// OAM frames received.
        /// </summary>
        [Comment("OAM frames received")]
        OamFrames                                     = 20,

        /// <summary>
        /// Errored frames received.
        /// </summary>
        [Comment("Errored frames received")]
        ErrFrames                                     = 21,

        /// <summary>
        /// Errored frame periods.
        /// </summary>
        [Comment("Errored frame periods")]
        ErrFramePeriods                               = 22,

        /// <summary>
        /// Errored frame summary.
        /// </summary>
        [Comment("Errored frame summary")]
        ErrFrameSummary                               = 23,

        /// <summary>
        /// MPCP gates received.
        /// </summary>
        [Comment("MPCP gates received")]
        MpcpGates                                     = 24,

        /// <summary>
        /// MPCP register frames received.
        /// </summary>
        [Comment("MPCP register frames received")]
        MpcpRegister                                  = 25,

        /// <summary>
        /// Line code errors received.
        /// </summary>
        [Comment("Line code errors received")]
        LineCodeErr                                   = 26,
    }

    /// <summary>
    /// Statistic elements for the 'OnuLinkTx' group.
    /// </summary>
    [Comment("Statistic elements for the 'OnuLinkTx' group")]
    public enum TkStatOnuLinkTx : byte
    {
        /// <summary>
        /// Common to all groups, this indicates 'not processed'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'not processed'")]
        None                                          = 0,

        /// <summary>
        /// Common to all groups, this indicates 'report all stats in 
        /// this group'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'report all stats in this group'")]
        All                                           = 255,

        /// <summary>
        /// Number of bytes successfully transmitted.
        /// </summary>
        [Comment("Number of bytes successfully transmitted")]
        Bytes                                         = 1,

        /// <summary>
        /// Number of packets transmitted (Unicast + Multiccast + Broadcast).
        /// </summary>
        [Comment("Number of packets transmitted (Unicast + Multiccast + Broadcast)")]
        Frames                                        = 2,

        /// <summary>
        /// Number of Unicast frames transmitted.
        /// </summary>
        [Comment("Number of Unicast frames transmitted")]
        UnicastFrames                                 = 3,

        /// <summary>
        /// Number of Multicast frames transmitted.
        /// </summary>
        [Comment("Number of Multicast frames transmitted")]
        MulticastFrames                               = 4,

        /// <summary>
        /// Number of Broadcast frames transmitted.
        /// </summary>
        [Comment("Number of Broadcast frames transmitted")]
        BroadcastFrames                               = 5,

        /// <summary>
        /// Number of 64 byte packets transmitted.
        /// </summary>
        [Comment("Number of 64 byte packets transmitted")]
        Tx64ByteFrames                                = 6,

        /// <summary>
        /// Number of packets transmitted with size 65 to 127 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 65 to 127 bytes")]
        Tx65_127ByteFrames                            = 7,

        /// <summary>
        /// Number of packets transmitted with size 128 to 255 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 128 to 255 bytes")]
        Tx128_255ByteFrames                           = 8,

        /// <summary>
        /// Number of packets transmitted with size 256 to 511 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 256 to 511 bytes")]
        Tx256_511ByteFrames                           = 9,

        /// <summary>
        /// Number of packets transmitted with size 512 to 1023 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 512 to 1023 bytes")]
        Tx511_1023ByteFrames                          = 10,

        /// <summary>
        /// Number of packets transmitted with size 1024 to 1518 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 1024 to 1518 bytes")]
        Tx1024_1518ByteFrames                         = 11,

        /// <summary>
        /// Number of packets transmitted with size greater than 1518 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size greater than 1518 bytes")]
        Greater1518ByteFrames                         = 12,

        /// <summary>
        /// Bytes dropped.
        /// </summary>
        [Comment("Bytes dropped")]
        DroppedBytes                                  = 13,

        /// <summary>
        /// Frames dropped.
        /// </summary>
        [Comment("Frames dropped")]
        DroppedFrames                                 = 14,

        /// <summary>
        /// Bytes delayed.
        /// </summary>
        [Comment("Bytes delayed")]
        DelayedBytes                                  = 15,

        /// <summary>
        /// Maximum delay.
        /// </summary>
        [Comment("Maximum delay")]
        DelayMax                                      = 16,

        /// <summary>
        /// Delay threshold.
        /// </summary>
        [Comment("Delay threshold")]
        DelayThresh                                   = 17,

        /// <summary>
        /// Unused bytes.
        /// </summary>
        [Comment("Unused bytes")]
        BytesUnused                                   = 18,

        /// <summary>
        /// OAM frames transmitted.
        /// </summary>
        [Comment("OAM frames transmitted")]
        OamFrames                                     = 19,

        /// <summary>
        /// MPCP reports transmitted.
        /// </summary>
        [Comment("MPCP reports transmitted")]
        MpcpReports                                   = 20,

        /// <summary>
        /// MPCP requests transmitted.
        /// </summary>
        [Comment("MPCP requests transmitted")]
        MpcpRequest                                   = 21,

        /// <summary>
        /// MPCP register ACKs transmitted.
        /// </summary>
        [Comment("MPCP register ACKs transmitted")]
        MpcpRegAck                                    = 22,
    }

    /// <summary>
    /// Statistic elements for the 'OnuQueue' group.
    /// </summary>
    [Comment("Statistic elements for the 'OnuQueue' group")]
    public enum TkStatOnuQueue : byte
    {
        /// <summary>
        /// Common to all groups, this indicates 'not processed'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'not processed'")]
        None                                          = 0,

        /// <summary>
        /// Common to all groups, this indicates 'report all stats in 
        /// this group'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'report all stats in this group'")]
        All                                           = 255,

        /// <summary>
        /// Bytes received into queue.
        /// </summary>
        [Comment("Bytes received into queue")]
        Bytes                                         = 1,

        /// <summary>
        /// Frames received into queue.
        /// </summary>
        [Comment("Frames received into queue")]
        Frames                                        = 2,

        /// <summary>
        /// Bytes dropped in queue (over delay threshold).
        /// </summary>
        [Comment("Bytes dropped in queue (over delay threshold)")]
        DroppedBytes                                  = 3,

        /// <summary>
        /// Frames dropped in queue (over delay threshold).
        /// </summary>
        [Comment("Frames dropped in queue (over delay threshold)")]
        DroppedFrames                                 = 4,

        /// <summary>
        /// Bytes delayed.
        /// </summary>
        [Comment("Bytes delayed")]
        DelayedBytes                                  = 5,

        /// <summary>
        /// Maximum packet delay.
        /// </summary>
        [Comment("Maximum packet delay")]
        Delay                                         = 6,

        /// <summary>
        /// Packet delay threshold.
        /// </summary>
        [Comment("Packet delay threshold")]
        DelayThresh                                   = 7,
    }

    /// <summary>
    /// Statistic elements for the 'UniRx' group.
    /// </summary>
    [Comment("Statistic elements for the 'UniRx' group")]
    public enum TkStatUniRx : byte
    {
        /// <summary>
        /// Common to all groups, this indicates 'not processed'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'not processed'")]
        None                                          = 0,

        /// <summary>
        /// Common to all groups, this indicates 'report all stats in 
        /// this group'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'report all stats in this group'")]
        All                                           = 255,

        /// <summary>
        /// Number of received “good” bytes.
        /// </summary>
        [Comment("Number of received “good” bytes")]
        Bytes                                         = 1,

        /// <summary>
        /// Number of received “good” packets.
        /// </summary>
        [Comment("Number of received “good” packets")]
        Frames                                        = 2,

        /// <summary>
        /// Unicast Frames received.
        /// </summary>
        [Comment("Unicast Frames received")]
        UnicastFrames                                 = 3,

        /// <summary>
        /// Multicast Frames received.
        /// </summary>
        [Comment("Multicast Frames received")]
        MulticastFrames                               = 4,

        /// <summary>
        /// Broadcast Frames received.
        /// </summary>
        [Comment("Broadcast Frames received")]
        BroadcastFrames                               = 5,

        /// <summary>
        /// Number of 64 byte packets received.
        /// </summary>
        [Comment("Number of 64 byte packets received")]
        Rx64ByteFrames                                = 6,

        /// <summary>
        /// Number of packets received with size 65 to 127 bytes.
        /// </summary>
        [Comment("Number of packets received with size 65 to 127 bytes")]
        Rx65_127ByteFrames                            = 7,

        /// <summary>
        /// Number of packets received with size 128 to 255 bytes.
        /// </summary>
        [Comment("Number of packets received with size 128 to 255 bytes")]
        Rx128_255ByteFrames                           = 8,

        /// <summary>
        /// Number of packets received with size 256 to 511 bytes.
        /// </summary>
        [Comment("Number of packets received with size 256 to 511 bytes")]
        Rx256_511ByteFrames                           = 9,

        /// <summary>
        /// Number of packets received with size 512 to 1023 bytes.
        /// </summary>
        [Comment("Number of packets received with size 512 to 1023 bytes")]
        Rx511_1023ByteFrames                          = 10,

        /// <summary>
        /// Number of packets received with size 1024 to 1518 bytes.
        /// </summary>
        [Comment("Number of packets received with size 1024 to 1518 bytes")]
        Rx1024_1518ByteFrames                         = 11,

        /// <summary>
        /// Number of packets received with size greater than 1518 bytes.
        /// </summary>
        [Comment("Number of packets received with size greater than 1518 bytes")]
        Greater1518ByteFrames                         = 12,

        /// <summary>
        /// Undersized frames received.
        /// </summary>
        [Comment("Undersized frames received")]
        UndersizeFrames                               = 13,

        /// <summary>
        /// Oversized frames received.
        /// </summary>
        [Comment("Oversized frames received")]
        OversizeFrames                                = 14,

        /// <summary>
        /// Pause frames received.
        /// </summary>
        [Comment("Pause frames received")]
        PauseFrames                                   = 15,

        /// <summary>
        /// Length errors received.
        /// </summary>
        [Comment("Length errors received")]
        LengthErr                                     = 16,

        /// <summary>
        /// Alignment errors received.
        /// </summary>
        [Comment("Alignment errors received")]
        AlignmentErr                                  = 17,

        /// <summary>
        /// CRC-32 errors received.
        /// </summary>
        [Comment("CRC-32 errors received")]
        Crc32Err                                      = 18,
    }

    /// <summary>
    /// Statistic elements for the 'UniTx' group.
    /// </summary>
    [Comment("Statistic elements for the 'UniTx' group")]
    public enum TkStatUniTx : byte
    {
        /// <summary>
        /// Common to all groups, this indicates 'not processed'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'not processed'")]
        None                                          = 0,

        /// <summary>
        /// Common to all groups, this indicates 'report all stats in 
        /// this group'.
        /// </summary>
        [Comment("Common to all groups, this indicates 'report all stats in this group'")]
        All                                           = 255,

        /// <summary>
        /// Number of bytes successfully transmitted.
        /// </summary>
        [Comment("Number of bytes successfully transmitted")]
        Bytes                                         = 1,

        /// <summary>
        /// Number of packets transmitted (Unicast + Multiccast + Broadcast).
        /// </summary>
        [Comment("Number of packets transmitted (Unicast + Multiccast + Broadcast)")]
        Frames                                        = 2,

        /// <summary>
        /// Number of Unicast frames transmitted.
        /// </summary>
        [Comment("Number of Unicast frames transmitted")]
        UnicastFrames                                 = 3,

        /// <summary>
        /// Number of Multicast frames transmitted.
        /// </summary>
        [Comment("Number of Multicast frames transmitted")]
        MulticastFrames                               = 4,

        /// <summary>
        /// Number of Broadcast frames transmitted.
        /// </summary>
        [Comment("Number of Broadcast frames transmitted")]
        BroadcastFrames                               = 5,

        /// <summary>
        /// Number of 64 byte packets transmitted.
        /// </summary>
        [Comment("Number of 64 byte packets transmitted")]
        Tx64ByteFrames                                = 6,

        /// <summary>
        /// Number of packets transmitted with size 65 to 127 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 65 to 127 bytes")]
        Tx65_127ByteFrames                            = 7,

        /// <summary>
        /// Number of packets transmitted with size 128 to 255 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 128 to 255 bytes")]
        Tx128_255ByteFrames                           = 8,

        /// <summary>
        /// Number of packets transmitted with size 256 to 511 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 256 to 511 bytes")]
        Tx256_511ByteFrames                           = 9,

        /// <summary>
        /// Number of packets transmitted with size 512 to 1023 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 512 to 1023 bytes")]
        Tx511_1023ByteFrames                          = 10,

        /// <summary>
        /// Number of packets transmitted with size 1024 to 1518 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size 1024 to 1518 bytes")]
        Tx1024_1518ByteFrames                         = 11,

        /// <summary>
        /// Number of packets transmitted with size greater than 1518 bytes.
        /// </summary>
        [Comment("Number of packets transmitted with size greater than 1518 bytes")]
        Greater1518ByteFrames                         = 12,

        /// <summary>
        /// Pause frames transmitted.
        /// </summary>
        [Comment("Pause frames transmitted")]
        PauseFrames                                   = 13,

        /// <summary>
        /// Bytes dropped.
        /// </summary>
        [Comment("Bytes dropped")]
        DroppedBytes                                  = 14,

        /// <summary>
        /// Frames dropped.
        /// </summary>
        [Comment("Frames dropped")]
        DroppedFrames                                 = 15,

        /// <summary>
        /// Single collisions.
        /// </summary>
        [Comment("Single collisions")]
        CollisionSingle                               = 16,

        /// <summary>
        /// Multiple collisions.
        /// </summary>
        [Comment("Multiple collisions")]
        CollisionMulti                                = 17,

        /// <summary>
        /// Late collisions.
        /// </summary>
        [Comment("Late collisions")]
        CollisionLate                                 = 18,

        /// <summary>
        /// Excessive collisions.
        /// </summary>
        [Comment("Excessive collisions")]
        CollisionExcessive                            = 19,
    }

    #endregion
}
