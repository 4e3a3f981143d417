using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Protocol class of type FlLayerPppoed
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlFramePppoeDiscovery : FlFrameBase
    {
        /// <summary>
        /// Creates an instance of FlFramePppoeDiscovery
        /// </summary>
        public FlFramePppoeDiscovery()
        {
            // The default layer is needed by the reading constructor, which unpacks into it.
            this.layer = new FlLayerPppoeDiscovery();
        }


        /// <summary>
        /// Creates an instance of FlFramePppoeDiscovery from an FlLayerPppoed
        /// </summary>
        /// <param name="pppoe"></param>
        public FlFramePppoeDiscovery(FlLayerPppoeDiscovery pppoe)
        {
            this.layer = pppoe;
        }


        /// <summary>
        /// Creates an instance of FlFramePppoeDiscovery from a BinaryReader
        /// </summary>
        /// <param name="b"></param>
        public FlFramePppoeDiscovery(BinaryReader b) : this()
        {
            Unpack(b);
        }


        /// <summary>
        /// Gets the FlLayerPppoed contained in this instance
        /// </summary>
        public FlLayerPppoeDiscovery Pppoe
        {
            get { return this.layer as FlLayerPppoeDiscovery; }
        }


        /// <summary>
        /// Unpacks the layer from a BinaryReader
        /// </summary>
        /// <param name="b"></param>
        internal override void Unpack(BinaryReader b)
        {
            // Discovery frames carry no nested payload here; everything after the header is
            // handled by the layer itself.
            Pppoe.Unpack(b);
        }


        /// <summary>
        /// Packs the layer into a BinaryWriter
        /// </summary>
        /// <param name="b"></param>
        internal override void Pack(BinaryWriter b)
        {
            Pppoe.Pack(b);
        }


        /// <summary>
        /// Calls FillDynamicFields() on all protocols
        /// </summary>
        public override void FillDynamicFields()
        {
            // No payload is filled, so only the discovery layer's own fields are updated.
            Pppoe.FillDynamicFields();
        }


        /// <summary>
        /// Gets a string containing the layer
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Pppoe.ToString();
        }
    }
}
