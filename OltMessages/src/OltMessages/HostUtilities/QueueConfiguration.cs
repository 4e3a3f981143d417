
/*
 * QueueConfig holds one byte size per queue, and QueueConfigHolder groups several of them into the
 * QueueConfiguration form a message carries. Each output entry takes its count from the byte cast
 * of the size-array length, so 256 sizes would give 0. It also takes the very same byte array, not
 * a copy.
 */
namespace OltMessages.HostUtilities {
    public class QueueConfigHolder {
        private QueueConfig[] queueGroups;

        public QueueConfigHolder(params QueueConfig[] queueGroups) {
            this.queueGroups = queueGroups;
        }

        public QueueConfig[] QueueGroups {
            get { return queueGroups; }
        }

        public QueueConfiguration[] ToQueueConfiguration {
            get {
                QueueConfiguration[] returnQc = new QueueConfiguration[queueGroups.Length];
                for (int i = 0; i < queueGroups.Length; i++) {
                    returnQc[i] = new QueueConfiguration();
                    //NumOfQueues will be the byte form of the length of the int array queueSizes
                    returnQc[i].numQueues = (byte)queueGroups[i].QueueSizes.Length;
                    //make the queues with byte queue sizes
                    returnQc[i].queueSizes = queueGroups[i].QueueSizes;
                }
                return returnQc;
            }
        }
    }

    public class QueueConfig {
        private byte[] queueSizes;

        /// <summary>
        /// Every read returns 20. OneQueueEach uses it for the multicast queue, and several
        /// provisioning setups use it for both link and port queues.
        /// </summary>
        public static byte DefaultQueueSize {
            get {
                return 20;
            }
        }

        /// <summary>
        /// With params, QueueConfig(10) makes a single queue of size 10. A passed array is stored
        /// as is, so later writes to it show through.
        /// </summary>
        public QueueConfig(params byte[] sizes) {
            queueSizes = sizes;
        }
        public byte[] QueueSizes {
            get { return queueSizes; }
        }
    }
}
