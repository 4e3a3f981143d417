using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Under the note on StrictAcl, queue discard takes 0x03, both bits set. With 0x02 alone, all
    /// traffic is discarded.
    /// </summary>
    [Flags]
    public enum OltAclOptions : byte
    {
        None = 0,

        // NOTE: This bit is intended to be orthogonal to the other bits
        //       from a design perspective. However, testing has shown that
        //       StrictAcl must be enabled for any other bit to function on
        //       Jaguar, otherwise all traffic will be discarded.
        StrictAcl = 0x01,

        QueueDiscard = 0x02,
    }
}
