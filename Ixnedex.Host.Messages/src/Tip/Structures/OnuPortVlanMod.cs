namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Codes 0 to 4. StackVlan is 4.
    /// </summary>
    public enum OnuPortVlanMod : byte
    {
        PassUnmodified = 0,
        AddVlan = 1,
        RemoveVlan = 2,
        ReplaceVlan = 3,
        /// <summary>
        /// This mode has many different uses.
        /// </summary>
        StackVlan = 4,
    }
}
