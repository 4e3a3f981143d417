/*
 * Abstract IGMPv3 payload layer that makes every subclass expose a checksum.
 */
using System.ComponentModel;

namespace FrameLib
{
    [TypeDescriptionProvider(typeof(Utilities.CustomTypeDescriptionProvider))]
    public abstract class FlLayerIgmpV3Data : FlLayer
    {
        public abstract ushort Checksum { get; set; }
    }
}
