/*
 * Holds one link's bridging settings on the host side. Refresh hands the whole object to
 * ProvOlt.Bridge.GetOltBridgingMode. Commit passes the link, mode, entry count and three queue end
 * points to ProvOlt.Bridge.SetOltBridgingMode. The internal Update replaces all six fields at
 * once.
 */
using OltMessages;
using Utilities;

namespace OltMessages.HostUtilities
{
    public class UtilityBridgeMode : UtilityBase
    {
        MacAddress link;  // the link
        BridgeModes bridgeMode;
        ushort entries;   // number of entries, only relevant if mac limit or macLimitFilter
        LabelOltQueue upstreamEndPoint;  // where the upstream traffic goes
        LabelOltQueue downstreamEndPoint; // where downstream traffic goes
        LabelOltQueue floodingEndPoint;  // where the de-flooding traffic goes.

        public MacAddress Link
        {
            get { return link; }
            set { link = value; }
        }

        public BridgeModes BridgeMode
        {
            get { return bridgeMode; }
            set { bridgeMode = value; }
        }

        public ushort Entries
        {
            get { return entries; }
            set { entries = value; }
        }

        /// <summary>
        /// The setter stores the object returned by Clone rather than the caller's reference, and a
        /// null value throws NullReferenceException there. The getter returns the stored instance
        /// itself, so edits made through it change what Commit sends. The same applies to the
        /// downstream and flooding end points.
        /// </summary>
        public LabelOltQueue UpstreamEndPoint
        {
            get { return upstreamEndPoint; }
            set { upstreamEndPoint = (LabelOltQueue)value.Clone(); }
        }

        public LabelOltQueue DownstreamEndPoint
        {
            get { return downstreamEndPoint; }
            set { downstreamEndPoint = (LabelOltQueue)value.Clone(); }
        }

        public LabelOltQueue FloodingEndPoint
        {
            get { return floodingEndPoint; }
            set { floodingEndPoint = (LabelOltQueue)value.Clone(); }
        }

        public void Refresh()
        {
            ProvOlt.Bridge.GetOltBridgingMode(this);
        }
        /// <summary>
        /// Unlike the public setters, this assigns the end point references directly without
        /// calling Clone, and it overwrites every field in one call.
        /// </summary>
        internal void Update(BridgeModes bm,
            MacAddress link,
            ushort entries,
            LabelOltQueue upstream,
            LabelOltQueue downstream,
            LabelOltQueue flooding)
        {
            this.bridgeMode = bm;
            this.entries = entries;
            this.link = link;
            this.upstreamEndPoint = upstream;
            this.downstreamEndPoint = downstream;
            this.floodingEndPoint = flooding;
        }

        /// <summary>
        /// Sends the fields exactly as they stand, including any end point that was never set or
        /// updated.
        /// </summary>
        public void Commit()
        {
            ProvOlt.Bridge.SetOltBridgingMode(link,
                bridgeMode,
                entries,
                upstreamEndPoint,
                downstreamEndPoint,
                floodingEndPoint);
        }
    }
}
