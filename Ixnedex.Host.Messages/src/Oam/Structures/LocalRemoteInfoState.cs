/*
 * One-byte bit set of state bits, with None as zero and three single-bit members.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;

    [Flags]
    public enum LocalRemoteInfoState : byte
    {
        None = 0,
        ParserAction0 = 1,
        ParserAction1 = 2,
        MultiplexerAction = 4,
    }
}
