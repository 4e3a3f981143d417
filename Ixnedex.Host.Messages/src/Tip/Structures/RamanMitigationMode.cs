namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum RamanMitigationMode : byte
    {
        /// <summary>
        /// These values are implicit, so Off is 0, IdlePacketInsert is 1 and Scramble is 2.
        /// Reordering the members changes the wire values.
        /// </summary>
        Off,                // no mitigation
        IdlePacketInsert,   // Send an additional ranging MPCP report when in NULL grant
        Scramble,           // Scrambling when in NULL grant
    }
}
