/*
 * One-byte state from 0 to 2; the default of 0 is Disabled.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OamExtensionSetState : byte
    {
        Disabled = 0,
        Enabled = 1,
        Capture = 2,
    }
}
