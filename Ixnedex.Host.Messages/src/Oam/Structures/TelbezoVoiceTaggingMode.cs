/*
 * One-byte voice tagging modes, numbered 0 to 2.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoVoiceTaggingMode : byte
    {
        PassThrough = 0,
        Tag = 1,
        VlanStacking = 2,
    }
}
