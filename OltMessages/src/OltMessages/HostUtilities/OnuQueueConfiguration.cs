using Utilities;
using System.Collections;

namespace OltMessages.HostUtilities {
    /// <summary>
    /// Holds port, link and multicast queue groups. The link group count is taken as the ONU's link
    /// count.
    /// </summary>
    public class OnuQueueConfiguration {
        private QueueConfigHolder portQueues;
        private QueueConfigHolder linkQueues;
        private QueueConfig multicastQueues;

        public OnuQueueConfiguration(QueueConfigHolder portQueues, QueueConfigHolder linkQueues, 
            QueueConfig multicastQueues) {
            this.portQueues = portQueues;
            this.linkQueues = linkQueues;
            this.multicastQueues = multicastQueues;
        }

        public QueueConfigHolder PortQueues {
            get { return portQueues; }
        }

        public QueueConfigHolder LinkQueues {
            get { return linkQueues; }
        }

        public QueueConfig MulticastQueues {
            get { return multicastQueues; }
        }

        /// <summary>
        /// Gets the number of links in this queue configuration holder.
        /// </summary>
        public int NumLinks {
            get {
                return linkQueues.QueueGroups.Length;
            }
        }

        /// <summary>
        /// Gets all of the Links on the given ONU, knowing their start address, and the 
        /// number of links on this configuration.
        /// </summary>
        /// <param name="onu"></param>
        /// <returns></returns>
        public MacAddress[] AllLinks(MacAddress onu) {
            // This assumes the ONU's links are numbered 0 to NumLinks-1 from its own MAC.
            return GetLinkRange(onu, 0, (ushort)NumLinks);
        }

        public MacAddress[] GetLinkRange(MacAddress onu, ushort low, ushort hi) {
            ArrayList returnData = new ArrayList();
            // low is inclusive and hi is exclusive. (2, 4) returns links 2 and 3.
            for (ushort i = low; i < hi; i++) {
                returnData.Add(GetLinkMac(onu, i));
            }
            return (MacAddress[])returnData.ToArray(typeof(MacAddress));
        }

        public MacAddress GetLinkMac(MacAddress onu, int linkNumber) {
            // ONU MAC 00-00-00-00-00-10 with link 2 gives 00-00-00-00-00-12.
            return onu + linkNumber;
        }

        /// <summary>
        /// Gets number of ports on this queue configuration.
        /// </summary>
        public int NumPorts {
            get {
                return portQueues.QueueGroups.Length;
            }
        }
    }
}
