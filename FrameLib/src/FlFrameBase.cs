using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace FrameLib {
    /// <summary>
    /// Represents any frame in any layer
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public abstract class FlFrameBase {
        /// <summary>
        /// A value of -1 marks that no position has been saved yet, and ReloadPosition checks for
        /// it.
        /// </summary>
        private long savedPosition = -1;

        private FlFrameBase parent;

        /// <summary>
        /// Gets the parent frame
        /// </summary>
        protected FlFrameBase Parent { get { return parent; } }

        private FlFrameBase payload;

        /// <summary>
        /// Gets or sets the payload frame
        /// </summary>
        protected FlFrameBase Payload {
            get { return payload; }
            set {
                payload = value;
                // Setting the payload also links it back to this frame as its parent. Assigning
                // null throws here; use ClearPayload instead.
                payload.parent = this;
            }
        }

        /// <summary>
        /// Clears all payload information
        /// </summary>
        public void ClearPayload() {
            // Only detaches this frame's side; the old payload keeps its parent link.
            payload = null;
        }

        /// <summary>
        /// Gets all the payload layers (used in parsing the the capture)
        /// </summary>
        /// <returns></returns>
        protected FlLayer[] GetPayloads() {
            var ret = new List<FlLayer>();

            // Walks the chain from the first payload down, so the result is ordered outermost to
            // innermost and excludes this frame's own layer.
            for (var curr = payload; curr != null; curr = curr.payload)
                ret.Add(curr.layer);

            return ret.ToArray();
        }

        /// <summary>
        /// Gets all the frame layers
        /// </summary>
        /// <returns></returns>
        internal FlFrameBase[] GetFrameLayers() {
            var v = new List<FlFrameBase>();

            // Unlike GetPayloads, this includes this frame itself as the first entry.
            v.Add(this);

            for (var curr = payload; curr != null; curr = curr.payload)
                v.Add(curr);

            return v.ToArray();
        }

        /// <summary>
        /// Returns the layer T if it exists in this frame
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T GetLayer<T>() where T : FlLayer {
            // Returns the outermost matching layer, or null if none match. OfType also matches
            // subclasses of T.
            return GetFrameLayers()
                .Select(f => f.layer)
                .OfType<T>()
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns true if the frame contains all the specified layers
        /// </summary>
        /// <param name="layerTypes"></param>
        /// <returns></returns>
        public bool HasLayers(params Type[] layerTypes) {
            // Matches exact runtime types only, so a subclass layer does not satisfy its base
            // type. An empty argument list returns true.
            var types = GetFrameLayers().Select(f => f.layer.GetType());

            foreach (var type in layerTypes)
                if (!types.Contains(type))
                    return false;

            return true;
        }

        /// <summary>
        /// Layer containing the all data (including the actual structural data)
        /// </summary>
        protected FlLayer layer;

        /// <summary>
        /// Overriden by each individual layer to recompute any fields that need to
        /// be recomputed after any changes are made.
        /// </summary>
        public abstract void FillDynamicFields();

        /// <summary>
        /// Packs the layers data (but not the structure) onto the stream
        /// </summary>
        /// <param name="b"></param>
        internal virtual void Pack(BinaryWriter b) {}

        /// <summary>
        /// Unpacks the layers data (but not the structure) from the given stream
        /// </summary>
        /// <param name="b"></param>
        internal virtual void Unpack(BinaryReader b) { }

        /// <summary>
        /// Returns a string that consistes of the concatenation of a layers name in order 
        /// following the format:
        /// 
        /// [FrameName] [FrameName+1] [FrameName+1+1]...
        /// 
        /// So for example a TCP frame on a Ethernet & IPv4 network results in:
        /// 
        /// "Ethernet IPv4 TCP"    
        /// </summary>
        /// <returns></returns>
        public string GetProtocolString() {
            // Recurses down the payload chain, which leaves a trailing space after the last name.
            string ret = layer.GetType().Name.Replace("FlLayer", "") + " ";

            if (payload != null) ret += payload.GetProtocolString();

            return ret;
        }

        /// <summary>
        /// Saves the binary readers position for loading later on from somewhere else
        /// </summary>
        /// <param name="b"></param>
        protected void SavePosition(BinaryReader b) {
            savedPosition = b.BaseStream.Position;
        }

        /// <summary>
        /// Changes BinaryReader b's stream to the saved position
        /// </summary>
        /// <param name="b"></param>
        protected void ReloadPosition(BinaryReader b) {
            if (savedPosition == -1)
                throw new ApplicationException("You never saved a position so we cannot reload it");

            // Only rewinds the stream's position; it does not reset any buffering the reader
            // holds.
            b.BaseStream.Position = savedPosition;
        }

        /// <summary>
        /// Creates a substream from a current stream
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        protected static BinaryReader CreateSubStream(BinaryReader reader, int length) {
            // Consumes length bytes from the parent reader, so the parent moves past them even if
            // the sub-reader is not read to the end.
            var ms = new MemoryStream(reader.ReadBytes(length));
            // The sub-reader is always big-endian, whatever kind of reader it was built from.
            return new BigEndianBinaryReader(ms);
        }
    }
}
