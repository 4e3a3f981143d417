namespace OltMessages
{
    using System;
    
    /// <summary>
    /// The values run 0 through 4 in declaration order. Inserting a member in the middle shifts the
    /// later values.
    /// </summary>
    public enum SwVlanBehaiviors
    {
        PassUnmodified,
        AddDefaultVlanTag,
        RemoveVlanTag,
        OverwriteWithDefaultVlanTag,
        DropAllTaggedFrames,
    }

    /// <summary>
    /// Each bit selects one of four tag layers, so layers can be combined. For example, Vlan0 |
    /// Vlan2 = 0x05. The value 0 selects no layer.
    /// </summary>
    [Flags]
    public enum VlanLayerBitmap : byte
    {
        Vlan0 = 0x01,
        Vlan1 = 0x02,
        Vlan2 = 0x04,
        Vlan3 = 0x08
    }

    /// <summary>
    /// Vlan stuffing config just controls whether a vlan can add/remove vlan layers 
    /// on the vlan stack.
    /// </summary>
    public enum VlanStuffing : byte
    {
        InsertVlanTags = 1,
        DoNotInsert = 0
    }

    /// <summary>
    /// Ethertype to use when inserting a tag.
    /// </summary>
    public enum VlanEthertype : ushort
    {
        /// <summary>
        /// These are the standard customer tag (0x8100) and service tag (0x88A8) ethertypes.
        /// </summary>
        C = 0x8100,
        S = 0x88A8
    }
}
