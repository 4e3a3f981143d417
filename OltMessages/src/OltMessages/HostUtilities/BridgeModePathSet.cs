/*
 * Holds the three queue endpoints of one bridge-mode path set: upstream, downstream and flooding.
 * Only the internal constructor assigns them and no setters exist, so a set cannot change once it
 * is built.
 */
using AutoPacker;

namespace OltMessages.HostUtilities
{
	public class BridgeModePathSet
	{
		private LabelOltQueue upstreamEndPoint;
		
		private LabelOltQueue downstreamEndPoint;
		
		private LabelOltQueue floodingEndPoint;
		
		public LabelOltQueue UpstreamEndPoint 
        {
			get { return upstreamEndPoint; }
		}

		public LabelOltQueue DownstreamEndPoint 
        {
			get { return downstreamEndPoint; }
		}

        /// <summary>
        /// Unlike the other two getters, this one is visible only inside this assembly.
        /// </summary>
        internal LabelOltQueue FloodingEndPoint
        {
            get { return floodingEndPoint; }
        }

        /// <summary>
        /// Leaves all three endpoints null; only the internal constructor fills them.
        /// </summary>
        public BridgeModePathSet()
        {
        }

        internal BridgeModePathSet(LabelOltQueue upstreamEndPoint, LabelOltQueue downstreamEndPoint, LabelOltQueue floodingEndPoint)
        {
            this.upstreamEndPoint = upstreamEndPoint;
            this.downstreamEndPoint = downstreamEndPoint;
            this.floodingEndPoint = floodingEndPoint;
        }

        public override string ToString()
        {
            // Joins each endpoint's own text, labelled and in upstream, downstream, flooding
            // order.
            return "Upstream " + upstreamEndPoint.ToString() + " Downstream " + downstreamEndPoint.ToString() + " Flooding " + floodingEndPoint.ToString();
        }
    }
}
