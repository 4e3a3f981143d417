using System.ComponentModel;

namespace FrameLib
{
    /// <summary>
    /// Body of an MLDv2 message (everything after the type byte): a query or a report.
    /// </summary>
    [TypeDescriptionProvider(typeof(Utilities.CustomTypeDescriptionProvider))]
    public abstract class FlLayerMldV2Data : FlLayer
    {
        public abstract ushort Checksum { get; set; }
    }
}
