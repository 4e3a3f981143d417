/*
 * One-byte remote loopback commands; zero is not a named command.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum RemoteLoopbackCommand : byte
    {
        Enable = 1,
        Disable = 2,
    }
}
