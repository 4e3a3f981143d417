namespace VelvaLin.SwitchProvisioning
{
    #region Port VLAN Provisioning...

    /// <summary>
    /// Port VLAN modification modes.
    /// </summary>
    [Comment("Port VLAN modification modes")]
    public enum TkOnuPortVlanMod : byte
    {
        /// <summary>
        /// Pass unmodified.
        /// </summary>
        [Comment("Pass unmodified")]
        PassUnmodified                                = 0,

        /// <summary>
        /// Add VLAN Tag (only if frame is untagged).
        /// </summary>
        [Comment("Add VLAN Tag (only if frame is untagged)")]
        AddVlan                                       = 1,

        /// <summary>
        /// Remove VLAN Tag (outermost tag, if any).
        /// </summary>
        [Comment("Remove VLAN Tag (outermost tag, if any)")]
        RemoveVlan                                    = 2,

        /// <summary>
        /// Replace (outermost) VLAN Tag.
        /// </summary>
        [Comment("Replace (outermost) VLAN Tag")]
        ReplaceVlan                                   = 3,

        /// <summary>
        /// Stack VLAN Tag (add a tag in addition to existing tags).
        /// </summary>
        [Comment("Stack VLAN Tag (add a tag in addition to existing tags)")]
        StackVlan                                     = 4,
    }

    /// <summary>
    /// Port VLAN option bits.
    /// </summary>
    [Comment("Port VLAN option bits")]
    [System.Flags()]
    public enum TkOnuPortVlanOption : ushort
    {
        /// <summary>
        /// No options set.
        /// </summary>
        [Comment("No options set")]
        None                                          = 0,

        /// <summary>
        /// Force the port default VID.
        /// </summary>
        [Comment("Force the port default VID")]
        ForceDefaultVid                               = 1,

        /// <summary>
        /// Force the port default CoS.
        /// </summary>
        [Comment("Force the port default CoS")]
        ForceDefaultCos                               = 2,
    }

    /// <summary>
    /// Options for ONU Port VLAN provisioning.
    /// </summary>
    [Comment("Options for ONU Port VLAN provisioning")]
    [System.Flags()]
    public enum TkOnuPortVlanOptions : ushort
    {
        /// <summary>
        /// No options set.
        /// </summary>
        [Comment("No options set")]
        None                                          = 0,

        /// <summary>
        /// Force port default VLAN ID.
        /// </summary>
        [Comment("Force port default VLAN ID")]
        ForceDefaultVid                               = 1,

        /// <summary>
        /// Force port default CoS.
        /// </summary>
        [Comment("Force port default CoS")]
        ForceDefaultCoS                               = 2,
    }

    /// <summary>
    /// Port VLAN policy modes.
    /// </summary>
    [Comment("Port VLAN policy modes")]
    public enum TkOnuPortVlanPolicy : byte
    {
        /// <summary>
        /// Allow all frames and ignore VID.
        /// </summary>
        [Comment("Allow all frames and ignore VID")]
        AllowAll                                      = 0,

        /// <summary>
        /// Attempt to forward frames based on VID.
        /// </summary>
        [Comment("Attempt to forward frames based on VID")]
        ForwardOnVid                                  = 1,

        /// <summary>
        /// Forward frames based on VID; discard frame if VID is unknown.
        /// </summary>
        [Comment("Forward frames based on VID; discard frame if VID is unknown")]
        DiscardUnknown                                = 2,

        /// <summary>
        /// Allow frames only if member of any of the port’s VLANs.
        /// </summary>
        [Comment("Allow frames only if member of any of the port’s VLANs")]
        AllowOnlyMembers                              = 3,
    }
    #endregion

    #region Traffic Control Provisioning...

    /// <summary>
    /// Traffic rate units.
    /// </summary>
    [Comment("Traffic rate units")]
    public enum TkOnuRateUnits : byte
    {
        /// <summary>
        /// Kilobits per second.
        /// </summary>
        [Comment("Kilobits per second")]
        Kbps                                          = 0,

        /// <summary>
        /// Frames per second.
        /// </summary>
        [Comment("Frames per second")]
        FramesPerSec                                  = 1,
    }

    /// <summary>
    /// Scheduling algorithms.
    /// </summary>
    [Comment("Scheduling algorithms")]
    [System.Flags()]
    public enum TkOnuSchedAlgorithm : byte
    {
        /// <summary>
        /// Weighted-fair scheduling.
        /// </summary>
        [Comment("Weighted-fair scheduling")]
        WeightedFair                                  = 0,

        /// <summary>
        /// Strict priority scheduling.
        /// </summary>
        [Comment("Strict priority scheduling")]
        StrictPri                                     = 1,
    }

    /// <summary>
    /// Types of traffic to control.
    /// </summary>
    [Comment("Types of traffic to control")]
    [System.Flags()]
    public enum TkOnuTrafficType : byte
    {
        /// <summary>
        /// Broadcast frames.
        /// </summary>
        [Comment("Broadcast frames")]
        Broadcast                                     = 1,

        /// <summary>
        /// Multicast frames.
        /// </summary>
        [Comment("Multicast frames")]
        Multicast                                     = 2,

        /// <summary>
        /// 802.1d reserved group (01:80:C2:00:00:0x).
        /// </summary>
        [Comment("802.1d reserved group (01:80:C2:00:00:0x)")]
        ReservedMulticast                             = 4,

        /// <summary>
        /// Unicast frames.
        /// </summary>
        [Comment("Unicast frames")]
        Unicast                                       = 8,

        /// <summary>
        /// Unknown/flooded unicast frames.
        /// </summary>
        [Comment("Unknown/flooded unicast frames")]
        UnknownUnicast                                = 16,
    }

    #endregion
}
