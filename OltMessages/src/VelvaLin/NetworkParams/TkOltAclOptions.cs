/*
 * Flag byte of ACL options; 0 means neither option, and both bits may be set together as 0x03.
 */
using System;

namespace VelvaLin.NetworkParams
{
    [Comment("ACL options")]
    [Flags]
    public enum TkOltAclOptions : byte
    {
        [Comment("None")]
        None = 0x00,

        [Comment("Strict ACL Mode")]
        StrictAcl = 0x01,

        [Comment("Discard queue instead of discard flag")]
        QueueDiscard = 0x02,
    }
}
