/*
 * A packed structure with a gate-mode flags field and an unsigned usDelayBefore value.
 */
using AutoPacker;

namespace OltMessages
{
    public class HxMpcpGateInfo : PackedClass
    {
        public HxMpcpGateInfo()
        {
        }

        public HxMpcpGateModeFlags flags;
        public uint usDelayBefore;
    }
}
